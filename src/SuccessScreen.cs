/*
 * Shows the level-complete screen: the background, the level number, a star image picked by the
 * level's hit count, and tap targets for next, home and retry. The constructor sums the hit-count
 * map into a total that gates progress: advancing past level 6 needs more than 21 and past level
 * 12 more than 42, otherwise a lock overlay appears. Draw, not Update, sets the game-over state
 * once the total reaches 75; it covers the screen, disables next and home, and makes retry raise
 * the level event. Initialize must run before Draw or Update, which use its textures and
 * rectangles.
 */
namespace LoveBirds
{
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input.Touch;

    internal class SuccessScreen : Level
    {
        /// <summary>
        /// Star images for hit counts 3, 4 and 5 respectively; Draw shows none for any other count.
        /// </summary>
        private Texture2D m_star;
        private Texture2D m_star1;
        private Texture2D m_star2;
        private Texture2D m_istop;
        /// <summary>
        /// Image of the level number; only levels 1 to 15 load one in Initialize.
        /// </summary>
        private Texture2D m_successnum;
        private Rectangle m_starRect;

        /// <summary>
        /// Hit count per key from the two-argument constructor; it is read only there, to compute
        /// the total.
        /// </summary>
        private Dictionary<int, int> m_hitCntDict;
        /// <summary>
        /// Sum of all map values, fixed after construction; the one-argument constructor leaves it
        /// at 0.
        /// </summary>
        private int m_totalHitCnt;
        /// <summary>
        /// Set by a next tap at level 6 with a total of 21 or less; Draw then overlays m_istop and
        /// m_text21.
        /// </summary>
        private bool m_showLock21;
        /// <summary>
        /// Same for level 12 with a total of 42 or less, using m_text42.
        /// </summary>
        private bool m_showLock42;
        private Rectangle m_nextLevelRect;
        private Rectangle m_homeRect;
        private Rectangle m_retryRect;
        private Texture2D m_text42;
        private Texture2D m_text21;
        private Texture2D m_gameOver;
        /// <summary>
        /// Set by Draw at a total of 75 or more; it makes retry raise the level event instead.
        /// </summary>
        private bool m_gameoverevent;
        /// <summary>
        /// Gates next and home; true after Initialize, cleared by Draw at a total of 75 or more,
        /// and never set back.
        /// </summary>
        private bool m_navigationEnabled;

        /// <summary>
        /// Without a map the total stays 0, so next at levels 6 and 12 always shows a lock.
        /// </summary>
        public SuccessScreen(int hitCount)
        {
            this.m_hitCount = hitCount;
        }

        /// <summary>
        /// Totals every value; e.g. {1:3, 2:4, 3:5} gives 12. A null map throws on Values.
        /// </summary>
        public SuccessScreen(int hitCount, Dictionary<int, int> hitCntDict)
        {
            this.m_hitCount = hitCount;
            this.m_hitCntDict = hitCntDict;
            foreach (int value in hitCntDict.Values)
            {
                m_totalHitCnt += value;
            }
        }

        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
        {
            base.Initialize(sprite, content, graphics, width, height, levelNumber);
            m_levelNumber = levelNumber;
            m_star = content.LoadTexture("Content/Stars/Star10");
            m_star1 = content.LoadTexture("Content/Stars/Star11");
            m_star2 = content.LoadTexture("Content/Stars/Star12");
            m_background = content.LoadTexture("Content/Images/Success");
            this.m_gameOver = content.LoadTexture("Content/Images/GameOver");
            this.m_istop = content.LoadTexture("Content/Stoppage");
            this.m_text42 = content.LoadTexture("Content/Num/20");
            this.m_text21 = content.LoadTexture("Content/Num/10");
            // Layout uses design coordinates times the scaling factors; e.g. at factor 1.5 the
            // next button at 470,265 lands at 705,397 and is 150 by 105.
            m_starRect = new Rectangle((int)(330 * m_scalingFactorX), (int)(210 * m_scalingFactorY),
                    (int)(m_star.Width * m_scalingFactorX), (int)(m_star.Height * m_scalingFactorY));
            m_nextLevelRect = new Rectangle((int)(470 * m_scalingFactorX), (int)(265 * m_scalingFactorY),
                (int)(100 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_homeRect = new Rectangle((int)(230 * m_scalingFactorX), (int)(260 * m_scalingFactorY),
                (int)(100 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_retryRect = new Rectangle((int)(375 * m_scalingFactorX), (int)(260 * m_scalingFactorY),
            (int)(100 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            // Navigation starts enabled on every Initialize; only Draw turns it off.
            m_navigationEnabled = true;

            // Loads the Num image whose name is the level number, for levels 1 to 15.
            switch (m_levelNumber)
            {
                case 1:
                    {
                        m_successnum = content.LoadTexture("Content/Num/1");
                        break;
                    }
                case 2:
                    {
                        m_successnum = content.LoadTexture("Content/Num/2");
                        break;
                    }
                case 3:
                    {
                        m_successnum = content.LoadTexture("Content/Num/3");
                        break;
                    }
                case 4:
                    {
                        m_successnum = content.LoadTexture("Content/Num/4");
                        break;
                    }
                case 5:
                    {
                        m_successnum = content.LoadTexture("Content/Num/5");
                        break;
                    }
                case 6:
                    {
                        m_successnum = content.LoadTexture("Content/Num/6");
                        break;
                    }
                case 7:
                    {
                        m_successnum = content.LoadTexture("Content/Num/7");
                        break;
                    }
                case 8:
                    {
                        m_successnum = content.LoadTexture("Content/Num/8");
                        break;
                    }
                case 9:
                    {
                        m_successnum = content.LoadTexture("Content/Num/9");
                        break;
                    }
                case 10:
                    {
                        m_successnum = content.LoadTexture("Content/Num/10");
                        break;
                    }
                case 11:
                    {
                        m_successnum = content.LoadTexture("Content/Num/11");
                        break;
                    }
                case 12:
                    {
                        m_successnum = content.LoadTexture("Content/Num/12");
                        break;
                    }
                case 13:
                    {
                        m_successnum = content.LoadTexture("Content/Num/13");
                        break;
                    }
                case 14:
                    {
                        m_successnum = content.LoadTexture("Content/Num/14");
                        break;
                    }
                case 15:
                    {
                        m_successnum = content.LoadTexture("Content/Num/15");
                        break;
                    }
            }
        }

        /// <summary>
        /// Layers back to front: background, level number, star, lock overlays, then the game-over
        /// cover; the hit-count checks at the end also change state that Update reads.
        /// </summary>
        public override void Draw(SpriteBatch SpriteBatch)
        {
            SpriteBatch.Draw(
                m_background,
                new Rectangle(
                0,
                0,
                (int)(m_background.Width * m_scalingFactorX),
                (int)(m_background.Height * m_scalingFactorY)),
                Color.White);

            SpriteBatch.Draw(
                m_successnum,
                new Rectangle(
                (int)(515 * m_scalingFactorX),
                (int)(138 * m_scalingFactorY),
                (int)(m_successnum.Width * m_scalingFactorX),
                (int)(m_successnum.Height * m_scalingFactorY)),
                Color.White);

            // Star choice uses this level's hit count, not the total; e.g. 4 draws m_star1, while
            // 2 or 6 draw no star.
            if (m_hitCount == 3)
            {
                SpriteBatch.Draw(m_star, m_starRect, Color.White);
            }
            else if (m_hitCount == 4)
            {
                SpriteBatch.Draw(m_star1, m_starRect, Color.White);
            }
            else if (m_hitCount == 5)
            {
                SpriteBatch.Draw(m_star2, m_starRect, Color.White);
            }

            // Lock overlays cover the screen at m_istop's scaled size with the message image on
            // top; the flags stay set across frames until the check below clears them.
            if (m_showLock21 == true)
            {
                SpriteBatch.Draw(m_istop, new Rectangle(
                0,
                0,
                (int)(m_istop.Width * m_scalingFactorX),
                (int)(m_istop.Height * m_scalingFactorY)),
                Color.White);

                // The message image is shrunk by 20 and 5 before scaling; e.g. a 100 by 40 image
                // at factor 1 draws 80 by 35 at 295,192.
                SpriteBatch.Draw(m_text21, new Rectangle((int)(295 * m_scalingFactorX), (int)(192 * m_scalingFactorY), (int)((m_text21.Width - 20) * m_scalingFactorX), (int)((m_text21.Height - 5) * m_scalingFactorY)),
                Color.White);
            }
            if (m_showLock42 == true)
            {
                SpriteBatch.Draw(m_istop, new Rectangle(
                0,
                0,
                (int)(m_istop.Width * m_scalingFactorX),
                (int)(m_istop.Height * m_scalingFactorY)),
                Color.White);
                SpriteBatch.Draw(m_text42, new Rectangle((int)(295 * m_scalingFactorX), (int)(192 * m_scalingFactorY), (int)((m_text42.Width - 20) * m_scalingFactorX), (int)((m_text42.Height - 5) * m_scalingFactorY)),
                Color.White);
            }
            // A total above 42 hides both overlays; from 22 to 42 the level 12 message stays.
            if (m_totalHitCnt > 42)
            {
                m_showLock42 = false;
                m_showLock21 = false;
            }
            // The cover is sized from m_background, not m_gameOver. The flags set here are never
            // cleared on this screen, and the total never changes, so from the first Draw every
            // later tap on next or home is ignored.
            if (m_totalHitCnt >= 75)
            {
                SpriteBatch.Draw(m_gameOver, new Rectangle(
                      0,
                      0,
                      (int)(m_background.Width * m_scalingFactorX),
                      (int)(m_background.Height * m_scalingFactorY)),
             Color.White);
                m_gameoverevent = true;
                m_navigationEnabled = false;
            }
        }

        /// <summary>
        /// The tap area is a TapWidth square from the touch point down and right; buttons are
        /// tested in the order next, home, retry, so only the first overlap acts.
        /// </summary>
        public override void Update(GestureSample gestures)
        {
            Rectangle gestureRect = new Rectangle((int)gestures.Position.X, (int)gestures.Position.Y, TapWidth, TapWidth);
            if (gestureRect.Intersects(m_nextLevelRect))
            {
                if (m_navigationEnabled)
                {
                    // Levels up to 5 always advance; e.g. at level 6 a total of 21 shows the lock,
                    // while 22 advances.
                    if (m_levelNumber <= 5)
                    {
                        RaiseEndLevelEvent(m_levelNumber);
                    }
                    else if (m_levelNumber >= 6)
                    {
                        if (m_levelNumber == 6)
                        {
                            if (m_totalHitCnt > 21)
                            {
                                RaiseEndLevelEvent(m_levelNumber);
                            }
                            else
                            {
                                m_showLock21 = true;
                            }
                        }
                        else if (m_levelNumber == 12)
                        {
                            if (m_totalHitCnt > 42)
                            {
                                RaiseEndLevelEvent(m_levelNumber);
                            }
                            else
                            {
                                m_showLock42 = true;
                            }
                        }
                        else if (m_levelNumber == 15)
                        {
                            // Level 15 raises the level event instead of ending the level.
                            RaiseLevelEvent(m_levelNumber);
                        }
                        else if (m_levelNumber != 6 && m_levelNumber != 12 && m_levelNumber != 15)
                        {
                            RaiseEndLevelEvent(m_levelNumber);
                        }
                    }                   
                }
            }
            else if (gestureRect.Intersects(m_homeRect))
            {
                // Home is blocked after game over, like next.
                if (m_navigationEnabled)
                {
                    RaiseLevelEvent(m_levelNumber);
                }
            }
            else if (gestureRect.Intersects(m_retryRect))
            {
                // Retry ignores m_navigationEnabled and stays usable after game over, rerouted to
                // the level event.
                if (m_gameoverevent)
                {
                    RaiseLevelEvent(m_levelNumber);
                }
                else
                {
                    RaiseRetryEvent(m_levelNumber);
                }
            }
        }
    }
}

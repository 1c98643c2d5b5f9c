/*
 * Shows a fifteen-level map screen: it draws each finished level's star rating and unlock marker,
 * and turns a tap on a level into a zero-based level index passed to RaiseEndLevelEvent. The
 * ratings come from a dictionary of per-level values, and their sum, m_starCnt, gates levels 7 and
 * 13. Initialize must run before Draw or Update, because it loads every texture and builds the
 * scaled star and tap rectangles. Draw, not Update, sets the m_suceeslevel flags from the
 * dictionary. So a level past the first becomes tappable only after a frame has been drawn with
 * the previous level's entry present. Tapping a gated level without enough stars sets a flag that
 * makes Draw paint a blocking overlay.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace LoveBirds
{
    /// <summary>
    /// Keeps one field per level slot instead of arrays, so adding a level means adding a texture,
    /// a star rectangle, a tap rectangle, a flag, a branch in Update and a branch in Draw.
    /// </summary>
    class SelectLevel:Level
    {
        /// <summary>
        /// Total of all dictionary values, summed once in the constructor and never changed
        /// afterwards. With values 3, 4 and 5 it is 12. It stays 0 under the one-argument
        /// constructor, so levels 7 and 13 cannot open there.
        /// </summary>
        int m_starCnt = 0; 

       /// <summary>
       /// The dictionary is stored by reference, so entries the caller adds later still show up in
       /// Draw's stars and unlock flags, but not in m_starCnt. A null dictionary makes the foreach
       /// below throw NullReferenceException.
       /// </summary>
       public SelectLevel(int hitCount, Dictionary<int, int> hitCntDict)
        {
            this.m_hitCount = hitCount;
            this.m_hitCntDict = hitCntDict;
               // Sums every level's value, for example six entries 3, 4, 5, 5, 4, 3 give 24, which
               // passes the level 7 gate (more than 21) but not the level 13 gate (more than 42).
               foreach (var item in hitCntDict.Values)
            {
                   m_starCnt = m_starCnt + item;
            }
        }

       /// <summary>
       /// m_hitCntDict keeps the empty dictionary from its field initializer, so Draw shows no
       /// stars and sets no unlock flags, and only level 1 responds to taps.
       /// </summary>
       public SelectLevel(int hitCount)
       {
           this.m_hitCount = hitCount;
       }

       /// <summary>
       /// Three star textures, one per rating; m_lock2 to m_lock15 are the markers drawn over
       /// unlocked levels 2 to 15; m_iblock is the overlay shown while level 7 is refused.
       /// </summary>
       Texture2D m_iblock, m_hitCount3Star, m_hitCount4Star, m_hitCount5Star, m_lock2, m_lock3, m_lock4, m_lock5, m_lock6, m_lock7,
           m_lock8, m_lock9, m_lock10, m_lock11, m_lock12, m_lock13, m_lock14, m_lock15;
       /// <summary>
       /// Where each level's star rating is drawn, one per level slot, in scaled screen
       /// coordinates.
       /// </summary>
       Rectangle m_starRect1, m_starRect2, m_starRect3, m_starRect4, m_starRect5, m_starRect6, m_starRect7, m_starRect8, m_starRect9, m_starRect10,
           m_starRect11, m_starRect12, m_starRect13, m_starRect14, m_starRect15;       
       /// <summary>
       /// m_suceeslevelN becomes true once the dictionary has an Nth entry and opens level N+1 for
       /// tapping; m_block is set when level 7 is tapped without enough stars.
       /// </summary>
       bool m_suceeslevel1,m_suceeslevel2, m_suceeslevel3, m_suceeslevel4, m_suceeslevel5, m_suceeslevel6,m_suceeslevel7,
           m_suceeslevel8,m_suceeslevel9,m_suceeslevel10,m_suceeslevel11,m_suceeslevel12,m_suceeslevel13,m_suceeslevel14,m_block;
       /// <summary>
       /// Tap regions for the fifteen levels, tested against the tap square in Update.
       /// </summary>
       Rectangle m_level1Rect, m_level2Rect, m_level3Rect, m_level4Rect, m_level5Rect, m_level6Rect, m_level7Rect, m_level8Rect,
           m_level9Rect, m_level10Rect, m_level11Rect, m_level12Rect, m_level13Rect, m_level14Rect, m_level15Rect;

        /// <summary>
        /// Keys are never read here; Draw uses only the position of each value in enumeration
        /// order.
        /// </summary>
        Dictionary<int, int> m_hitCntDict = new Dictionary<int, int>();

       /// <summary>
       /// Loads textures and builds every rectangle from fixed design coordinates multiplied by
       /// m_scalingFactorX and m_scalingFactorY, so it must run before the first Draw or Update.
       /// </summary>
       public override void Initialize(SpriteBatch Sprite, ContentBackup Content, GraphicsDeviceManager Graphics, float width, float height, int levelNum)
        {
            // Runs the base setup first, so whatever it prepares is in place before the rectangles
            // below are scaled.
            base.Initialize(Sprite, Content, Graphics,width,height, levelNum);
            // Background map; Draw stretches it by the same scaling factors.
            m_background = Content.LoadTexture("Content/Screens/Map");
            m_hitCount3Star = Content.LoadTexture("Content/Star2");
            m_hitCount4Star = Content.LoadTexture("Content/Star3");
            m_hitCount5Star = Content.LoadTexture("Content/Star1");
            m_lock2 = Content.LoadTexture("Content/Enable/2");
            m_lock3 = Content.LoadTexture("Content/Enable/3");
            m_lock4 = Content.LoadTexture("Content/Enable/4");
            m_lock5 = Content.LoadTexture("Content/Enable/5");
            m_lock6 = Content.LoadTexture("Content/Enable/6");
            m_lock7 = Content.LoadTexture("Content/Enable/7");
            m_lock8 = Content.LoadTexture("Content/Enable/8");
            m_lock9 = Content.LoadTexture("Content/Enable/9");
            m_lock10 = Content.LoadTexture("Content/Enable/10");
            m_lock11 = Content.LoadTexture("Content/Enable/11");
            m_lock12 = Content.LoadTexture("Content/Enable/12");
            m_lock13 = Content.LoadTexture("Content/Enable/13");
            m_lock14 = Content.LoadTexture("Content/Enable/14");
            m_lock15 = Content.LoadTexture("Content/Enable/15");
            // Overlay for a refused level 7 tap, drawn while m_block is set.
            m_iblock = Content.LoadTexture("Content/fd");
            m_iblock = Content.LoadTexture("Content/fd");
            // Update later overwrites this with the index of the tapped level.
            m_levelNumber = levelNum;
            // Overlay for a refused level 13 tap, drawn while m_block1 is set.
            m_iblock1 =Content.LoadTexture("Content/fd1");

            // Every star rectangle takes its size from m_hitCount3Star, so all three rating
            // textures are stretched into it. With factors 1.5 and 0.75 this one starts at
            // (int)(151*1.5)=226, (int)(293*0.75)=219, since the int cast truncates 219.75.
            m_starRect1 = new Rectangle((int)(151* m_scalingFactorX), (int)(293 *m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect2 = new Rectangle((int)(168 * m_scalingFactorX), (int)(168 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect3 = new Rectangle((int)(228 * m_scalingFactorX), (int)(75 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect4 = new Rectangle((int)(340 * m_scalingFactorX), (int)(0 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect5 = new Rectangle((int)(487 * m_scalingFactorX), (int)(5 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect6 = new Rectangle((int)(592 * m_scalingFactorX), (int)(20 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect7 = new Rectangle((int)(643 * m_scalingFactorX), (int)(115 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect8 = new Rectangle((int)(605 * m_scalingFactorX), (int)(236 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect9 = new Rectangle((int)(500 * m_scalingFactorX), (int)(307 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect10 = new Rectangle((int)(363 * m_scalingFactorX), (int)(300 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect11 = new Rectangle((int)(312 * m_scalingFactorX), (int)(189 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect12 = new Rectangle((int)(387 * m_scalingFactorX), (int)(102 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect13 = new Rectangle((int)(512 * m_scalingFactorX), (int)(109 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect14 = new Rectangle((int)(502 * m_scalingFactorX), (int)(220 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));
            m_starRect15 = new Rectangle((int)(422 * m_scalingFactorX), (int)(205 * m_scalingFactorY), (int)(m_hitCount3Star.Width * m_scalingFactorX), (int)(m_hitCount3Star.Height * m_scalingFactorY));

            // Each tap region is 50 by 70 design units. With factors 1.5 and 0.75 this one is 240,
            // 232, 75 wide and 52 high after truncation.
            m_level1Rect = new Rectangle((int)(160 * m_scalingFactorX), (int)(310 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level2Rect = new Rectangle((int)(190 * m_scalingFactorX), (int)(180 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level3Rect = new Rectangle((int)(240 * m_scalingFactorX), (int)(95 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level4Rect = new Rectangle((int)(350 * m_scalingFactorX), (int)(20 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level5Rect = new Rectangle((int)(495 * m_scalingFactorX), (int)(0 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level6Rect = new Rectangle((int)(600 * m_scalingFactorX), (int)(90 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level7Rect = new Rectangle((int)(655 * m_scalingFactorX), (int)(132 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level8Rect = new Rectangle((int)(610 * m_scalingFactorX), (int)(255 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level9Rect = new Rectangle((int)(470 * m_scalingFactorX), (int)(330 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level10Rect = new Rectangle((int)(370 * m_scalingFactorX), (int)(315 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level11Rect = new Rectangle((int)(320 * m_scalingFactorX), (int)(205 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level12Rect = new Rectangle((int)(395 * m_scalingFactorX), (int)(120 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level13Rect = new Rectangle((int)(520 * m_scalingFactorX), (int)(125 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            m_level14Rect = new Rectangle((int)(505 * m_scalingFactorX), (int)(240 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(70 * m_scalingFactorY));
            // Level 15's region is taller than the others, 120 design units instead of 70.
            m_level15Rect = new Rectangle((int)(430 * m_scalingFactorX), (int)(185 * m_scalingFactorY), (int)(50 * m_scalingFactorX), (int)(120 * m_scalingFactorY));

        }

       /// <summary>
       /// Tests the tap against all fifteen regions with independent ifs, not else-if, so a tap
       /// square touching two regions raises an event for each, in level order.
       /// </summary>
       public override void Update(GestureSample gestures)
       {
           // The square has its top-left corner at the touch point rather than centred on it, and
           // is TapWidth on each side.
           Rectangle rect = new Rectangle((int)gestures.Position.X, (int)gestures.Position.Y, TapWidth, TapWidth);
           
               // Level 1 needs no unlock flag and always responds.
               if (rect.Intersects(m_level1Rect))
               {
                   m_levelNumber = 0;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               // Each later level needs the previous level's flag, and only Draw sets that flag,
               // so taps do nothing until Draw has run with that dictionary entry.
               if (rect.Intersects(m_level2Rect) && m_suceeslevel1)
               {
                   m_levelNumber = 1;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               if (rect.Intersects(m_level3Rect) && m_suceeslevel2)
               {
                   m_levelNumber = 2;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               if (rect.Intersects(m_level4Rect) && m_suceeslevel3)
               {
                   m_levelNumber = 3;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               if (rect.Intersects(m_level5Rect) && m_suceeslevel4)
               {
                   m_levelNumber = 4;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               if (rect.Intersects(m_level6Rect) && m_suceeslevel5)
               {
                   m_levelNumber = 5;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               // Level 7 is gated twice: level 6's flag and a star total above 21.
               if (rect.Intersects(m_level7Rect) && m_suceeslevel6)
               {
                   // Strictly greater, so exactly 21 stars is refused and 22 is accepted.
                   if (m_starCnt > 21)
                   {
                       m_levelNumber = 6;
                       RaiseEndLevelEvent(m_levelNumber);
                   }
                   else
                   {
                       // m_starCnt never changes after construction, and Draw clears this flag
                       // only when the total is above 21, so once set here it stays set for the
                       // life of this screen.
                       m_block = true;
                   }
               }
               // Level 8 checks only level 7's flag, which Draw sets from the seventh dictionary
               // entry whether or not level 7 passed its star gate.
               if (rect.Intersects(m_level8Rect) && m_suceeslevel7)
               {
                   m_levelNumber = 7;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               if (rect.Intersects(m_level9Rect) && m_suceeslevel8)
               {
                   m_levelNumber = 8;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               if (rect.Intersects(m_level10Rect) && m_suceeslevel9)
               {
                   m_levelNumber = 9;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               if (rect.Intersects(m_level11Rect) && m_suceeslevel10)
               {
                   m_levelNumber = 10;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               if (rect.Intersects(m_level12Rect) && m_suceeslevel11)
               {
                   m_levelNumber = 11;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               // Level 13 is gated by level 12's flag and a star total above 42, so 43 or more is
               // needed.
               if (rect.Intersects(m_level13Rect) && m_suceeslevel12)
               {
                   if (m_starCnt > 42)
                   {
                       m_levelNumber = 12;
                       RaiseEndLevelEvent(m_levelNumber);
                   }
                   else
                   {
                       // Shows the level 13 overlay in Draw; nothing in this class clears it.
                       m_block1 = true;
                   }
               }
               if (rect.Intersects(m_level14Rect)&& m_suceeslevel13)
               {
                   m_levelNumber = 13;
                   RaiseEndLevelEvent(m_levelNumber);
               }
               // Highest level; its flag comes from the fourteenth dictionary entry.
               if (rect.Intersects(m_level15Rect)&& m_suceeslevel14)
               {
                   m_levelNumber = 14;
                   RaiseEndLevelEvent(m_levelNumber);
               }            
       }

       /// <summary>
       /// Overlay texture for a refused level 13 tap.
       /// </summary>
       Texture2D m_iblock1;
       /// <summary>
       /// Set by a refused level 13 tap; read by Draw.
       /// </summary>
       bool m_block1;

        /// <summary>
        /// Draws the background, then unlock markers from the current flags, then walks the
        /// dictionary to draw stars and set the flags. Because the flags are set after the markers,
        /// a newly present entry's marker first appears on the next frame.
        /// </summary>
        public override void Draw(SpriteBatch SpriteBatch)
        {           
            // Background stretched by the scaling factors from its own texture size.
            SpriteBatch.Draw(m_background, new Rectangle(0, 0, (int)(m_background.Width*m_scalingFactorX), (int)(m_background.Height*m_scalingFactorY)), Color.White);
            if (m_suceeslevel1)
            {
                // Every marker is sized from m_lock2's width and height, whichever level texture
                // is drawn.
                SpriteBatch.Draw(m_lock2, new Rectangle((int)(183* m_scalingFactorX), (int)(193 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel2)
            {
                SpriteBatch.Draw(m_lock3, new Rectangle((int)(243 * m_scalingFactorX), (int)(100 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel3)
            {
                SpriteBatch.Draw(m_lock4, new Rectangle((int)(354* m_scalingFactorX), (int)(25 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel4)
            {
                SpriteBatch.Draw(m_lock5, new Rectangle((int)(501 * m_scalingFactorX), (int)(28 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel5)
            {
                SpriteBatch.Draw(m_lock6, new Rectangle((int)(605* m_scalingFactorX), (int)(43 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel6)
            {
                SpriteBatch.Draw(m_lock7, new Rectangle((int)(658 * m_scalingFactorX), (int)(140 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel7)
            {
                SpriteBatch.Draw(m_lock8, new Rectangle((int)(620* m_scalingFactorX), (int)(260* m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel8)
            {
                SpriteBatch.Draw(m_lock9, new Rectangle((int)(515 * m_scalingFactorX), (int)(330 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel9)
            {
                SpriteBatch.Draw(m_lock10, new Rectangle((int)(377* m_scalingFactorX), (int)(325 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel10)
            {
                SpriteBatch.Draw(m_lock11, new Rectangle((int)(328 * m_scalingFactorX), (int)(213* m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel11)
            {
                SpriteBatch.Draw(m_lock12, new Rectangle((int)(403 * m_scalingFactorX), (int)(127 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel12)
            {
                SpriteBatch.Draw(m_lock13, new Rectangle((int)(528 * m_scalingFactorX), (int)(132 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel13)
            {
                SpriteBatch.Draw(m_lock14, new Rectangle((int)(515* m_scalingFactorX), (int)(245 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }
            if (m_suceeslevel14)
            {
                SpriteBatch.Draw(m_lock15, new Rectangle((int)(438 * m_scalingFactorX), (int)(225 * m_scalingFactorY), (int)(m_lock2.Width * m_scalingFactorX), (int)(m_lock2.Height * m_scalingFactorY)), Color.White);
            }

            // 1-based position in the enumeration, used to pick the slot instead of the dictionary
            // key.
            int i = 1;
            // The Nth value enumerated fills slot N, so the dictionary's enumeration order decides
            // which level each rating lands on.
            foreach (var item in m_hitCntDict.Values)
            {
                if (i == 1)
                {
                    // A value of 3 draws the three-star texture, 4 the four-star one, and any
                    // other value falls through to the five-star texture.
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect1, Color.White);
                        
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect1, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect1, Color.White);
                    }
                    // Marks level 1 finished, which lets Update accept taps on level 2.
                    m_suceeslevel1 = true;
                }
                if (i == 2)
                {
                    // In this slot only 3, 4 and 5 draw a star, so any other value draws nothing,
                    // but the flag below is still set.
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect2, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect2, Color.White);
                    }
                    else if (item == 5)
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect2, Color.White);
                    }
                    m_suceeslevel2 = true;
                }
                if (i == 3)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect3, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect3, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect3, Color.White);
                    }
                    // Opens level 4 for taps.
                    m_suceeslevel3 = true;
                }
                if (i == 4)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect4, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect4, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect4, Color.White);
                    }
                    m_suceeslevel4 = true;
                }
                else if (i == 5)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect5, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect5, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect5, Color.White);
                    }
                    m_suceeslevel5 = true;
                }
                if (i == 6)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect6, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect6, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect6, Color.White);
                    }
                    // Opens level 7, which Update still checks against the star total.
                    m_suceeslevel6 = true;
                }
                if (i == 7)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect7, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect7, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect7, Color.White);
                    }
                    m_suceeslevel7 = true;
                }
                if (i == 8)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect8, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect8, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect8, Color.White);
                    }
                    m_suceeslevel8 = true;
                }
                if (i == 9)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect9, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect9, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect9, Color.White);
                    }
                    m_suceeslevel9 = true;
                }
                if(i==10)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect10, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect10, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect10, Color.White);
                    }
                    m_suceeslevel10 = true;
                }
                if (i == 11)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect11, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect11, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect11, Color.White);
                    }
                    m_suceeslevel11 = true;
                }
                if (i == 12)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect12, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect12, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect12, Color.White);
                    }
                    // Opens level 13, which Update still checks against the star total.
                    m_suceeslevel12 = true;
                }
                if (i == 13)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect13, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect13, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect13, Color.White);
                    }
                    m_suceeslevel13 = true;
                }
                if (i == 14)
                {                   
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect14, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect14, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect14, Color.White);
                    }
                    m_suceeslevel14 = true;
                }
                // The last slot sets no flag, since no level follows it.
                if (i == 15)
                {
                    if (item == 3)
                    {
                        SpriteBatch.Draw(m_hitCount3Star, m_starRect15, Color.White);
                    }
                    else if (item == 4)
                    {
                        SpriteBatch.Draw(m_hitCount4Star, m_starRect15, Color.White);
                    }
                    else
                    {
                        SpriteBatch.Draw(m_hitCount5Star, m_starRect15, Color.White);
                    }
                }
                // Positions past 15 match no branch, so extra entries draw nothing.
                i++;
                // With more than 21 stars the level 7 overlay is cleared on every pass.
                if (m_starCnt > 21)
                {
                    m_block = false;
                }
                else if (m_starCnt > 42)
                {
                    m_block1 = false;
                }

                // Drawn at 600, 150 in design units, with size taken from the texture minus 20 by
                // 5. A 100 by 40 texture at factor 1 gives an 80 by 35 rectangle.
                if (m_block)
                {
                    SpriteBatch.Draw(m_iblock, new Rectangle((int)(600 * m_scalingFactorX), (int)(150 * m_scalingFactorY), (int)((m_iblock.Width - 20) * m_scalingFactorX), (int)((m_iblock.Height - 5) * m_scalingFactorY)), Color.White);
                }
                // Drawn at 465, 143, sized like the level 7 overlay from m_iblock's dimensions
                // rather than its own.
                if (m_block1)
                {
                    SpriteBatch.Draw(m_iblock1, new Rectangle((int)(465 * m_scalingFactorX), (int)(143 * m_scalingFactorY), (int)((m_iblock.Width - 20) * m_scalingFactorX), (int)((m_iblock.Height - 5) * m_scalingFactorY)), Color.White);
                }
            }          
        }       
    }
}

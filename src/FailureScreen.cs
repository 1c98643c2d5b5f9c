/*
 * Shows the screen that follows a failed level: a background image with the failed level's number
 * drawn over it, and a retry area that raises the retry event with that level number when tapped.
 * Initialize must run before Draw or Update, because it loads both textures and builds the retry
 * rectangle. Every position and size is a design coordinate multiplied by m_scalingFactorX or
 * m_scalingFactorY.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace LoveBirds
{
    class FailureScreen : Level
    {        
        /// <summary>
        /// Number image for the failed level, chosen in Initialize and drawn at a fixed design
        /// position over the background.
        /// </summary>
        private Texture2D m_failnum;        
        private Rectangle m_retryRect;

        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float Width, float Height,int levelNum)
        {
            base.Initialize(sprite, content, graphics, Width, Height, levelNum);
           m_levelNumber = levelNum;
            // Only levels 1 to 15 have a case; for any other number the switch assigns nothing to
            // m_failnum.
            switch (m_levelNumber)
            {
                case 1:
                    m_failnum = content.LoadTexture("Content/Num/1");
                    break;
                case 2:
                    m_failnum = content.LoadTexture("Content/Num/2");
                    break;
                case 3:
                    m_failnum = content.LoadTexture("Content/Num/3");
                    break;
                case 4:
                    m_failnum = content.LoadTexture("Content/Num/4");
                    break;
                case 5:
                    m_failnum = content.LoadTexture("Content/Num/5");
                    break;
                case 6:
                    m_failnum = content.LoadTexture("Content/Num/6");
                    break;
                case 7:
                    m_failnum = content.LoadTexture("Content/Num/7");
                    break;
                case 8:
                    m_failnum = content.LoadTexture("Content/Num/8");
                    break;
                case 9:
                    m_failnum = content.LoadTexture("Content/Num/9");
                    break;
                case 10:
                    m_failnum = content.LoadTexture("Content/Num/10");
                    break;
                case 11:
                    m_failnum = content.LoadTexture("Content/Num/11");
                    break;
                case 12:
                    m_failnum = content.LoadTexture("Content/Num/12");
                    break;
                case 13:
                    m_failnum = content.LoadTexture("Content/Num/13");
                    break;
                case 14:
                    m_failnum = content.LoadTexture("Content/Num/14");
                    break;
                case 15:
                    m_failnum = content.LoadTexture("Content/Num/15");
                    break;

            }
            
                m_background = content.LoadTexture("Content/Images/Failure");
            // Retry hit area in screen pixels: at m_scalingFactorX 1.5 and m_scalingFactorY 1.0,
            // the left edge of 340 becomes 510 and the width of 130 becomes 195.
            m_retryRect = new Rectangle((int)(340 * m_scalingFactorX), (int)(250 * m_scalingFactorY), (int)(130 * m_scalingFactorX), (int)(110 * m_scalingFactorY));

        }
        public override void Draw(SpriteBatch SpriteBatch)
        {
            // The background is anchored at the top-left corner and stretched from its own size by
            // the scaling factors.
            SpriteBatch.Draw(m_background, new Rectangle(0, 0, (int)(m_background.Width * m_scalingFactorX), (int)(m_background.Height * m_scalingFactorY)), Color.White);
            // The number keeps its texture's proportions, scaled by the same factors, at design
            // position (515, 138).
            SpriteBatch.Draw(m_failnum, new Rectangle((int)(515 * m_scalingFactorX), (int)(138 * m_scalingFactorY), (int)(m_failnum.Width * m_scalingFactorX), (int)(m_failnum.Height * m_scalingFactorY)), Color.White);
           
        }

        public override void Update(GestureSample gestures)
        {
            // The touch is a TapWidth square whose top-left corner is the gesture position, so a
            // tap just left of or above the retry area can still overlap it.
            Rectangle touchRect = new Rectangle((int)gestures.Position.X, (int)gestures.Position.Y, TapWidth, TapWidth);

            // Each Update whose gesture square overlaps the retry area raises the event and passes
            // the level number saved in Initialize.
            if (touchRect.Intersects(m_retryRect))
            {
                RaiseRetryEvent(m_levelNumber);
            }
        }
    }
}

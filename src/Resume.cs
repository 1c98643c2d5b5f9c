/*
 * Shows the resume screen and turns a touch on one of its two buttons into a start request.
 * Initialize loads the background and builds both button rectangles from reference coordinates.
 * Update tests each gesture against them and passes GameInfo.LevelNumber for the upper button, or
 * 60 for the lower one, to RaiseStartEvent. Draw only paints the scaled background.
 */
namespace LoveBirds
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input.Touch;

    internal class Resume : Level
    {
        private int m_leveltoplay;

        private Rectangle m_resumeRect;

        private Rectangle m_beginRect;

        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
        {
            base.Initialize(sprite, content, graphics, width, height, levelNumber);
            this.m_background = content.LoadTexture("Content/Images/Resume");
            // With factors of 1, the upper rectangle covers x 310–490 and y 157–232, and the lower
            // one covers y 250–325.
            this.m_resumeRect = new Rectangle((int)(310 * m_scalingFactorX), (int)(157 * m_scalingFactorY), (int)(180 * m_scalingFactorX), (int)(75 * m_scalingFactorY));
            this.m_beginRect = new Rectangle((int)(310 * m_scalingFactorX), (int)(250 * m_scalingFactorY), (int)(180 * m_scalingFactorX), (int)(75 * m_scalingFactorY));
        }

        public override void Update(GestureSample gestures)
        {
            // A TapWidth square with its top-left corner at the touch point, tested for any
            // gesture type; a touch at x = 300 still hits when TapWidth exceeds 10.
            Rectangle positionrect = new Rectangle((int)gestures.Position.X, (int)gestures.Position.Y, TapWidth, TapWidth);
            if (positionrect.Intersects(this.m_resumeRect))
            {
                this.m_leveltoplay = GameInfo.LevelNumber;
                RaiseStartEvent(this.m_leveltoplay);
            }
            else if (positionrect.Intersects(this.m_beginRect))
            {
                RaiseStartEvent(60);
            }

            // A tap that the rectangle test above has already taken is not tested again here, so
            // the start event fires once.
            else if (gestures.GestureType == GestureType.Tap)
            {
                m_x = (int)gestures.Position.X;
                m_y = (int)gestures.Position.Y;
                // Tests the point alone against strict bounds; this region ends at y 230, two
                // units above the rectangle's bottom edge.
                if (m_x > 310 * m_scalingFactorX && m_x < 490 * m_scalingFactorX && m_y > 157 * m_scalingFactorY
                    && m_y < 230 * m_scalingFactorY)
                {
                    this.m_leveltoplay = GameInfo.LevelNumber;
                    RaiseStartEvent(this.m_leveltoplay);
                }

                if (m_x > 310 * m_scalingFactorX && m_x < 490 * m_scalingFactorX && m_y > 250 * m_scalingFactorY
                    && m_y < 320 * m_scalingFactorY)
                {
                    RaiseStartEvent(60);
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Stretches the background by the scaling factors, so an 800 by 480 image at a factor
            // of 1.5 draws at 1200 by 720.
            spriteBatch.Draw(m_background, new Rectangle(0, 0, (int)(m_background.Width * m_scalingFactorX), (int)(m_background.Height * m_scalingFactorY)), Color.White);
        }
    }
}

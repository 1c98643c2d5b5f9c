/*
 * A launched bird. Before release it is drawn animated at PositionX/PositionY, offset by the drag
 * offset m_Rotate and turned by m_Angle. Once m_released is set, each MoveObject call folds
 * m_Rotate into the position, clears it, and applies SetPosition's projectile step. After release
 * the bird is drawn with one fixed frame, raised by 40 scaled pixels. The launch angle comes from
 * ReferenceObject's GameParam.Rotation, which must be set before release.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace LoveBirds
{
    class BulletBird : GameObject
    {
        public List<Point> BulletBirdPath = new List<Point>();
        public double m_X=100;
        public double m_Y=430;
        public double m_Time;
        public double r;
        public float m_Angle;
        public Vector2 m_Rotate;
        public bool m_released;
        public bool m_simpledrag = false;
       

        public SpriteBatch SpriteBatch { get; set; }
        public GraphicsDeviceManager GraphicsManager { get; set; }

       
        public ContentManager Content { get; set; }

        public Vector2 Vect { get; set; }

        public float m_scalingFactorX { get; set; }
        public float m_scalingFactorY { get; set; }

        public int Count=1;

       public BulletBird(ObjectParams objectParams)
            : base(objectParams)
        {
        }

        public override void Initialize(ContentBackup content, float screenWidth, float screenHeight)
        {
            this.Content = content;
            this.m_scalingFactorX = screenWidth;
            this.m_scalingFactorY = screenHeight;
            this.GameParam.IsObjectActive = true;
        }

        int m_frames = 0;
        int m_selectedframe = 0;
        public bool m_birdPosX = false;
        public override void MoveObject(SpriteBatch spriteBatch)
        {
            // The release step runs before the IsObjectActive test, so a released but inactive
            // bird keeps moving without being drawn.
            if (m_released)
            {
                // m_Rotate is applied once and then zeroed. Before release it is only added at
                // draw time and is never stored in the position.
                GameParam.PositionX = GameParam.PositionX+(int)m_Rotate.X ;
                GameParam.PositionY = GameParam.PositionY+(int)m_Rotate.Y;                   
                m_Rotate.X = 0;
                m_Rotate.Y = 0;
                GameParam.PositionX = GameParam.PositionX;
                SetPosition();
            }

            if (GameParam.IsObjectActive)
            {
                m_frames++;
                // Every 15th call picks frame 0 or 1 at random.
                if (m_frames % 15 == 0)
                {
                    Random rand = new Random();
                    m_selectedframe = rand.Next(0, 2);

                }

                if (!m_released && GameParam.IsObjectActive)
                {
                    if (GameParam.ObjectName == "GameBulletbird")
                    {
                        // This overload turns the sprite by m_Angle about its top-left corner
                        // (origin Vector2.Zero). The frame is trimmed by 25×7 px first, so an
                        // 85×47 frame at scale 1 draws as 60×40.
                        spriteBatch.Draw(GameParam.Image[m_selectedframe], new Rectangle() { X = GameParam.PositionX + (int)m_Rotate.X, Y = GameParam.PositionY + (int)m_Rotate.Y, Width = (int)((GameParam.Image[m_selectedframe].Width -25) * m_scalingFactorX), Height = (int)((GameParam.Image[m_selectedframe].Height -7) * m_scalingFactorY) }, null, Color.White, m_Angle, Vector2.Zero, SpriteEffects.None, 1);
                    }
                }

                if (m_released)
                {
                    if (GameParam.ObjectName == "GameBulletbird")
                    {
                        // After release only frame 0 is drawn. It is trimmed by 20×7 px and drawn
                        // 40·sy higher, for example 60 px higher at sy = 1.5.
                        spriteBatch.Draw(GameParam.Image[0], new Rectangle() { X = GameParam.PositionX + (int)m_Rotate.X, Y = (int)(-40 * m_scalingFactorY) + GameParam.PositionY + (int)m_Rotate.Y, Width = (int)((GameParam.Image[0].Width - 20) * m_scalingFactorX), Height = (int)((GameParam.Image[0].Height - 7) * m_scalingFactorY) }, null, Color.White, m_Angle, Vector2.Zero, SpriteEffects.None, 1);
                    }
                }

                // Leaving this area clears only m_birdPosX. The bird is neither deactivated nor
                // stopped here.
                if (GameParam.PositionX > 500*m_scalingFactorX || GameParam.PositionY > 450* m_scalingFactorY || GameParam.PositionY < 50* m_scalingFactorY)
                {
                   if(m_birdPosX)
                   {
                       m_birdPosX = false;
                   }
                }


            }
        }
        /// <summary>
        /// Moves the bird by 300*t along the launch angle and adds 0.5*9.81*t² to the vertical
        /// step. For example, with t = 1 and a rotation of 0, x gains 300 and y changes by 4
        /// (truncated from 4.905). ReferenceObject must be set.
        /// </summary>
        public override void SetPosition()
        {
            // This class never changes m_Time, so each call adds the same step until m_Time is
            // assigned. Each axis is truncated on its own, so a step smaller than 1 px in either
            // direction is lost.
            GameParam.PositionX += (int)(300 * m_Time * Math.Cos(ReferenceObject.GameParam.Rotation));
            // In screen coordinates y grows downward, so the gravity term is added to pull the
            // bird down the screen.
            GameParam.PositionY += (int)(300 * m_Time * Math.Sin(ReferenceObject.GameParam.Rotation) + 0.5 * 9.81 * m_Time * m_Time);
        }
    }
}

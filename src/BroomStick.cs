/*
 * Loops an object along BroomPath like the birds, but without animation or changes of facing.
 * SetPosition alternates between choosing the next segment and stepping Speed units along the
 * current one. Choosing a segment snaps the object to its start and computes the segment's angle
 * and length. MoveObject calls SetPosition on every call before drawing the "Gamebroom" texture at
 * the float position kept in GameParam. BroomPath must be filled before the first MoveObject call,
 * because an empty list makes the first index throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace LoveBirds
{
    class BroomStick :  GameObject
    {
        private Texture2D m_objectTextureRight;
        private Texture2D m_objectTextureLeft;


        public List<Point> BroomPath = new List<Point>();
     
        /// <summary>
        /// Starts at -1 so the first increment selects BroomPath[0].
        /// </summary>
        private int m_pathIndex = -1;
        private bool m_pathIdentified = false;
        private Point m_start;
        private Point m_stop;
        private float m_angle;
        private float m_distanceBetweenTwoPoints;
        private float m_distTravelled;

        public SpriteBatch SpriteBatch { get; set; }
        public GraphicsDeviceManager GraphicsManager { get; set; }


        public ContentManager Content { get; set; }

        public float m_scalingFactorX { get; set; }
        public float m_scalingFactorY { get; set; }

        public Texture2D TextureLeft
        {
            get
            {
                return m_objectTextureLeft;
            }
            set
            {
                m_objectTextureLeft = value;
            }
        }

        public Texture2D TextureRight
        {
            get
            {
                return m_objectTextureRight;
            }
            set
            {
                m_objectTextureRight = value;
            }
        }

        public BroomStick(ObjectParams objectParams)
            : base(objectParams)
        {
        }

        public override void Initialize(ContentBackup content, float width, float height)
        {
            this.Content = content;
            this.m_scalingFactorX = width;
            this.m_scalingFactorY = height;
            this.GameParam.IsObjectActive = true;
            // Images[0] must name the texture to draw.
            this.m_objectTextureRight = GameParam.BackUp.LoadTexture(GameParam.Images[0]);
        }


        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (GameParam.IsObjectActive)
            {
                SetPosition();
                if (GameParam.ObjectName == "Gamebroom")
                {
                    spriteBatch.Draw(TextureRight, new Rectangle() { X = (int)GameParam.m_X, Y = (int)GameParam.m_Y, Width = (int)(TextureRight.Width * m_scalingFactorX), Height = (int)(TextureRight.Height * m_scalingFactorY) }, Color.White);
                }


            }
        }

        public override void SetPosition()
        {
            if (!m_pathIdentified)
            {

                // Each segment runs from the point at the new index to the next point.
                m_pathIndex = m_pathIndex + 1;
                int stopIndex = 0;
                m_start = BroomPath[m_pathIndex];
                // After the last point the stop wraps to BroomPath[0] and the index resets. For
                // example, 4 points give the segments 0→1, 1→2, 2→3 and 3→0.
                if (m_pathIndex + 1 == BroomPath.Count)
                {
                    stopIndex = 0;
                    m_pathIndex = -1;
                }
                else
                {
                    stopIndex = m_pathIndex + 1;
                }
                m_stop = BroomPath[stopIndex];
                GameParam.m_X = m_start.X;
                GameParam.m_Y = m_start.Y;
                // For example, start (100,50) and stop (40,50) give Atan2(0,-60) = π, so every
                // step subtracts Speed from x. The segment length is 60.
                m_angle = (float)Math.Atan2(m_stop.Y - m_start.Y, m_stop.X - m_start.X);
                m_distanceBetweenTwoPoints = (float)Math.Sqrt(Math.Pow(m_stop.X - m_start.X, 2) + Math.Pow(m_stop.Y - m_start.Y, 2));
                m_pathIdentified = true;

            }
            else
            {
                GameParam.m_X += GameParam.Speed * (float)Math.Cos(m_angle);
                GameParam.m_Y += GameParam.Speed * (float)Math.Sin(m_angle);
                m_distTravelled += GameParam.Speed;
                // A segment ends once the next step would overshoot. With length 60 and Speed 4,
                // step 14 gives 56+4 = 60, which is not more than 60. Step 15 gives 60+4 > 60, so
                // the segment ends there.
                if (m_distTravelled + GameParam.Speed > m_distanceBetweenTwoPoints)
                {
                    m_pathIdentified = false;
                    m_distTravelled = 0;
                    m_distanceBetweenTwoPoints = 0;
                }

                // A segment that starts at a negative x lasts one step before the next segment is
                // chosen.
                if (m_start.X < 0)
                {
                    m_pathIdentified = false;
                }

            }
        }
    }
}

/*
 * Animates a frog sprite that switches at random between two frames. Initialize marks the object
 * active and fixes a draw rectangle one third the size of the first frame. Each MoveObject call
 * advances a frame counter, picks a new frame on every tenth call, and draws the current frame
 * only when the object is active and named "Gamefrog".
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LoveBirds
{
    class Frog : GameObject
    {
        #region variable declaration
        private Texture2D m_objectTextureRight;
        private Texture2D m_objectTextureLeft;
        /// <summary>
        /// Counts MoveObject calls made while the object is active; only the value modulo 10 is
        /// used.
        /// </summary>
        private int m_frames;
        /// <summary>
        /// Index into GameParam.Image, either 0 or 1; it is still 0 when Initialize sizes
        /// m_frogRect.
        /// </summary>
        private int m_selectedframe;
        public Rectangle m_frogRect;
        #endregion

        #region properties
        public SpriteBatch SpriteBatch { get; set; }
        public GraphicsDeviceManager GraphicsManager { get; set; }
        public Microsoft.Xna.Framework.Content.ContentManager Content { get; set; }
        public float m_scalingFactorX { get; set; }
        public float m_scalingFactorY { get; set; }
        public Texture2D TextureLeft
        {
            get
            {
                return this.m_objectTextureLeft;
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
                return this.m_objectTextureRight;
            }

            set
            {
                m_objectTextureRight = value;
            }
        }
        #endregion


        public Frog(ObjectParams objectParams)
            : base(objectParams)
        {

        }

        public override void Initialize(ContentBackup content, float width, float height)
        {
            Content = content;
            m_scalingFactorX = width;
            m_scalingFactorY = height;
            GameParam.IsObjectActive = true;
            // Size is the frame minus two thirds of it in integer arithmetic, then scaled: a frame
            // 100 wide gives 100*2/3 = 66, so 34 times m_scalingFactorX. PositionX and PositionY
            // are used unscaled.
            m_frogRect = new Rectangle(GameParam.PositionX, GameParam.PositionY, (int)((GameParam.Image[m_selectedframe].Width - GameParam.Image[m_selectedframe].Width * 2 / 3) * m_scalingFactorX), (int)((GameParam.Image[m_selectedframe].Height - GameParam.Image[m_selectedframe].Height * 2 / 3) * m_scalingFactorY));

        }

        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (GameParam.IsObjectActive)
            {
                m_frames++;
                if (m_frames % 10 == 0)
                {
                    Random rnd = new Random();
                    // The upper bound is exclusive, so the result is 0 or 1 and GameParam.Image
                    // needs at least two frames.
                    m_selectedframe = rnd.Next(0, 2);
                }

                // Exact, case-sensitive match: under any other name the frames are still counted
                // and rolled but nothing is drawn.
                if (GameParam.ObjectName == "Gamefrog")
                {
                    spriteBatch.Draw(GameParam.Image[m_selectedframe], m_frogRect, Color.White);
                }

            }
            }
        }
    }

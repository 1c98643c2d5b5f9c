/*
 * A scenery object that never moves. Initialize loads the first name in GameParam.Images as its
 * texture. MoveObject draws that texture at the integer PositionX/PositionY when ObjectName is
 * "GameBox" or "GameHill", scaled by the factors passed to Initialize. Any other name draws
 * nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace LoveBirds
{
    class Box:GameObject
    {
        private Texture2D m_objectTextureRight;
        private Texture2D m_objectTextureLeft;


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

        public Box(ObjectParams objectParams)
            : base(objectParams)
        {
            
        }

        public override void Initialize(ContentBackup content, float width, float height)
        {
            this.Content = content;
            this.m_scalingFactorX = width;
            this.m_scalingFactorY = height;
            this.GameParam.IsObjectActive = true;
            // GameParam.Images must hold at least one name. Loading through ContentBackup also
            // records the texture so it can be reloaded later.
            m_objectTextureRight = GameParam.BackUp.LoadTexture(GameParam.Images[0]);
        }


        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (GameParam.IsObjectActive)
            {
                // SetPosition does nothing here, so the call keeps the same update-then-draw order
                // used by the moving objects.
                SetPosition();
                if (GameParam.ObjectName == "GameBox")
                {
                    // For example, a 200×100 texture with factors 1.2 and 0.9 draws as 240×90.
                    spriteBatch.Draw(TextureRight, new Rectangle() { X = GameParam.PositionX, Y = GameParam.PositionY, Width = (int)(TextureRight.Width * m_scalingFactorX), Height = (int)(TextureRight.Height * m_scalingFactorY) }, Color.White);
                }

                if (GameParam.ObjectName == "GameHill")
                {
                    spriteBatch.Draw(TextureRight, new Rectangle() { X = GameParam.PositionX, Y = GameParam.PositionY, Width = (int)(TextureRight.Width * m_scalingFactorX), Height = (int)(TextureRight.Height * m_scalingFactorY) }, Color.White);
                }


            }
        }
        /// <summary>
        /// Left empty, so a Box stays at the position given in its parameters.
        /// </summary>
        public override void SetPosition()
        {
            
        }


        


    }
}

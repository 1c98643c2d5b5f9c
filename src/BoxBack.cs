/*
 * A scrolling scenery piece. Each MoveObject call first shifts PositionX through SetPosition, then
 * draws the texture loaded in Initialize for "GameBoxe", "GameHill" or "GameBuf". Only
 * Direction.Right scrolls, and it moves the object toward smaller x. Once the object passes x =
 * -50, it wraps back to 800 times the horizontal scale factor, so it repeats across the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace LoveBirds
{
    class BoxBack : GameObject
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

        public BoxBack(ObjectParams objectParams)
            : base(objectParams)
        {
        }

        public override void Initialize(ContentBackup content, float width, float height)
        {
            this.Content = content;
            this.m_scalingFactorX = width;
            this.m_scalingFactorY = height;
            this.GameParam.IsObjectActive = true;
            // Images[0] must exist, and it becomes the only texture drawn for every accepted name.
            m_objectTextureRight = GameParam.BackUp.LoadTexture(GameParam.Images[0]);
        }


        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (GameParam.IsObjectActive)
            {
                // Scrolling happens before drawing, so the frame shows the shifted position.
                SetPosition();
                if (GameParam.ObjectName == "GameBoxe")
                {
                    spriteBatch.Draw(TextureRight, new Rectangle() { X = GameParam.PositionX, Y = GameParam.PositionY, Width = (int)(TextureRight.Width * m_scalingFactorX), Height = (int)(TextureRight.Height * m_scalingFactorY) }, Color.White);
                }

                if (GameParam.ObjectName == "GameHill")
                {
                    spriteBatch.Draw(TextureRight, new Rectangle() { X = GameParam.PositionX, Y = GameParam.PositionY, Width = (int)(TextureRight.Width * m_scalingFactorX), Height = (int)(TextureRight.Height * m_scalingFactorY) }, Color.White);
                }
                                      
                if (GameParam.ObjectName == "GameBuf")
                {
                    // Drawn the same way as the other names. For example, a 300×120 texture with
                    // factors 1 and 1 draws at full size.
                    spriteBatch.Draw(TextureRight, new Rectangle() { X = GameParam.PositionX, Y = GameParam.PositionY, Width = (int)(TextureRight.Width  * m_scalingFactorX), Height = (int)(TextureRight.Height  * m_scalingFactorY) }, Color.White);
                }


            }
        }
        public override void SetPosition()
        {
            // Any Direction other than Right leaves the object in place.
            if (this.GameParam.Direction == Direction.Right)
            {
                // The int cast drops any fractional part of Speed. For example, a Speed of 2.7
                // moves the object 2 px per call.
                this.GameParam.PositionX -= (int)this.GameParam.Speed;
                // The -50 limit is not scaled, but the reset position is. For example, at factor
                // 1.25 an object that reaches -50 jumps to x = 1000.
                if (this.GameParam.PositionX <= -50)
                {
                    this.GameParam.PositionX = (int)(800 * m_scalingFactorX);
                }
            }
        }
    }
}

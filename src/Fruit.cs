/*
 * Draws a fixed fruit sprite. Initialize marks the object active and loads the texture named by
 * the first entry of GameParam.Images through GameParam.BackUp. Each MoveObject call runs
 * SetPosition and then, if the object is active and named "GameFruit", draws that texture at
 * GameParam's position with its size scaled. SetPosition has an empty body here, so the fruit
 * stays wherever GameParam places it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LoveBirds
{
    class Fruit:GameObject    
    {
        #region Declaration
        private Texture2D m_objectTextureRight;
        private Texture2D m_objectTextureLeft;
        #endregion
        #region Porperties

        public SpriteBatch SpriteBatch { get; set; }
        public GraphicsDeviceManager GraphicsManager { get; set; }     
        public ContentBackup Content { get; set; }              
        public float m_scalingFactorX { get; set; }
        public float m_scalingFactorY { get; set; }
        public Microsoft.Xna.Framework.Graphics.Texture2D TextureLeft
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
        public Microsoft.Xna.Framework.Graphics.Texture2D TextureRight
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
        #region Constructor

        public Fruit( ObjectParams objectParams) :
            base(objectParams)
        {

        }
        #endregion

        #region Method

        public override void Initialize(ContentBackup content, float width, float height)
        {
            Content = content;
            m_scalingFactorX = width;
            m_scalingFactorY = height;
            GameParam.IsObjectActive = true;
            // Only Images[0] is read, and the texture is stored in the right-facing slot that
            // MoveObject draws through TextureRight.
            m_objectTextureRight = GameParam.BackUp.LoadTexture(GameParam.Images[0]); 
        }

        /// <summary>
        /// To draw the object in the game
        /// </summary>
        /// <param name="spriteBatch"> instance of sprite batch</param>
        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (GameParam.IsObjectActive)
            {
                SetPosition();
                // The name must equal "GameFruit" exactly, including case, or nothing is drawn.
                if (GameParam.ObjectName == "GameFruit")
                {
                    // Position is used as stored, but width and height are the texture size times
                    // the scaling factors: a 40 by 40 texture at factors 1.5 and 1.2 is drawn 60
                    // by 48.
                    spriteBatch.Draw(TextureRight, new Rectangle { X = GameParam.PositionX, Y = GameParam.PositionY, Width = (int)(TextureRight.Width * m_scalingFactorX), Height = (int)(TextureRight.Height * m_scalingFactorY) }, Color.White);    
                
                }
            }
        }
        #endregion
        #region List
        public List<Point> Path = new List<Point>();
        /// <summary>
        /// Empty override, so MoveObject leaves PositionX and PositionY unchanged.
        /// </summary>
        public override void SetPosition()
        {

        }
        #endregion
   }
}

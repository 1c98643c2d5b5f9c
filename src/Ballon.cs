/*
 * A game object that never moves and draws one of two sprites, chosen by its object name. A
 * "GameBallon1" object draws one texture loaded in Initialize. A "GameMonster" object draws a
 * two-frame animation from GameParam.Image. Both draw at the integer PositionX/PositionY, with
 * texture sizes multiplied by the scaling factors given to Initialize.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace LoveBirds
{
    class Ballon : GameObject
    {
        private Texture2D m_objectTextureRight;
        private Texture2D m_objectTextureLeft;
        public List<Point> Path=new List<Point>();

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

        public Ballon(ObjectParams objectParams)
            : base(objectParams)
        {
        }

        public override void Initialize(ContentBackup content, float width, float height)
        {
            this.Content = content;
            // Despite the parameter names, width and height are scale factors, not pixel sizes.
            // They multiply every texture dimension when the object is drawn.
            this.m_scalingFactorX = width;
            this.m_scalingFactorY = height;
            this.GameParam.IsObjectActive = true;
            // Only a "GameBallon1" object loads Images[0] here. The monster branch draws from
            // GameParam.Image and takes no texture from this step.
            if(GameParam.ObjectName == "GameBallon1")
            {
            m_objectTextureRight = GameParam.BackUp.LoadTexture(GameParam.Images[0]);
            }
           
        }

        int m_frames = 0;
        int m_selectedframe = 0;
        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (GameParam.IsObjectActive)
            {
                m_frames++;
                // Every 10th call picks frame 0 or 1 at random, because Next's upper bound of 2 is
                // exclusive. For example, calls 10, 20 and 30 each choose a frame, and the calls
                // in between keep the last choice.
                if (m_frames % 10 == 0)
                {
                    Random rand = new Random();
                    m_selectedframe = rand.Next(0, 2);

                }
                if (GameParam.ObjectName == "GameBallon1")
                {
                    spriteBatch.Draw(TextureRight, new Rectangle() { X = GameParam.PositionX, Y = GameParam.PositionY, Width =(int)(TextureRight.Width*m_scalingFactorX), Height = (int)(TextureRight.Height*m_scalingFactorY) }, Color.White);
                }
                if (GameParam.ObjectName == "GameMonster")
                {
                    // The monster frame is trimmed by 20 px in width and 10 px in height before
                    // scaling. For example, a 120×80 frame at scale 0.5 draws as 50×35.
                    spriteBatch.Draw(GameParam.Image[m_selectedframe], new Rectangle() { X = GameParam.PositionX, Y = GameParam.PositionY, Width = (int)((GameParam.Image[m_selectedframe].Width -20)*m_scalingFactorX), Height = (int)((GameParam.Image[m_selectedframe].Height -10)*m_scalingFactorY) }, Color.White);
                }


            }
        }

    }
}

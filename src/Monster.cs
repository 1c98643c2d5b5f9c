/*
 * Draws a monster sprite that flickers between two frames. Initialize stores the content manager
 * and the two size values, then activates the object. MoveObject is called once per frame with an
 * open SpriteBatch; it advances a counter, picks a new frame at random every tenth call, and draws
 * that frame when the object is active and named "GameMonster".
 */
namespace LoveBirds
{
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    internal class Monster : GameObject
    {
        private Texture2D m_objectTextureRight;
        
        private Texture2D m_objectTextureLeft;

        public List<Point> Path = new List<Point>();

        private int m_frames;
        /// <summary>
        /// Index into GameParam.Image; it starts at 0, so frame 0 shows until the tenth call.
        /// </summary>
        private int m_selectedframe;
        
        public SpriteBatch SpriteBatch { get; set; }
        
        public GraphicsDeviceManager GraphicsManager { get; set; }
        
        public ContentManager Content { get; set; }
        
        public float m_scalingFactorX { get; set; }

        public float m_scalingFactorY { get; set; }

        public Texture2D TextureLeft { get { return this.m_objectTextureLeft; } set { this.m_objectTextureLeft = value; } }
        
        public Texture2D TextureRight { get { return this.m_objectTextureRight; } set { this.m_objectTextureRight = value; } }

        public Monster(ObjectParams objectParams) : base(objectParams)
        {
        }

        public override void Initialize(ContentBackup content, float width, float height)
        {
            this.Content = content;
            // The width and height passed in become the factors that the draw multiplies the image
            // size by.
            this.m_scalingFactorX = width;
            this.m_scalingFactorY = height;
            this.GameParam.IsObjectActive = true;
        }

        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (this.GameParam.IsObjectActive)
            {
                this.m_frames++;
                if (this.m_frames % 10 == 0)
                {
                    // Random.Next(0, 2) returns 0 or 1, so GameParam.Image needs at least two
                    // textures.
                    var rnd = new System.Random();
                    this.m_selectedframe = rnd.Next(0, 2);
                }

                if (this.GameParam.ObjectName == "GameMonster")
                {
                    // The image is trimmed before scaling: a 120 by 80 frame with factors 1.5 and
                    // 2 draws (120 − 20) × 1.5 = 150 wide and (80 − 10) × 2 = 140 high, with its
                    // corner at the unscaled PositionX, PositionY.
                    spriteBatch.Draw(
                        this.GameParam.Image[this.m_selectedframe],
                        new Rectangle
                            {
                                X = this.GameParam.PositionX,
                                Y = this.GameParam.PositionY,
                                Width =
                                    (int)
                                    ((this.GameParam.Image[this.m_selectedframe].Width - 20)
                                     * this.m_scalingFactorX),
                                Height =
                                    (int)
                                    ((this.GameParam.Image[this.m_selectedframe].Height - 10)
                                     * this.m_scalingFactorY),
                            },
                        Color.White);
                }
            }
        }
    }
}

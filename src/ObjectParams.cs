/*
 * Holds the settings that one game object is built from. Levels fill it with object initializers
 * and pass it to constructors such as Bird, Box, BoxBack, Frog and Fruit. Any property an
 * initializer leaves out keeps its default value of zero, false or null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace LoveBirds
{
    public class ObjectParams
    {
        #region Declaration
        private Texture2D m_objectTextureRight;
        private Texture2D m_objectTextureLeft;
        /// <summary>
        /// Public field rather than a property. Levels set it to their content, and Fruit loads its
        /// texture through it.
        /// </summary>
        public ContentBackup BackUp;
        #endregion

        #region Properties
        public int HitScore { get; set; }
        public SpriteBatch Sprite { get; set; }
        /// <summary>
        /// Pixel position; the levels shown pass values already multiplied by the scaling factors.
        /// </summary>
        public int PositionX { get; set; }
        public int PositionY { get; set; }
        /// <summary>
        /// Asset paths to load; Fruit reads only the first entry.
        /// </summary>
        public string[] Images { get; set; }
        public bool TextureCBD { get; set; }
        public bool IsRight { get; set; }
        /// <summary>
        /// Frog and Fruit compare this name by exact string match before drawing.
        /// </summary>
        public string ObjectName { get; set; }
        /// <summary>
        /// Frog's and Fruit's Initialize set this to true whatever the initializer gave.
        /// </summary>
        public bool IsObjectActive { get; set; }
        public GraphicsDeviceManager GraphicsDevice { get; set; }
        public ContentManager Content { get; set; }
        public float Speed { get; set; }
        public Vector2 Vect { get; set; }
        public Rectangle m_Rect { get; set; }
        public Direction Direction { get; set; }
        public BirdType Birdtype { get; set; }
        public int ObjectId { get; set; }
        public bool IsCollisionDetectionEnabled { get; set; }
        public int Count { get; set; }
        public bool Freeze { get; set; }
        public double Rotation { get; set; }
        public float BirdRotationX { get; set; }
        public float BirdRotationY { get; set; }
        public float BarrelEndY { get; set; }
        public float BarrelEndX { get; set; }
        public float m_X { get; set; }
        public float m_Y { get; set; }
        /// <summary>
        /// Preloaded textures; Frog picks index 0 or 1, so it needs at least two.
        /// </summary>
        public Texture2D[] Image { get; set; }
        public Texture2D[] ImageLeft { get; set; }
        public Balloncolor ballon { get; set; }
        public bool IsHit { get; set; }
        public bool FlyBirds { get; set; }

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
    }
}

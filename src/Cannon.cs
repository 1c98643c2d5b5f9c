/*
 * Draws the cannon and, for a yellow-bird object, the bird sprite. Initialize loads every texture
 * and switches the touch panel to free-drag gestures. MoveObject runs each frame: for the object
 * named "GameCannon" it calls DrawLine from the object's position toward the aim point and copies
 * that point into GameParam. DrawLine tilts the barrel toward the aim point unless m_drag is set.
 * While m_draging is set, it lays a head sprite over the barrel, chosen by freecount.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace LoveBirds
{
    /// <summary>
    /// Cannon Class
    /// </summary>
    class Cannon : GameObject
    {
        public SpriteBatch spriteBatch { get; set; }
        public GraphicsDeviceManager GraphicsManager { get; set; }
        public Microsoft.Xna.Framework.Content.ContentManager Content { get; set; }
        /// <summary>
        /// Multiplied into every drawn width and into the origin's X; Initialize fills it from its
        /// screenWidth argument.
        /// </summary>
        public float m_scalingFactorX { get; set; }
        public float m_scalingFactorY { get; set; }
        //Texture
        public Texture2D TextureRight
        {
            get { return m_objectTextureRight; }
            set { m_objectTextureRight = value; }
        }
        /// <summary>
        /// Backing field for TextureRight; its size sets the barrel rectangle even when
        /// GameParam.Image[0] is drawn in its place.
        /// </summary>
        public Texture2D m_objectTextureRight;
        //Position of the object
        public Vector2 m_locationVector;
        public double angle;
        /// <summary>
        /// Aim point set from outside this class; MoveObject passes it to DrawLine as the end point
        /// and then publishes it through GameParam.
        /// </summary>
        public int X2CalculatedFromAngle;
        public int Y2CalculatedFromAngle;
        private Texture2D m_birdCannon;
        private Texture2D m_birdCannon1;

        private List<Texture2D> m_cann = new List<Texture2D>();
        private Texture2D m_birdCannon2;
        private Texture2D m_birdCannon3;
        private Texture2D m_birdCannon4;
        /// <summary>
        /// Picks the head overlay: 5 to 1 map to the five head textures, and any other value draws
        /// no head.
        /// </summary>
        public int freecount = 5;
        /// <summary>
        /// When set, the barrel is drawn with GameParam.Image[0] instead of TextureRight.
        /// </summary>
        public bool m_dragcomplete;
        public bool m_draging;
        /// <summary>
        /// When set, the barrel is drawn level (angle 0) whatever the aim point is.
        /// </summary>
        public bool m_drag;
        public Cannon(ObjectParams objectParams)
            : base(objectParams)
        {
        }

        //Initializes the object
        public override void Initialize(ContentBackup content, float screenWidth, float screenHeight)
        {
            Content = content;
            m_scalingFactorX = screenWidth;
            m_scalingFactorY = screenHeight;
            GameParam.IsObjectActive = true;
            m_objectTextureRight = GameParam.BackUp.LoadTexture(GameParam.Images[0]);
            m_birdCannon = GameParam.BackUp.LoadTexture("Content/Cannon/Head");
            m_birdCannon1 = GameParam.BackUp.LoadTexture("Content/Cannon/12");
            m_birdCannon2 = GameParam.BackUp.LoadTexture("Content/Cannon/13");
            m_birdCannon3 = GameParam.BackUp.LoadTexture("Content/Cannon/14");
            m_birdCannon4 = GameParam.BackUp.LoadTexture("Content/Cannon/11");
            // TouchPanel.EnabledGestures is a single global setting, so this replaces the Tap,
            // DoubleTap, Hold and HorizontalDrag set that Core enables. After a cannon
            // initializes, Hold and HorizontalDrag stop arriving and FreeDrag and DragComplete are
            // reported instead.
            Microsoft.Xna.Framework.Input.Touch.TouchPanel.EnabledGestures = Microsoft.Xna.Framework.Input.Touch.GestureType.Tap | Microsoft.Xna.Framework.Input.Touch.GestureType.DoubleTap | Microsoft.Xna.Framework.Input.Touch.GestureType.FreeDrag | Microsoft.Xna.Framework.Input.Touch.GestureType.DragComplete;
        }

        /// <summary>
        /// The end point only sets the rotation; the sprite is always placed at start. Example:
        /// start (100,300) and end (200,200) give edge (100,-100) and Atan2(-100,100) = -π/4, which
        /// tilts the barrel up and to the right, since screen Y grows downward.
        /// </summary>
        private void DrawLine(SpriteBatch sb,
        Vector2 start, Vector2 end, Color color)
        {
            Vector2 edge = end - start;
            float angle1 = (float)Math.Atan2(edge.Y, edge.X);
            if (m_drag)
            {
                angle1 = 0;
                // Rotation turns around the scaled (40,18) origin at the start point, so the
                // barrel pivots there rather than at its top-left corner.
                sb.Draw(m_dragcomplete ? GameParam.Image[0] : TextureRight,
                                new Rectangle((int)start.X, (int)start.Y,
                                (int)(TextureRight.Width * m_scalingFactorX),
                                (int)(TextureRight.Height * m_scalingFactorY)),
              null,
              color,
              angle1,
              new Vector2(40 * m_scalingFactorX, 18 * m_scalingFactorY),
              SpriteEffects.None, 1);
            }
            else
            {
                sb.Draw(m_dragcomplete ? GameParam.Image[0] : TextureRight,
                                new Rectangle((int)start.X, (int)start.Y,
                                (int)(TextureRight.Width * m_scalingFactorX),
                                (int)(TextureRight.Height * m_scalingFactorY)),
              null,
              color,
              angle1,
              new Vector2(40 * m_scalingFactorX, 18 * m_scalingFactorY),
              SpriteEffects.None, 1);
            }
            // The head uses the same position, origin, angle and layer depth as the barrel, so it
            // turns with the barrel.
            if (m_draging)
            {
                if (freecount == 5)
                {
                    sb.Draw(m_birdCannon,
                                       new Rectangle((int)start.X, (int)start.Y,
                                       (int)(m_birdCannon.Width * m_scalingFactorX),
                                       (int)(m_birdCannon.Height * m_scalingFactorY)),
                     null,
                     color,
                     angle1,
                     new Vector2(40 * m_scalingFactorX, 18 * m_scalingFactorY),
                     SpriteEffects.None, 1);
                }
                else if (freecount == 4)
                {
                    // Every head variant is sized from m_birdCannon's dimensions, not its own, so
                    // all five draw at the size of the "Head" texture.
                    sb.Draw(m_birdCannon1,
                                     new Rectangle((int)start.X, (int)start.Y,
                                     (int)(m_birdCannon.Width * m_scalingFactorX),
                                     (int)(m_birdCannon.Height * m_scalingFactorY)),
                   null,
                   color,
                   angle1,
                   new Vector2(40 * m_scalingFactorX, 18 * m_scalingFactorY),
                   SpriteEffects.None, 1);
                }
                else if (freecount == 3)
                {
                    sb.Draw(m_birdCannon2,
                                     new Rectangle((int)start.X, (int)start.Y,
                                     (int)(m_birdCannon.Width * m_scalingFactorX),
                                     (int)(m_birdCannon.Height * m_scalingFactorY)),
                   null,
                   color,
                   angle1,
                   new Vector2(40 * m_scalingFactorX, 18 * m_scalingFactorY),
                   SpriteEffects.None, 1);
                }
                else if (freecount == 2)
                {
                    sb.Draw(m_birdCannon3,
                                    new Rectangle((int)start.X, (int)start.Y,
                                    (int)(m_birdCannon.Width * m_scalingFactorX),
                                    (int)(m_birdCannon.Height * m_scalingFactorY)),
                  null,
                  color,
                  angle1,
                  new Vector2(40 * m_scalingFactorX, 18 * m_scalingFactorY),
                  SpriteEffects.None, 1);
                }
                else if (freecount == 1)
                {
                    sb.Draw(m_birdCannon4,
                                    new Rectangle((int)start.X, (int)start.Y,
                                    (int)(m_birdCannon.Width * m_scalingFactorX),
                                    (int)(m_birdCannon.Height * m_scalingFactorY)),
                  null,
                  color,
                  angle1,
                  new Vector2(40 * m_scalingFactorX, 18 * m_scalingFactorY),
                  SpriteEffects.None, 1);
                }
            }
        }

        //Draws the cannon
        public override void MoveObject(SpriteBatch spriteBatch)
        {
            // Only an object with this name draws the barrel and updates the barrel end in
            // GameParam.
            if (GameParam.ObjectName == "GameCannon")
            {
                DrawLine(spriteBatch, new Vector2(GameParam.PositionX, GameParam.PositionY), new Vector2(X2CalculatedFromAngle, Y2CalculatedFromAngle), Color.White);
                // The barrel's end point is copied into the shared parameters, where the fired bird
                // starts from it.
                GameParam.BarrelEndY = Y2CalculatedFromAngle;
                GameParam.BarrelEndX = X2CalculatedFromAngle;
            }
            // This check is separate from the one above, so an object matching both draws the
            // cannon and then this plain sprite.
            if (GameParam.ObjectId == (int)ObjectEnum.YellowBird)
            {
                // No rotation or origin is given, so the bird's top-left corner sits at its
                // position, scaled by the same factors.
                spriteBatch.Draw(TextureRight, new Rectangle() {
                    X = GameParam.PositionX, Y = GameParam.PositionY,
                    Width = (int)(TextureRight.Width * m_scalingFactorX),
                    Height = (int)(TextureRight.Height * m_scalingFactorY) },
                    Color.White);
            }
        }
    }
}

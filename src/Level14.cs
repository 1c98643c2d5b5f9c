/*
 * Sets up a level over the Dark background with five birds and five broomsticks. Initialize first
 * lets the base Level prepare its state. It then builds each Bird and BroomStick from an
 * ObjectParams block and gives each a two-point path scaled by m_scalingFactorX and
 * m_scalingFactorY. The objects go into the inherited Birds and Broomsticks collections, each is
 * initialized with the screen width and height, and only then is the level marked as running. Each
 * broomstick shadows the bird with the same suffix: same starting X, same speed, starting lower on
 * screen.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Polenter.Serialization;
using System.IO;
using System.Xml.Serialization;

namespace LoveBirds
{
    /// <summary>
    /// Only Initialize is overridden here; all other behaviour is inherited from Level.
    /// </summary>
    class Level14 : Level
    {
        /// <summary>
        /// Receives the sprite batch, the content cache, the graphics device manager, the screen
        /// size and the level number. Width and height are passed unchanged to every object's
        /// Initialize at the end.
        /// </summary>
        public override void Initialize(SpriteBatch sprite, ContentBackup content,GraphicsDeviceManager      graphics, float width, float height, int levelNumber)
        {
            // Must run before anything else, because the rest of the method reads inherited
            // members such as ContentManager, GraphicDeviceManager, the image fields and the
            // scaling factors.
            base.Initialize(sprite, content, graphics, width, height, levelNumber);
            m_firstleveldrag = true;
            // Chained assignment: the bullet-bird count and the current count both start at 5.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            // The background comes from the ContentBackup passed in. The birds get the inherited
            // ContentManager as Content and this same ContentBackup as BackUp.
            m_background = content.LoadTexture("Content/Images/Dark");
            // Blue bird using the S-suffixed image, ObjectName GameBirds1, Vertical direction, 500
            // points per hit and speed 1.
            m_Bird = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds1",
                Image = image1S,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Blue,
                HitScore = 500,
                ObjectId = 1,
                Speed = 1f,
                BackUp = content
            });

            // Coordinates are given for a base layout, multiplied by the scaling factors and
            // truncated by the int cast. With m_scalingFactorX = 1.25, 600 becomes 750 and -50
            // becomes -62.5, which truncates toward zero to -62. A negative X puts the end point
            // left of the screen's left edge.
            m_Bird.Path.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(150 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(230 * m_scalingFactorY) });

            // Green bird at speed 2, flying level at Y 100 from X 800 to X -50.
            m_Bird1 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds1",
                Image = imageS,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Green,
                HitScore = 500,
                ObjectId = 2,
                Speed = 2f,
                BackUp = content
            });
            m_Bird1.Path.Add(new Point { X = (int)(800 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY) });

            // Yellow bird at speed 3, flying level at Y 200.
            m_Bird2 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds1",
                Image = image4S,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Yellow,
                HitScore = 500,
                ObjectId = 3,
                Speed = 3f,
                BackUp = content
            });
            m_Bird2.Path.Add(new Point { X = (int)(800 * m_scalingFactorX), Y = (int)(200 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(200 * m_scalingFactorY) });

            // Red bird at speed 1, dropping from Y 100 to Y 200 as it crosses.
            m_Bird3 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds1",
                Image = image3S,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Red,
                HitScore = 500,
                ObjectId = 4,
                Speed = 1f,
                BackUp = content
            });
            m_Bird3.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(200 * m_scalingFactorY) });

            // Gold bird at speed 2 with the steepest route, climbing from Y 375 to Y 95; a smaller
            // Y is higher on screen.
            m_Bird4 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds1",
                Image = image2S,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Gold,
                HitScore = 500,
                ObjectId = 5,
                Speed = 2f,
                BackUp = content
            });
            m_Bird4.Path.Add(new Point { X = (int)(820 * m_scalingFactorX), Y = (int)(375 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(95 * m_scalingFactorY) });

            // Each broomstick gets both an Images entry and a TextureRight for the same asset, and
            // LoadTexture is called once per broom. ObjectId values 1 to 5 repeat the bird ids,
            // but brooms are kept in their own Broomsticks collection.
            m_broom = new BroomStick(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Images = new string[] { "Content/Frogs/broom" },
                IsRight = true,
                ObjectName = "Gamebroom",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId = 1,
                TextureRight = content.LoadTexture("Content/Frogs/broom"),
                Speed = 1f,
                BackUp = content
            });
            // Uses BroomPath, not Path. This broom starts at m_Bird's X of 600 but 70 lower (Y 220
            // against 150), and matches its speed of 1.
            m_broom.BroomPath.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(220 * m_scalingFactorY) });
            m_broom.BroomPath.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(300 * m_scalingFactorY) });

            m_broom1 = new BroomStick(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Images = new string[] { "Content/Frogs/broom" },
                IsRight = true,
                ObjectName = "Gamebroom",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId = 2,
                TextureRight = content.LoadTexture("Content/Frogs/broom"),
                Speed = 2f,
                BackUp = content
            });
            // Pairs with m_Bird1: same X range and speed 2, running level at Y 150, which is 50
            // below it.
            m_broom1.BroomPath.Add(new Point { X = (int)(800 * m_scalingFactorX), Y = (int)(150 * m_scalingFactorY) });
            m_broom1.BroomPath.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(150 * m_scalingFactorY) });

            m_broom2 = new BroomStick(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Images = new string[] { "Content/Frogs/broom" },
                IsRight = true,
                ObjectName = "Gamebroom",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId = 3,
                TextureRight = content.LoadTexture("Content/Frogs/broom"),
                Speed = 3f,
                BackUp = content
            });
            // Pairs with m_Bird2: speed 3, level at Y 250, which is 50 below the bird's Y 200.
            m_broom2.BroomPath.Add(new Point { X = (int)(800 * m_scalingFactorX), Y = (int)(250 * m_scalingFactorY) });
            m_broom2.BroomPath.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(250 * m_scalingFactorY) });

            m_broom3 = new BroomStick(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Images = new string[] { "Content/Frogs/broom" },
                IsRight = true,
                ObjectName = "Gamebroom",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId = 4,
                TextureRight = content.LoadTexture("Content/Frogs/broom"),
                Speed = 1f,
                BackUp = content
            });
            // Pairs with m_Bird3: starts at X 700, 50 below it, and also descends by 100 as it
            // crosses.
            m_broom3.BroomPath.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(150 * m_scalingFactorY) });
            m_broom3.BroomPath.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(250 * m_scalingFactorY) });

            m_broom4 = new BroomStick(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Images = new string[] { "Content/Frogs/broom" },
                IsRight = true,
                ObjectName = "Gamebroom",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId = 5,
                TextureRight = content.LoadTexture("Content/Frogs/broom"),
                Speed = 2f,
                BackUp = content
            });
            // Pairs with m_Bird4: starts at X 820, 55 below the bird at Y 430, and climbs to Y
            // 150.
            m_broom4.BroomPath.Add(new Point { X = (int)(820 * m_scalingFactorX), Y = (int)(430 * m_scalingFactorY) });
            m_broom4.BroomPath.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(150 * m_scalingFactorY) });

            // Birds are added as m_Bird, m_Bird4, m_Bird3, m_Bird2, m_Bird1, which is not suffix
            // order. Brooms below are added in suffix order.
            Birds.Add(m_Bird);
            Birds.Add(m_Bird4);
            Birds.Add(m_Bird3);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird1);

            Broomsticks.Add(m_broom);
            Broomsticks.Add(m_broom1);
            Broomsticks.Add(m_broom2);
            Broomsticks.Add(m_broom3);
            Broomsticks.Add(m_broom4);
            // Initialization runs only after every object has its full path and sits in its
            // collection, so each path already exists when Initialize is called.
            foreach (Bird b in Birds)
            {
                b.Initialize(ContentManager, width, height);
            }
            foreach (BroomStick b in Broomsticks)
            {
                b.Initialize(ContentManager, width, height);
            }
            // Set last, after every bird and broomstick is initialized, so the level reports
            // running only once setup has finished.
            m_status = GameStatus.Running;
        }
    }
}

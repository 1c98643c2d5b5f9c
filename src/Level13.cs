/*
 * Builds a level on the BG3 background with five fast birds on zigzag paths and four stationary
 * fruits. After base setup, each bird gets six scaled path points that alternate between a high
 * and a low Y and end at a negative X. The fruits are created next, then the birds are put into
 * Birds, every bird and fruit is initialized, and m_status becomes Running. The birds here use
 * Direction.Vertical, the ObjectName GameBirds and no ImageLeft, unlike the two levels above.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LoveBirds
{
    /// <summary>
    /// A Level whose only override is Initialize, which builds the zigzag birds and the fruit
    /// layout.
    /// </summary>
    class Level13 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
        {
            // Called first so the base setup is complete before the scaling factors, image fields
            // and content managers are read below.
            base.Initialize(sprite, content, graphics, width, height,levelNumber);
            m_firstleveldrag = true;
            // Chained assignment gives both bird counters the value 5.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            m_background = content.LoadTexture("Content/Images/BG3");
            // Blue bird, ObjectId 1. Speeds in this level are 4, 9, 6, 7 and 8 for ObjectIds 1 to
            // 5, against at most 4 in Level11 and 3 in Level12.
            m_Bird = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Blue,
                HitScore = 500,
                ObjectId = 1,
                Speed=4,
                BackUp = content
            });
            // The zigzag alternates Y between 50, 350, 50, 380 and 50 while X steps left from 760
            // to 500.
            m_Bird.Path.Add(new Point { X = (int)(760 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(350 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(650 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(580 * m_scalingFactorX), Y = (int)(380 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            // The last point has X -50. Scaling keeps it negative and the cast truncates toward
            // zero, so with m_scalingFactorX = 1.25 it is -62.5 and is stored as -62, left of X 0.
            m_Bird.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });

            m_Bird1 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image3,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Green,
                HitScore = 500,
                ObjectId = 2,
                Speed=9,
                BackUp = content
            });
            // The green and red birds (ObjectIds 2 and 4) use Y 20 for their high points instead
            // of 50. All five birds keep the same X values and the low points 350 and 380.
            m_Bird1.Path.Add(new Point { X = (int)(760 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(350 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(650 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(580 * m_scalingFactorX), Y = (int)(380 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });

            m_Bird2 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image1,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Yellow,
                HitScore = 500,
                ObjectId = 3,
                Speed=6,
                BackUp = content
            });
            m_Bird2.Path.Add(new Point { X = (int)(760 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(350 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(650 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(580 * m_scalingFactorX), Y = (int)(380 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });

            m_Bird3 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image4,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Red,
                HitScore = 500,
                ObjectId = 4,
                Speed=7,
                BackUp = content
            });
            m_Bird3.Path.Add(new Point { X = (int)(760 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(350 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(650 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(580 * m_scalingFactorX), Y = (int)(380 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });

            m_Bird4 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image2,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                Birdtype = BirdType.Gold,
                HitScore = 500,
                ObjectId = 5,
                Speed=8,
                BackUp = content
            });
            m_Bird4.Path.Add(new Point { X = (int)(760 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(350 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(650 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(580 * m_scalingFactorX), Y = (int)(380 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(-50 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });

            // Within this method neither list is read until the Initialize loops, so creating the
            // fruits before adding birds to Birds does not change the result. Each fruit has Speed
            // 0, an ObjectId from 9 to 12, and TextureRight loaded through LoadTexture from the
            // same path as its Images entry.
            Fruits.Add(new Fruit(new ObjectParams
            {

                Content = ContentManager,
                PositionX = (int)(540 * m_scalingFactorX),
                PositionY = (int)(260 * m_scalingFactorY),
                Sprite=sprite,
                Images = new string[] { "Content/Fruits/Fruit" },
                IsRight = true,
                ObjectName = "GameFruit",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 9,
                Speed=0,
                TextureRight = content.LoadTexture("Content/Fruits/Fruit"),
                BackUp = content
            }));

            // This fruit is the only one whose asset path is under Content/Ballons; the other
            // three share Content/Fruits/Fruit.
            Fruits.Add(new Fruit(new ObjectParams
            {

                Content = ContentManager,
                PositionX = (int)(150 * m_scalingFactorX),
                PositionY = (int)(150 * m_scalingFactorY),
                Sprite = sprite,
                Images = new string[] { "Content/Ballons/frt" },
                IsRight = true,
                ObjectName = "GameFruit",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 10,
                Speed=0,
                TextureRight = content.LoadTexture("Content/Ballons/frt"),
                BackUp = content
            }));

            Fruits.Add(new Fruit(new ObjectParams
            {

                Content = ContentManager,
                PositionX = (int)(750 * m_scalingFactorX),
                PositionY = (int)(220 * m_scalingFactorY),
                Sprite = sprite,
                Images = new string[] { "Content/Fruits/Fruit" },
                IsRight = true,
                ObjectName = "GameFruit",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 11,
                Speed=0,
                TextureRight = content.LoadTexture("Content/Fruits/Fruit"),
                BackUp = content
            }));

            Fruits.Add(new Fruit(new ObjectParams
            {

                Content = ContentManager,
                PositionX = (int)(620 * m_scalingFactorX),
                PositionY = (int)(120 * m_scalingFactorY),
                Sprite = sprite,
                Images = new string[] { "Content/Fruits/Fruit" },
                IsRight = true,
                ObjectName = "GameFruit",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 12,
                Speed=0,
                TextureRight = content.LoadTexture("Content/Fruits/Fruit"),
                BackUp = content
            }));

            // Birds are added in ObjectId order 1, 5, 4, 3, 2, matching the order used in the
            // other two levels.
            Birds.Add(m_Bird);
            Birds.Add(m_Bird4);
            Birds.Add(m_Bird3);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird1);

            // Runs after both lists are filled, so every bird and fruit is initialized exactly
            // once with the level's width and height.
            foreach (var item in Birds)
            {
                item.Initialize(ContentManager, width, height);
            }
            foreach (var item in Fruits)
            {
                item.Initialize(ContentManager, width, height);
            }
            // Set last, so the level reports Running only after every bird and fruit has been
            // initialized.
            m_status = GameStatus.Running;
        }
    }
}

/*
 * Sets up a level over the TreeHouse3 background in which five birds rise from the lower right to
 * past the top edge. After base initialization it builds each Bird with Vertical direction and a
 * two-point scaled path that ends at Y -100, then adds all five to Birds. Each bird is initialized
 * with the screen size, and the level is marked as running.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Polenter.Serialization;
using System.IO;
using System.Xml.Serialization;

namespace LoveBirds
{
    class Level3 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content,GraphicsDeviceManager      graphics, float width, float height, int levelNumber)
        {
            // Must run before the rest, which reads the inherited ContentManager, images and
            // scaling factors.
            base.Initialize(sprite, content, graphics, width, height, levelNumber);
            m_firstleveldrag = true;
            // Chained assignment: both bullet-bird counts start at 5.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            m_background = content.LoadTexture("Content/Images/TreeHouse3");
            // ObjectIds here do not follow the field suffixes: m_Bird has 2, m_Bird1 has 5,
            // m_Bird2 has 1, m_Bird3 has 4 and m_Bird4 has 3.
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
                ObjectId = 2,
                Speed = 4f,
                BackUp = content
            });

            // Every path ends at Y -100, above the top edge. This bird drifts left from X 700 to
            // 500 while climbing 450 base units. With m_scalingFactorY = 1.5 the end Y is -150.
            m_Bird.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(350 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(-100 * m_scalingFactorY) });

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
                ObjectId = 5,
                Speed = 2f,
                BackUp = content
            });
            // Green bird at speed 2, the slowest here, rising from (740, 250) to X 600.
            m_Bird1.Path.Add(new Point { X = (int)(740 * m_scalingFactorX), Y = (int)(250 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(-100 * m_scalingFactorY) });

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
                ObjectId = 1,
                Speed = 3f,
                BackUp = content
            });
            m_Bird2.Path.Add(new Point { X = (int)(650 * m_scalingFactorX), Y = (int)(280 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(520 * m_scalingFactorX), Y = (int)(-100 * m_scalingFactorY) });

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
                Speed = 4f,
                BackUp = content
            });
            m_Bird3.Path.Add(new Point { X = (int)(670 * m_scalingFactorX), Y = (int)(320 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(550 * m_scalingFactorX), Y = (int)(-100 * m_scalingFactorY) });

            // Gold bird at speed 10, far faster than the others, which run at 2 to 4.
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
                ObjectId = 3,
                Speed = 10f,
                BackUp = content
            });
            // Starts lowest, at Y 400, so it has the longest climb here, 500 base units.
            m_Bird4.Path.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(400 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(450 * m_scalingFactorX), Y = (int)(-100 * m_scalingFactorY) });
            // Birds are added as m_Bird, m_Bird4, m_Bird3, m_Bird2, m_Bird1, which is not suffix
            // order.
            Birds.Add(m_Bird);
            Birds.Add(m_Bird4);
            Birds.Add(m_Bird3);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird1);
            // Runs after all five paths are filled and every bird is in Birds.
            foreach (Bird b in Birds)
            {
                b.Initialize(ContentManager, width, height);
            }
            // Set last, once every bird is initialized.
            m_status = GameStatus.Running;
        }
    }
}

/*
 * Sets up a level over the Crop1 background in which five birds fly from the right side to past
 * the left edge. After base initialization it builds each Bird with Vertical direction and a
 * two-point scaled path, then adds all five to Birds. Each bird is initialized with the screen
 * size, and the level is marked as running. The birds differ only in image, type, ObjectId, speed
 * and path.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Polenter.Serialization;
using System.IO;
using System.Xml.Serialization;

namespace LoveBirds
{
    class Level2 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content,GraphicsDeviceManager      graphics, float width, float height, int levelNumber)
        {
            // Must run before the rest, which reads the inherited ContentManager, images and
            // scaling factors.
            base.Initialize(sprite, content, graphics, width, height, levelNumber);
            m_firstleveldrag = true;
            // Chained assignment: both bullet-bird counts start at 5.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            // The background comes from the ContentBackup passed in, which each bird also receives
            // as BackUp.
            m_background = content.LoadTexture("Content/Images/Crop1");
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
                Speed = 2f,
                BackUp = content
            });

            // This path ends at X -100, further past the left edge than the -50 used in Level14.
            // With m_scalingFactorX = 2 it becomes -200, and Y 0 stays 0 at any scale.
            m_Bird.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(-100 * m_scalingFactorX), Y = (int)(0 * m_scalingFactorY) });

            // Green bird at speed 5, the fastest here, climbing from Y 280 to Y 70.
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
                Speed = 5f,
                BackUp = content
            });
            m_Bird1.Path.Add(new Point { X = (int)(730 * m_scalingFactorX), Y = (int)(280 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(-100 * m_scalingFactorX), Y = (int)(70 * m_scalingFactorY) });

            // Yellow bird at speed 4, which starts near the top at Y 30 and dips to Y 80.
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
                Speed = 4f,
                BackUp = content
            });
            m_Bird2.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(30 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(-100 * m_scalingFactorX), Y = (int)(80 * m_scalingFactorY) });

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
                Speed = 1f,
                BackUp = content
            });
            m_Bird3.Path.Add(new Point { X = (int)(730 * m_scalingFactorX), Y = (int)(150 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(-100 * m_scalingFactorX), Y = (int)(70 * m_scalingFactorY) });

            // Gold bird at speed 1 with the largest climb here, from Y 400 to the top edge at Y 0.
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
                Speed = 1f,
                BackUp = content
            });
            m_Bird4.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(400 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(-100 * m_scalingFactorX), Y = (int)(0 * m_scalingFactorY) });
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

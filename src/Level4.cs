/*
 * Sets up a level over the Desert background in which all five birds follow one five-point route
 * and differ only in image, type, ObjectId and speed. After base initialization it builds each
 * Bird with Direction.Custom and adds the same five scaled points to its Path. It then adds the
 * birds to Birds, initializes each with the screen size and marks the level as running. Any change
 * to the route has to be made in all five copies of the point list.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Polenter.Serialization;
using System.IO;
using System.Xml.Serialization;

namespace LoveBirds
{
    class Level4 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content,GraphicsDeviceManager  graphics, float width, float height, int levelNumber)
        {
            // Must run before the rest, which reads the inherited ContentManager, images and
            // scaling factors.
            base.Initialize(sprite, content, graphics, width, height, levelNumber);
            m_firstleveldrag = true;
            // Chained assignment: both bullet-bird counts start at 5.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            m_background = content.LoadTexture("Content/Images/Desert");
            // Direction.Custom with a five-point path, unlike the two-point paths in the other
            // levels here. The blue bird is the fastest, at speed 5.
            m_Bird = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Blue,
                HitScore = 500,
                ObjectId = 1,
                Speed = 5f,
                BackUp = content
            });

            // The route runs right along Y 480 to X 700, up to (600, 20), left to (500, 20), then
            // down to (350, 400). It stops 80 base units above its first point. With
            // m_scalingFactorY = 0.5, 480 becomes 240 and 20 becomes 10.
            m_Bird.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(400 * m_scalingFactorY) });

            // Same five points as m_Bird; only the image, type, ObjectId and speed (2) differ.
            m_Bird1 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image3,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Green,
                HitScore = 500,
                ObjectId = 2,
                Speed = 2f,
                BackUp = content
            });
            m_Bird1.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(400 * m_scalingFactorY) });

            // Yellow bird at speed 1, the slowest on the shared route.
            m_Bird2 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image1,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Yellow,
                HitScore = 500,
                ObjectId = 3,
                Speed = 1f,
                BackUp = content
            });
            m_Bird2.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(400 * m_scalingFactorY) });

            // Red bird at speed 3 on the shared route.
            m_Bird3 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image4,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Red,
                HitScore = 500,
                ObjectId = 4,
                Speed = 3f,
                BackUp = content
            });
            m_Bird3.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(400 * m_scalingFactorY) });

            // Gold bird at speed 4 on the shared route.
            m_Bird4 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds",
                Image = image2,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Gold,
                HitScore = 500,
                ObjectId = 5,
                Speed = 4f,
                BackUp = content
            });
            m_Bird4.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(480 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(600 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point { X = (int)(350 * m_scalingFactorX), Y = (int)(400 * m_scalingFactorY) });

            // Birds are added as m_Bird, m_Bird4, m_Bird3, m_Bird2, m_Bird1, which is not suffix
            // order.
            Birds.Add(m_Bird);
            Birds.Add(m_Bird4);
            Birds.Add(m_Bird3);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird1);
            // Runs after every bird has all five path points and is in Birds.
            foreach (Bird b in Birds)
            {
                b.Initialize(ContentManager, width, height);
            }
            // Set last, once every bird is initialized.
            m_status = GameStatus.Running;
        }
    }
}

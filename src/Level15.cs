/*
 * Sets up a space level in which five birds fly upward past two stationary monsters. After base
 * initialization it flags spaceLevel, loads the Space background and builds the birds with
 * Direction.Custom and two-point scaled paths. It then adds two Monster objects that are placed by
 * position rather than by path. Every bird and then every monster is initialized with the screen
 * size, and finally the level is marked as running.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Polenter.Serialization;
using System.IO;
using System.Xml.Serialization;

namespace LoveBirds
{
    class Level15 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content,GraphicsDeviceManager      graphics, float width, float height, int levelNumber)
        {
            // Must run first, because the rest reads inherited members such as ContentManager, the
            // images and the scaling factors.
            base.Initialize(sprite, content, graphics, width, height, levelNumber);
            m_firstleveldrag = true;
            // Sets spaceLevel, which none of the other levels in these files set.
            spaceLevel = true;
            // Chained assignment: both bullet-bird counts start at 5.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            m_background = content.LoadTexture("Content/Images/Space");
            // Birds here use Direction.Custom, the unsuffixed images and ObjectName GameBirds.
            // Their ObjectIds count down from 23 to 19 rather than starting at 1.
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
                ObjectId = 23,
                Speed = 2f,
                BackUp = content
            });

            // Every bird path here rises: the end point has a smaller Y at the same or a nearby X.
            // This one goes from (550, 400) to (500, 50) before scaling.
            m_Bird.Path.Add(new Point { X =(int)(550*m_scalingFactorX), Y = (int)(400*m_scalingFactorY) });
            m_Bird.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y =(int)(50*m_scalingFactorY) });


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
                ObjectId = 22,
                Speed = 2f,
                BackUp = content
            });
            m_Bird1.Path.Add(new Point {  X =(int)(550*m_scalingFactorX), Y = (int)(400*m_scalingFactorY) });
            m_Bird1.Path.Add(new Point {  X = (int)(600 * m_scalingFactorX), Y =(int)(50*m_scalingFactorY) });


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
                ObjectId = 21,
                Speed = 3f,
                BackUp = content
            });
            // Yellow bird at speed 3, flying straight up at X 700 from Y 300 to Y 50.
            m_Bird2.Path.Add(new Point {  X = (int)(700*m_scalingFactorX), Y = (int)(300*m_scalingFactorY) });
            m_Bird2.Path.Add(new Point {  X = (int)(700*m_scalingFactorX), Y = (int)(50*m_scalingFactorY) });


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
                ObjectId = 20,
                Speed = 1f,
                BackUp = content
            });
            m_Bird3.Path.Add(new Point {  X = (int)(580 * m_scalingFactorX), Y = (int)(300 * m_scalingFactorY) });
            // 0 * m_scalingFactorY is always 0, so this bird ends on the top edge at any scale.
            m_Bird3.Path.Add(new Point {  X = (int)(580 * m_scalingFactorX), Y = (int)(0 * m_scalingFactorY) });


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
                ObjectId = 19,
                Speed = 2f,
                BackUp = content
            });
            // Gold bird at speed 2, flying straight up at X 740 from Y 400 to Y 100.
            m_Bird4.Path.Add(new Point {  X = (int)(740 * m_scalingFactorX), Y = (int)(400 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point {  X = (int)(740 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY) });

            Birds.Add(m_Bird);
            Birds.Add(m_Bird4);
            Birds.Add(m_Bird3);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird1);

            // Monsters are placed through PositionX/PositionY, scaled like the paths, and get
            // Speed 0 with no path points. This one sits at (600, 300), between the starting
            // points of m_Bird3 (580, 300) and m_Bird2 (700, 300).
            Monsters.Add(new Monster(new ObjectParams
            {
                Content = ContentManager,
                PositionX = (int)(600 * m_scalingFactorX),
                PositionY =(int)(300 * m_scalingFactorY),
                Sprite = sprite,
                Image = m_monsterimage,
                IsRight = true,
                ObjectName = "GameMonster",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 13,
                Speed = 0f,
                BackUp = content
            }));
            // The second monster sits at X 450 on the top edge, with ObjectId 14.
            Monsters.Add(new Monster(new ObjectParams
            {
                Content = ContentManager,
                PositionX = (int)(450 * m_scalingFactorX),
                PositionY = (int)(0 * m_scalingFactorY),
                Sprite = sprite,
                Image = m_monsterimage,
                IsRight = true,
                ObjectName = "GameMonster",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 14,
                Speed = 0f,
                BackUp = content
            }));
            // Birds are initialized before monsters, and both loops run only after every object is
            // in its collection.
            foreach (Bird b in Birds)
            {
                b.Initialize(ContentManager, width, height);
            }
            foreach (Monster m in Monsters)
            {
                m.Initialize(ContentManager, width, height);
            }
            // Set only after all birds and monsters are initialized.
            m_status = GameStatus.Running;
        }
    }
}

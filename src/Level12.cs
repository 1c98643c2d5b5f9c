/*
 * Sets up a level on the Street background with five birds on two-point paths and four stationary
 * balloons. The override follows the same order as Level11: base setup, flags and counts, then
 * each bird with its scaled points, and then the Birds list. After that it fills the Ballons list,
 * calls Initialize on every bird and balloon, and sets m_status to Running last. It differs from
 * Level11 in setting m_boolfruit and in placing balloons instead of frogs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LoveBirds
{
    /// <summary>
    /// A Level whose only override is Initialize, so the layout built there is everything
    /// particular to it.
    /// </summary>
    class Level12 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
        {
            // Must come first so the base state is in place before ContentManager, the image
            // fields and the scaling factors are used below.
            base.Initialize(sprite, content, graphics, width, height,levelNumber);
            m_firstleveldrag = true;
            // Both counters get 5 through the chained assignment, so they start equal.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            // Of the three levels here, this is the only one that sets m_boolfruit to true.
            m_boolfruit = true;
            m_background = content.LoadTexture("Content/Images/Street");
            // Bird blocks carry the same fields as in Level11 (Custom direction, left images,
            // GameBirds20, HitScore 500). Their speeds are 1, 2, 2, 2 and 3 for ObjectIds 1 to 5.
            m_Bird = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds20",
                Image = image,
                ImageLeft = imageL,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Blue,
                HitScore = 500,
                ObjectId = 1,
                Speed = 1,
                BackUp = content
            });
            // Every path here has exactly two points, starting on the right and ending at X 70.
            // This blue bird's points share Y 50, so its path is a horizontal segment from 600 to
            // 70 at scale 1.
            m_Bird.Path.Add(new Point() { X = (int)(600 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point() { X = (int)(70 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });


            m_Bird1 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds20",
                Image = image3,
                ImageLeft = image3L,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Green,
                HitScore = 500,
                ObjectId = 2,
                Speed = 2,
                BackUp = content
            });
            // The green bird's points both sit at Y 130 and run from X 660 to 70, another
            // horizontal segment one row below the blue bird's.
            m_Bird1.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(130 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point() { X = (int)(70 * m_scalingFactorX), Y = (int)(130 * m_scalingFactorY) });


            m_Bird2 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds20",
                Image = image1,
                ImageLeft = image1L,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Yellow,
                HitScore = 500,
                ObjectId = 3,
                Speed = 2,
                BackUp = content
            });
            // The yellow bird stays at Y 50 like the blue one but starts further right, at X 650
            // instead of 600.
            m_Bird2.Path.Add(new Point() { X = (int)(650 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point() { X = (int)(70 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });

            m_Bird3 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds20",
                Image = image4,
                ImageLeft = image4L,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Red,
                HitScore = 500,
                ObjectId = 4,
                Speed = 2,
                BackUp = content
            });
            // Red and gold are the only birds whose two points differ in Y: red goes from 50 to
            // 130, and gold goes from 130 to 70.
            m_Bird3.Path.Add(new Point() { X = (int)(600 * m_scalingFactorX), Y = (int)(50 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point() { X = (int)(70 * m_scalingFactorX), Y = (int)(130 * m_scalingFactorY) });

            m_Bird4 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight = true,
                ObjectName = "GameBirds20",
                Image = image2,
                ImageLeft = image2L,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype = BirdType.Gold,
                HitScore = 500,
                ObjectId = 5,
                Speed = 3,
                BackUp = content
            });
            m_Bird4.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(130 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point() { X = (int)(70 * m_scalingFactorX), Y = (int)(70 * m_scalingFactorY) });

            // Same insertion order as Level11, ObjectIds 1, 5, 4, 3, 2, so iteration over Birds
            // follows this order, not creation order.
            Birds.Add(m_Bird);
            Birds.Add(m_Bird4);
            Birds.Add(m_Bird3);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird1);

            // Balloons load TextureRight with content.Load<Texture2D>, while the background uses
            // LoadTexture; both are called on the same ContentBackup. In each block, Images and
            // TextureRight name the same asset path. Every balloon has Speed 0 and
            // Direction.Horizontal, and the ObjectIds run 13 to 16.
            Ballons.Add(new Ballon(new ObjectParams
            {

                Content = ContentManager,
                PositionX = (int)(650 * m_scalingFactorX),
                PositionY = (int)(120 * m_scalingFactorY),
                Sprite = sprite,

                Images = new string[] { "Content/Ballons/bl3" },
                IsRight = true,
                ObjectName = "GameBallon1",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 13,
                TextureRight = content.Load<Texture2D>("Content/Ballons/bl3"),
                ballon = Balloncolor.green,
                Speed = 0,
                BackUp = content
            }));
            // The blue balloon sits at the same scaled Y, 120, as the first balloon, but further
            // left at X 250.
            Ballons.Add(new Ballon(new ObjectParams
            {

                Content = ContentManager,
                PositionX = (int)(250 * m_scalingFactorX),
                PositionY = (int)(120 * m_scalingFactorY),
                Sprite = sprite,

                Images = new string[] { "Content/Ballons/bl1" },
                IsRight = true,
                ObjectName = "GameBallon1",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 14,
                TextureRight = content.Load<Texture2D>("Content/Ballons/bl1"),
                ballon = Balloncolor.blue,
                Speed = 0,
                BackUp = content
            }));


            Ballons.Add(new Ballon(new ObjectParams
            {

                Content = ContentManager,
                PositionX = (int)(300 * m_scalingFactorX),
                PositionY = (int)(50 * m_scalingFactorY),
                Sprite = sprite,

                Images = new string[] { "Content/Ballons/bl2" },
                IsRight = true,
                ObjectName = "GameBallon1",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 15,
                TextureRight = content.Load<Texture2D>("Content/Ballons/bl2"),
                ballon = Balloncolor.orange,
                Speed = 0,
                BackUp = content
            }));

            // The fourth balloon reuses the bl3 asset and the green colour of the first, so the
            // two differ only in position and ObjectId.
            Ballons.Add(new Ballon(new ObjectParams
            {

                Content = ContentManager,
                PositionX = (int)(50 * m_scalingFactorX),
                PositionY = (int)(30 * m_scalingFactorY),
                Sprite = sprite,

                Images = new string[] { "Content/Ballons/bl3" },
                IsRight = true,
                ObjectName = "GameBallon1",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Horizontal,
                ObjectId = 16,
                TextureRight = content.Load<Texture2D>("Content/Ballons/bl3"),
                ballon = Balloncolor.green,
                Speed = 0,
                BackUp = content
            }));

            

            // Runs only once both lists are complete, so every bird and balloon receives
            // Initialize exactly once with the level's width and height.
            foreach (var item in Birds)
            {
                item.Initialize(ContentManager, width, height);
            }
            foreach (var item in Ballons)
            {
                item.Initialize(ContentManager, width, height);
            }
            
            // Set after both loops, so the level reports Running only when all its objects are
            // initialized.
            m_status = GameStatus.Running;
        }


       
    }
}

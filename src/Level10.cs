/*
 * Level 10 places five birds and four nests, each nest made of a front Box and a BoxBack set
 * slightly above it. Two birds have Speed 1 and two-point paths; the other three have Speed 0 and
 * one point each. Dragging is enabled at once, with no intro overlay. Initialize fills the Boxx,
 * Birds and Boxback lists, initializes each object in them, and marks the level running last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;


namespace LoveBirds
{
    class Level10 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scaleX, float scaleY,int levelNumber)
        {
            base.Initialize(sprite, content, graphics, scaleX, scaleY, levelNumber);
            // Set right away, whereas Level1 waits for the OK tap on a first attempt.
            m_firstleveldrag = true;
            // Both the level's total and current bullet-bird counts start at 5.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            m_background = content.LoadTexture("Content/Images/TreeHouse2");
            // Single point, Speed 0; every design coordinate is multiplied by its scaling factor
            // and cast to int.
            m_Bird = new Bird(new ObjectParams { Content = ContentManager, Sprite = sprite, Image = image1S, IsRight = true, ObjectName = "GameBirds", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Blue, HitScore = 500, ObjectId = 1, Speed = 0, BackUp = content });
            m_Bird.Path.Add(new Point { X = (int)(590 * m_scalingFactorX), Y = (int)(170 * m_scalingFactorY) });
            // Speed 1 with two path points, from design (730, 350) to (700, 150); it uses image3
            // rather than an image set ending in S.
            m_Bird1 = new Bird(new ObjectParams { Content = ContentManager, Sprite = sprite, Image = image3, IsRight = true, ObjectName = "GameBirds", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Green, HitScore = 500, ObjectId = 2, Speed = 1, BackUp = content });
            m_Bird1.Path.Add(new Point { X = (int)(730 * m_scalingFactorX), Y = (int)(350 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point { X = (int)(700 * m_scalingFactorX), Y = (int)(150 * m_scalingFactorY) });
            // Same pattern as m_Bird1: Speed 1, image1, points (500, 300) then (530, 30).
            m_Bird2 = new Bird(new ObjectParams { Content = ContentManager, Sprite = sprite, Image = image1, IsRight = true, ObjectName = "GameBirds", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Yellow, HitScore = 500, ObjectId = 3, Speed = 1, BackUp = content });
            m_Bird2.Path.Add(new Point { X = (int)(500 * m_scalingFactorX), Y = (int)(300 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point { X = (int)(530 * m_scalingFactorX), Y = (int)(30 * m_scalingFactorY) });
            m_Bird3 = new Bird(new ObjectParams { Content = ContentManager, Sprite = sprite, Image = image3S, IsRight = true, ObjectName = "GameBirds", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Red, HitScore = 500, ObjectId = 4, Speed = 0, BackUp = content });
            m_Bird3.Path.Add(new Point { X = (int)(610 * m_scalingFactorX), Y = (int)(20 * m_scalingFactorY) });
            m_Bird4 = new Bird(new ObjectParams { Content = ContentManager, Sprite = sprite, Image = image2S, IsRight = true, ObjectName = "GameBirds", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Gold, HitScore = 500, ObjectId = 5, Speed = 0, BackUp = content });
            m_Bird4.Path.Add(new Point { X = (int)(430 * m_scalingFactorX), Y = (int)(310 * m_scalingFactorY) });
            // Front pieces go into Boxx with ObjectIds 12, 13, 14 and 16. Positions are truncated
            // by the int cast: at a factor of 1.5, a design Y of 7 gives 10.5, which becomes 10.
            m_boxD = new Box(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(600 * m_scalingFactorX), PositionY = (int)(230 * m_scalingFactorY), Images = new string[] { "Content/Box/nest3" }, IsRight = true, ObjectName = "GameBox", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 12, BackUp=content });
            m_box1D = new Box(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(420 * m_scalingFactorX), PositionY = (int)(380 * m_scalingFactorY), Images = new string[] { "Content/Box/nest3" }, IsRight = true, ObjectName = "GameBox", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 13, BackUp = content });
            m_box2D = new Box(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(695 * m_scalingFactorX), PositionY = (int)(7 * m_scalingFactorY), Images = new string[] { "Content/Box/Nstp2Down" }, IsRight = true, ObjectName = "GameBox", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 14, BackUp = content });
            m_box4D = new Box(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(700 * m_scalingFactorX), PositionY = (int)(388 * m_scalingFactorY), Images = new string[] { "Content/Box/Nstp2Down" }, IsRight = true, ObjectName = "GameBox", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 16, BackUp = content });
            // Back pieces pair with the front ones and are named "GameBoxe" with ObjectIds 17, 18,
            // 19 and 21; this one has m_boxD's X and sits 20 design units higher (210 against
            // 230).
            m_boxU = new BoxBack(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(600 * m_scalingFactorX), PositionY = (int)(210 * m_scalingFactorY), Images = new string[] { "Content/Box/Nest4" }, IsRight = true, ObjectName = "GameBoxe", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 17, BackUp = content });
            // Same offset as the first pair: X 420 for both, Y 360 against m_box1D's 380.
            m_box1U = new BoxBack(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(420 * m_scalingFactorX), PositionY = (int)(360 * m_scalingFactorY), Images = new string[] { "Content/Box/Nest4" }, IsRight = true, ObjectName = "GameBoxe", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 18, BackUp = content });
            // This pair's offset is different: 10 units left of and 5 above m_box2D. m_box4U sits
            // 5 left of and 8 above m_box4D.
            m_box2U = new BoxBack(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(685 * m_scalingFactorX), PositionY = (int)(2 * m_scalingFactorY), Images = new string[] { "Content/Box/Nstp2Up" }, IsRight = true, ObjectName = "GameBoxe", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 19, BackUp = content });
            m_box4U = new BoxBack(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(695 * m_scalingFactorX), PositionY = (int)(380 * m_scalingFactorY), Images = new string[] { "Content/Box/Nstp2Up" }, IsRight = true, ObjectName = "GameBoxe", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 21, BackUp = content });
           

            Boxx.Add(m_boxD);
            Boxx.Add(m_box1D);
            Boxx.Add(m_box2D);
            Boxx.Add(m_box4D);

            

            
            
            // The order in Birds is m_Bird, m_Bird4, m_Bird3, m_Bird2, m_Bird1, so a bird's list
            // index does not follow its field suffix, although its ObjectId does.
            Birds.Add(m_Bird);
            Birds.Add(m_Bird4);
            Birds.Add(m_Bird3);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird1);

            Boxback.Add(m_boxU);
            Boxback.Add(m_box1U);
            Boxback.Add(m_box2U);
            Boxback.Add(m_box4U);

            

            // Objects are given ContentManager here, not the content parameter, together with
            // scaleX and scaleY.
            foreach (Bird bird in Birds)
                bird.Initialize(ContentManager, scaleX, scaleY);


            foreach (Box box in Boxx)
                box.Initialize(ContentManager, scaleX, scaleY);


            foreach (BoxBack box in Boxback)
                box.Initialize(ContentManager, scaleX, scaleY);
            


            // The status is set only after all three lists are filled and initialized.
            m_status = GameStatus.Running;
        }

    }
}

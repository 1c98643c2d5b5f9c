/*
 * First level: five fixed birds of different types, each placed at one scaled point, plus five
 * bullet birds and an intro overlay shown on the first attempt. Initialize builds and initializes
 * the birds and then marks the level running. Update and Draw call the base level first and then
 * handle the overlay. On the first attempt the overlay's OK area must be tapped before
 * m_firstleveldrag is set. On later attempts dragging is enabled straight away.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace LoveBirds
{
    class Level1 : Level
    {
        /// <summary>
        /// Attempt number passed to the constructor; a value of 1 means the first try, which shows
        /// the overlay.
        /// </summary>
        int m_cnt;
      
        #region Variable Declaration

        private Texture2D m_aboutPage;
        /// <summary>
        /// OK button area on the overlay, in screen pixels.
        /// </summary>
        private Rectangle m_okRect;
        /// <summary>
        /// Set once the OK area is tapped and never cleared in this class.
        /// </summary>
        private bool m_aboutClosed;

        #endregion

        #region Constructor and Initialization

        public Level1(int attempt)
        {
            this.m_cnt = attempt;
        }
        public override void Initialize(SpriteBatch Sprite, ContentBackup Content, GraphicsDeviceManager Graphics, float Width, float Height, int levelNumber)
        {
            base.Initialize(Sprite, Content, Graphics, Width, Height, levelNumber);
            m_levelone = true;           
            // The level's total and current counts of bullet birds both start at 5.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            m_background = Content.LoadTexture("Content/Images/ForestTree");
            m_aboutPage = Content.LoadTexture("Content/Images/ex1");
            // Each bird has Speed 0 and a single-point path, its own BirdType, and an ObjectId
            // from 1 to 5; all share a HitScore of 500.
            m_Bird = new Bird(new ObjectParams { Content = ContentManager, Sprite = Sprite, Image = image1S, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, ObjectId =1, Birdtype = BirdType.Blue, HitScore = 500, Speed = 0, BackUp=Content});
           // Path points are design coordinates times the scaling factors: at m_scalingFactorX 1.5
           // the X of 660 becomes 990, and the int cast drops any fraction.
           m_Bird.Path.Add(new Point { X = (int)(660 * m_scalingFactorX), Y = (int)(110 * m_scalingFactorY) });
                                
           m_Bird1 = new Bird(new ObjectParams { Content = ContentManager, Sprite = Sprite, Image = imageS, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom,ObjectId =2, Birdtype = BirdType.Green, HitScore = 500, Speed = 0, BackUp = Content});
           m_Bird1.Path.Add(new Point { X = (int)(680 * m_scalingFactorX), Y = (int)(250 * m_scalingFactorY) });


           m_Bird2 = new Bird(new ObjectParams { Content = ContentManager, Sprite = Sprite, Image = image4S, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom,ObjectId = 3, Birdtype = BirdType.Yellow, HitScore = 500, Speed = 0, BackUp = Content });
           m_Bird2.Path.Add(new Point { X = (int)(610 * m_scalingFactorX), Y = (int)(35 * m_scalingFactorY) });

           m_Bird3 = new Bird(new ObjectParams { Content = ContentManager, Sprite = Sprite, Image = image3S, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom,ObjectId = 4, Birdtype = BirdType.Red, HitScore = 500, Speed = 0, BackUp = Content });
           m_Bird3.Path.Add(new Point { X = (int)(590 * m_scalingFactorX), Y = (int)(130 * m_scalingFactorY) });

           m_Bird4 = new Bird(new ObjectParams { Content = ContentManager, Sprite = Sprite, Image = image2S, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, ObjectId =5, Birdtype = BirdType.Gold, HitScore = 500, Speed = 0, BackUp = Content });
           m_Bird4.Path.Add(new Point { X = (int)(570 * m_scalingFactorX), Y = (int)(220 * m_scalingFactorY) });
          
              // Birds are added in field order, so a bird's index in Birds equals its ObjectId
              // minus 1.
              Birds.Add(m_Bird);
              Birds.Add(m_Bird1);
              Birds.Add(m_Bird2);
              Birds.Add(m_Bird3);
              Birds.Add(m_Bird4);
            // The OK area is 120 by 100 design units at (590, 330), scaled like the bird points.
            m_okRect = new Rectangle((int)(590*m_scalingFactorX), (int)(330*m_scalingFactorY),(int)(120 * m_scalingFactorX), (int)(100 * m_scalingFactorY));
            // The Width and Height given to this method are passed unchanged to each bird's
            // Initialize.
            foreach(Bird bird in Birds)
                bird.Initialize(Content, Width, Height);

            m_status = GameStatus.Running;
        }
        #endregion
        #region Methods
        /// <summary>
        /// to update the content before drw method
        /// </summary>
        /// <param name="gestures">object of type Gesturesample to detect the touch and movement in the screen</param>
        public override void Update(GestureSample gesture)
        {
            base.Update(gesture);
            Rectangle touchRect = new Rectangle((int)gesture.Position.X, (int)gesture.Position.Y, TapWidth, TapWidth);

            // Only the first attempt needs the OK tap, tested with a TapWidth square anchored at
            // the touch point.
            if (touchRect.Intersects(m_okRect) && m_cnt == 1)
            {
                m_aboutClosed = true;
                m_firstleveldrag = true;
            }
            else if (m_cnt>1)
            {
                m_firstleveldrag = true;
            }
        }
        /// <summary>
        /// to draw the contents
        /// </summary>
        /// <param name="spriteBatch">instance of sprite batch to draw the elements in the screen</param>
        public override void Draw(SpriteBatch spriteBatch)
        {
           // The base scene is drawn first so that the overlay, drawn after it, covers the scene.
           base.Draw(spriteBatch);
            if (!m_aboutClosed && m_cnt == 1)
            {
                // The overlay is anchored at the origin and stretched from its own size by the
                // scaling factors.
                spriteBatch.Draw(m_aboutPage, new Rectangle((int)(0 * m_scalingFactorX), (int)(0 * m_scalingFactorY), (int)(m_aboutPage.Width * m_scalingFactorX), (int)(m_aboutPage.Height * m_scalingFactorY)), Color.White);

            }
        }
        #endregion
    }
}

/*
 * Sets up one playable level: a mountain background, five birds that each follow a fixed waypoint
 * path at a different speed, and three boxes, all placed in coordinates scaled to the screen.
 * Initialize first runs the base level setup. It then builds each object with its parameters and
 * path and adds it to the shared Birds or Boxx list. Only after that does it initialize every
 * object and mark the level as running. The objects take the ContentManager and graphics device
 * held by the base class, along with the ContentBackup passed in.
 */
namespace LoveBirds
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input.Touch;

    /// <summary>
    /// Level9 overrides only Initialize; all other behaviour is inherited from Level.
    /// </summary>
    internal class Level9 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
        {
            // Must run first, because the lines below read m_scalingFactorX/Y, the image fields,
            // ContentManager, GraphicDeviceManager and the Birds and Boxx lists, none of which
            // this class assigns.
            base.Initialize(sprite, content, graphics, width, height, levelNumber);

            m_firstleveldrag = true;
            
            // The chained assignment sets both the starting and the current count to 5.
            this.CurrentBulletBirdsCount = this.BulletBirdsCount = 5;
            this.m_background = content.LoadTexture("Content/Images/Mount");

            // Blue bird, ObjectId 1, the slowest at speed 1. Each path point is a position on a
            // reference layout multiplied by the scaling factors and truncated to int, so with a
            // factor of 1.25 the point (670, 100) becomes (837, 125).
            this.m_Bird = new Bird(new ObjectParams { Content = this.ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds20", Image = this.imageL, ImageLeft = this.image, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Direction = Direction.Inclined, Birdtype = BirdType.Blue, HitScore = 500, ObjectId = 1, Speed = 1f, BackUp = content });
            // Seven waypoints in reference units: from (600, 440) out to (720, 300), up to (670,
            // 100), across to (600, 100) and back down through (500, 200) to (500, 300).
            this.m_Bird.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird.Path.Add(new Point { X = (int)(650 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird.Path.Add(new Point { X = (int)(720 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });
            this.m_Bird.Path.Add(new Point { X = (int)(670 * this.m_scalingFactorX), Y = (int)(100 * this.m_scalingFactorY) });
            this.m_Bird.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(100 * this.m_scalingFactorY) });
            this.m_Bird.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(200 * this.m_scalingFactorY) });
            this.m_Bird.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });

            // Green bird at speed 2. Its path matches the blue bird's except that the two top
            // waypoints sit at Y = 50 instead of 100, so it climbs higher.
            this.m_Bird1 = new Bird(new ObjectParams { Content = this.ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds20", Image = this.image3L, ImageLeft = this.image3, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Direction = Direction.Inclined, Birdtype = BirdType.Green, HitScore = 500, ObjectId = 2, Speed = 2f, BackUp = content });
            this.m_Bird1.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird1.Path.Add(new Point { X = (int)(650 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird1.Path.Add(new Point { X = (int)(720 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });
            this.m_Bird1.Path.Add(new Point { X = (int)(670 * this.m_scalingFactorX), Y = (int)(50 * this.m_scalingFactorY) });
            this.m_Bird1.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(50 * this.m_scalingFactorY) });
            this.m_Bird1.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(200 * this.m_scalingFactorY) });
            this.m_Bird1.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });

            // The remaining three birds differ from the green one only in images, colour, ObjectId
            // and speed (4, 5 and 6), so they trace the same seven-point route faster.
            this.m_Bird2 = new Bird(new ObjectParams { Content = this.ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds20", Image = this.image1L, ImageLeft = this.image1, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Direction = Direction.Inclined, Birdtype = BirdType.Yellow, HitScore = 500, ObjectId = 3, Speed = 4f, BackUp = content });
            this.m_Bird2.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird2.Path.Add(new Point { X = (int)(650 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird2.Path.Add(new Point { X = (int)(720 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });
            this.m_Bird2.Path.Add(new Point { X = (int)(670 * this.m_scalingFactorX), Y = (int)(50 * this.m_scalingFactorY) });
            this.m_Bird2.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(50 * this.m_scalingFactorY) });
            this.m_Bird2.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(200 * this.m_scalingFactorY) });
            this.m_Bird2.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });

            this.m_Bird3 = new Bird(new ObjectParams { Content = this.ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds20", Image = this.image4L, ImageLeft = this.image4, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Direction = Direction.Inclined, Birdtype = BirdType.Red, HitScore = 500, ObjectId = 4, Speed = 5f, BackUp = content });
            this.m_Bird3.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird3.Path.Add(new Point { X = (int)(650 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird3.Path.Add(new Point { X = (int)(720 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });
            this.m_Bird3.Path.Add(new Point { X = (int)(670 * this.m_scalingFactorX), Y = (int)(50 * this.m_scalingFactorY) });
            this.m_Bird3.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(50 * this.m_scalingFactorY) });
            this.m_Bird3.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(200 * this.m_scalingFactorY) });
            this.m_Bird3.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });

            this.m_Bird4 = new Bird(new ObjectParams { Content = this.ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds20", Image = this.image2L, ImageLeft = this.image2, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Direction = Direction.Inclined, Birdtype = BirdType.Gold, HitScore = 500, ObjectId = 5, Speed = 6f, BackUp = content });
            this.m_Bird4.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird4.Path.Add(new Point { X = (int)(650 * this.m_scalingFactorX), Y = (int)(440 * this.m_scalingFactorY) });
            this.m_Bird4.Path.Add(new Point { X = (int)(720 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });
            this.m_Bird4.Path.Add(new Point { X = (int)(670 * this.m_scalingFactorX), Y = (int)(50 * this.m_scalingFactorY) });
            this.m_Bird4.Path.Add(new Point { X = (int)(600 * this.m_scalingFactorX), Y = (int)(50 * this.m_scalingFactorY) });
            this.m_Bird4.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(200 * this.m_scalingFactorY) });
            this.m_Bird4.Path.Add(new Point { X = (int)(500 * this.m_scalingFactorX), Y = (int)(300 * this.m_scalingFactorY) });

            // Birds enter the list in ObjectId order 1, 5, 4, 3, 2 rather than creation order, and
            // the Initialize loop below visits them in that order.
            Birds.Add(this.m_Bird);
            Birds.Add(this.m_Bird4);
            Birds.Add(this.m_Bird3);
            Birds.Add(this.m_Bird2);
            Birds.Add(this.m_Bird1);

            // Three boxes at the scaled reference positions (350, 430), (400, 30) and (500, 240),
            // each with a single image path and ObjectIds 17 to 19.
            this.Boxx.Add(new Box(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(350 * m_scalingFactorX), PositionY = (int)(430 * m_scalingFactorY),Images = new string[] { "Content/Box/da" }, IsRight = true, ObjectName = "GameHill", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, ObjectId = 17, BackUp = content }));
            this.Boxx.Add(new Box(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(400 * m_scalingFactorX), PositionY = (int)(30 * m_scalingFactorY), Images = new string[] { "Content/Box/da" }, IsRight = true, ObjectName = "GameHill", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, ObjectId = 18, BackUp = content }));
            this.Boxx.Add(new Box(new ObjectParams { Content = ContentManager, Sprite = sprite, PositionX = (int)(500 * m_scalingFactorX), PositionY = (int)(240 * m_scalingFactorY), Images = new string[] { "Content/Box/da" }, IsRight = true, ObjectName = "GameHill", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, ObjectId = 19, BackUp = content }));

            // Objects are initialized only once every bird and box is in its list, and each
            // receives the width and height passed to this method.
            foreach (var bird in Birds) { bird.Initialize(ContentManager, width, height); }
            foreach (var boxx in Boxx) { boxx.Initialize(ContentManager, width, height); }
            
            // Set last, so the level reports Running only after all objects are built and
            // initialized.
            this.m_status = GameStatus.Running;
        }
    }
}

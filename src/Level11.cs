/*
 * Builds a level on the Pond background with five birds on multi-point paths and four stationary
 * frogs, by overriding Level.Initialize. The override runs the base setup first and then sets the
 * flags and bird counts. It then creates each bird from an ObjectParams block, appends that bird's
 * scaled path points, and fills the Birds and Frogs lists. Finally it calls Initialize on every
 * object in both lists, and only then sets m_status to Running. Every coordinate is written for an
 * unscaled layout, multiplied by m_scalingFactorX or m_scalingFactorY, and truncated to int, so
 * the scaling factors must hold their final values before any point is built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LoveBirds
{
    /// <summary>
    /// A Level whose only override is Initialize, so everything specific to this level is the
    /// object layout created there.
    /// </summary>
    class Level11 : Level
    {
        /// <summary>
        /// Forwards all of its arguments unchanged to the base method. Width and height are also
        /// passed to each bird's and frog's own Initialize at the end, so every object sees the
        /// same dimensions as the level.
        /// </summary>
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
        {
            // Runs before anything else, so the base setup is done before ContentManager,
            // GraphicDeviceManager, the image fields and the scaling factors are read below.
            base.Initialize(sprite, content, graphics, width, height,levelNumber);
            m_firstleveldrag = true;
            // Chained assignment stores 5 in BulletBirdsCount and the same value in
            // CurrentBulletBirdsCount, so both start equal.
            CurrentBulletBirdsCount = BulletBirdsCount = 5;
            m_background = content.LoadTexture("Content/Images/Pond");

            // Blue bird, ObjectId 1, Speed 1. All five birds here use Direction.Custom, a
            // left-facing image, IsRight true, ObjectName GameBirds20 and a HitScore of 500. They
            // differ only in images, bird type, id, speed and path.
            m_Bird = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                IsRight= true,
                ObjectName = "GameBirds20",
                Image = image,
                ImageLeft = imageL,
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                Birdtype=BirdType.Blue,
                HitScore=500,
                ObjectId=1,
                Speed=1,
                BackUp = content

            });
            // Path points are appended in order, so this one is index 0. Each coordinate is scaled
            // and then cast, and the cast truncates toward zero. With m_scalingFactorX = 1.5 the X
            // of 700 becomes 1050, and with m_scalingFactorY = 1.5 the Y of 5 becomes 7.5 and is
            // stored as 7.
            m_Bird.Path.Add(new Point() { X = (int)(700 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point() { X = (int)(450 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point() { X = (int)(320 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird.Path.Add(new Point() { X = (int)(740 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY) });


            // Green bird, ObjectId 2, Speed 2; its five path points are identical to the blue
            // bird's.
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
                Birdtype=BirdType.Green,
                HitScore=500,
                ObjectId=2,
                Speed=2,
                BackUp = content
            });
            m_Bird1.Path.Add(new Point() { X = (int)(700 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point() { X = (int)(450 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point() { X = (int)(320 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point() { X = (int)(550* m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird1.Path.Add(new Point() { X = (int)(740 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY) });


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
                Birdtype=BirdType.Yellow,
                HitScore=500,
                ObjectId=3,
                Speed=4,
                BackUp = content
            });
            // The yellow bird shares its first point and last two points with the others, but its
            // second and third points are X 630 and X 450 instead of 450 and 320.
            m_Bird2.Path.Add(new Point() { X = (int)(700 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point() { X = (int)(450 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird2.Path.Add(new Point() { X = (int)(740 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY) });

            // Red bird, ObjectId 4, Speed 3, with the same five path points as the yellow bird.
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
                Birdtype=BirdType.Red,
                HitScore=500,
                ObjectId=4,
                Speed=3,
                BackUp = content
            });
            m_Bird3.Path.Add(new Point() { X = (int)(700 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point() { X = (int)(450 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird3.Path.Add(new Point() { X = (int)(740 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY) });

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
                Birdtype=BirdType.Gold,
                HitScore=500,
                ObjectId=5,
                Speed=2,
                BackUp = content
            });
            // The gold bird's second and third points, X 500 and X 430, fall between the two other
            // path variants; its remaining points match theirs.
            m_Bird4.Path.Add(new Point() { X = (int)(700 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point() { X = (int)(500 * m_scalingFactorX), Y = (int)(5 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point() { X = (int)(430 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY) });
            m_Bird4.Path.Add(new Point() { X = (int)(740 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY) });

            // Birds are added in ObjectId order 1, 5, 4, 3, 2 rather than creation order, so any
            // code that walks Birds sees them in this sequence.
            Birds.Add(m_Bird);
            Birds.Add(m_Bird4);
            Birds.Add(m_Bird3);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird1);

           
            // Four stationary frogs, each with Speed 0, the shared imagef texture and
            // Direction.Vertical. They take ObjectIds 12 to 15, separate from the bird ids 1 to 5,
            // and differ only in their scaled position.
            Frogs.Add(new Frog(new ObjectParams
            {
               Content = ContentManager,
                PositionX =(int)(590*m_scalingFactorX),
                PositionY = (int)(250*m_scalingFactorY) ,
                Sprite = sprite,
                Image= imagef,
                IsRight= true,
                ObjectName = "Gamefrog",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId=12,
                Speed=0,
                BackUp = content
            }));
            Frogs.Add(new Frog(new ObjectParams
            {
               Content = ContentManager,
                PositionX =(int)(740*m_scalingFactorX),
                PositionY = (int)(400*m_scalingFactorY) ,
                Sprite = sprite,
                Image= imagef,
                IsRight= true,
                ObjectName = "Gamefrog",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId=13,
                Speed=0,
                BackUp = content
            }));

            // This frog sits at 450 by 420, the same scaled point as the third path point of the
            // yellow and red birds.
            Frogs.Add(new Frog(new ObjectParams
            {
               Content = ContentManager,
                PositionX =(int)(450*m_scalingFactorX),
                PositionY = (int)(420*m_scalingFactorY) ,
                Sprite = sprite,
                Image= imagef,
                IsRight= true,
                ObjectName = "Gamefrog",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId=14,
                Speed=0,
                BackUp = content
            }));

            Frogs.Add(new Frog(new ObjectParams
            {
               Content = ContentManager,
                PositionX =(int)(350*m_scalingFactorX),
                PositionY = (int)(250*m_scalingFactorY) ,
                Sprite = sprite,
                Image= imagef,
                IsRight= true,
                ObjectName = "Gamefrog",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Vertical,
                ObjectId=15,
                Speed=0,
                BackUp = content
            }));

            // Runs only after every bird and frog has been added, so each object in the lists is
            // initialized exactly once with the level's width and height.
            foreach (var item in Birds)
            {
                item.Initialize(ContentManager, width, height);
            }
            foreach (var item in Frogs)
            {
                item.Initialize(ContentManager, width, height);
            }
            
            // Set only after both loops finish, so Running is never set while an object in the
            // lists is still uninitialized.
            m_status = GameStatus.Running;
        }


       
    }
}

/*
 * Builds level 8 on the Dark1 background. It creates five birds, each crossing from x = 720 or 750
 * to x = -100, and four BoxBack objects using the bat image with their own speeds. It then calls
 * Initialize on every bird and BoxBack and sets a Running status. All coordinates are reference
 * values scaled by m_scalingFactorX or m_scalingFactorY and truncated to int. The birds use
 * Direction.Vertical and speeds from 2 to 7, and several pairs share identical routes, differing
 * only in speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace LoveBirds
{
  class Level8:Level
  {
    public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
    {


      base.Initialize(sprite, content, graphics, width, height, levelNumber);
      m_firstleveldrag = true;
      BulletBirdsCount = 5;
      CurrentBulletBirdsCount = 5;
      m_background = content.LoadTexture("Content/Images/Dark1");
      #region birds initialization
      // The second point's x of -100 stays negative after scaling; for example, -100 × 1.5 = -150.
      // Every bird route here ends left of x = 0.
      m_Bird = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image, IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Vertical, Birdtype = BirdType.Blue, HitScore = 500, ObjectId = 01, Speed = 2f, BackUp = content });
      m_Bird.Path.Add(new Point() { X = (int)(720f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(-100f * m_scalingFactorX), Y = (int)(70f * m_scalingFactorY) });

      // Green and Red share the route (750, 165) to (-100, 10) at speeds 5 and 6. Yellow and Gold
      // share (720, 20) to (-100, 75) at speeds 7 and 5.
      m_Bird1 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image3, IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Vertical, Birdtype = BirdType.Green, HitScore = 500, ObjectId = 02, Speed = 5f, BackUp = content });
      m_Bird1.Path.Add(new Point() { X = (int)(750f * m_scalingFactorX), Y = (int)(165f * m_scalingFactorY) });
      m_Bird1.Path.Add(new Point() { X = (int)(-100f * m_scalingFactorX), Y = (int)(10f * m_scalingFactorY) });

      m_Bird2 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image1, IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Vertical, Birdtype = BirdType.Yellow, HitScore = 500, ObjectId = 03, Speed = 7f, BackUp = content });
      m_Bird2.Path.Add(new Point() { X = (int)(720f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(-100f * m_scalingFactorX), Y = (int)(75f * m_scalingFactorY) });

      m_Bird3 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image4, IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Vertical, Birdtype = BirdType.Red, HitScore = 500, ObjectId = 4, Speed = 6f, BackUp = content });
      m_Bird3.Path.Add(new Point() { X = (int)(750f * m_scalingFactorX), Y = (int)(165f * m_scalingFactorY) });
      m_Bird3.Path.Add(new Point() { X = (int)(-100f * m_scalingFactorX), Y = (int)(10f * m_scalingFactorY) });

      m_Bird4 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image2, IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Vertical, Birdtype = BirdType.Gold, HitScore = 500, ObjectId = 05, Speed = 5f, BackUp = content });
      m_Bird4.Path.Add(new Point() { X = (int)(720f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(-100f * m_scalingFactorX), Y = (int)(75f * m_scalingFactorY) });
      #endregion

      #region boxinitialization

      // All four BoxBack objects share the Bat image and Direction.Horizontal but have distinct
      // speeds: 3, 5, 6 and 7. Each also gets TextureRight loaded from the same path as Images.
      // Two start at y = 0 and two at y = 100.
      Boxback.Add(new BoxBack(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        PositionX = (int)(60f * m_scalingFactorX),
        PositionY = (int)(0f * m_scalingFactorY),

        Images = new string[] { "Content/Ballons/Bat" },
        IsRight = true,
        ObjectName = "GameBoxe",
        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        Direction = Direction.Horizontal,
        ObjectId = 8,
        TextureRight = content.LoadTexture("Content/Ballons/Bat"),
        Speed = 3f,
        BackUp = content
      }));

      // 00f is simply zero, so this PositionY is 0 under any scaling factor.
      Boxback.Add(new BoxBack(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        PositionX = (int)(650f * m_scalingFactorX),
        PositionY = (int)(00f * m_scalingFactorY),
        Images = new string[] { "Content/Ballons/Bat" },
        IsRight = true,
        ObjectName = "GameBoxe",

        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        Direction = Direction.Horizontal,
        ObjectId = 11,
        TextureRight = content.LoadTexture("Content/Ballons/Bat"),
        Speed = 5f,
        BackUp = content
      }));


      // x = 780 is the largest reference x in this level. In list order, the Boxback ObjectIds run
      // 8, 11, 9, 10.
      Boxback.Add(new BoxBack(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        PositionX = (int)(780f * m_scalingFactorX),
        PositionY = (int)(100f * m_scalingFactorY),
        Images = new string[] { "Content/Ballons/Bat" },
        IsRight = true,
        ObjectName = "GameBoxe",

        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        Direction = Direction.Horizontal,
        ObjectId = 9,
        TextureRight = content.LoadTexture("Content/Ballons/Bat"),
        Speed = 6f,
        BackUp = content
      }));


      Boxback.Add(new BoxBack(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        PositionX = (int)(650f * m_scalingFactorX),
        PositionY = (int)(100f * m_scalingFactorY),
        Images = new string[] { "Content/Ballons/Bat" },
        IsRight = true,
        ObjectName = "GameBoxe",
        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        Direction = Direction.Horizontal,
        ObjectId = 10,
        TextureRight = content.LoadTexture("Content/Ballons/Bat"),
        Speed = 7f,
        BackUp = content
      }));


      #endregion
      #region addbirds

      // Birds receives Blue, Gold, Red, Yellow, Green, the same order as in Level5 and Level6.
      Birds.Add(m_Bird);//BirdType.Blue
      Birds.Add(m_Bird4);
      Birds.Add(m_Bird3);
      Birds.Add(m_Bird2);
      Birds.Add(m_Bird1);

      #endregion
      foreach (var item in Birds)
      {

        item.Initialize(content, width, height);
      }

      // BoxBack objects are initialized after every bird; Boxx is left untouched in this level.
      foreach (var item in Boxback)
      {
        item.Initialize(ContentManager, width, height);

      }
      // This is set only once both initialization loops have finished.
      m_status = GameStatus.Running;
    }


  }
}

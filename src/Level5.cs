/*
 * Builds level 5. It runs the shared base setup, loads a tree-house background, creates five birds
 * with waypoint routes, two Box objects and two BoxBack objects, initializes every object and
 * marks the level running. Every coordinate is a reference value multiplied by m_scalingFactorX or
 * m_scalingFactorY and then cast to int. The birds are first held in the m_Bird fields and then
 * added to Birds, and the initialization loop walks Birds in that list order. The steps must stay
 * in sequence: base setup, object creation, per-object Initialize, then the status.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace LoveBirds
{
  class Level5:Level
  {
    /// <summary>
    /// Nothing here clears Birds, Boxx or Boxback before adding to them, so anything they hold when
    /// the base call returns stays ahead of this level's objects. The width and height passed in go
    /// unchanged to every object's Initialize.
    /// </summary>
    public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
    {


      // This call comes before any inherited member is read. m_scalingFactorX, m_scalingFactorY,
      // ContentManager, GraphicDeviceManager and the image fields used below are read after it and
      // are not assigned in this method.
      base.Initialize(sprite, content, graphics, width, height, levelNumber);
      m_firstleveldrag = true;
      // Both counters start at 5, the same as the number of birds added to Birds below.
      BulletBirdsCount = 5;
      CurrentBulletBirdsCount = 5;
      m_background = content.LoadTexture("Content/Images/TreeHouse4");
      #region birds initialization
      // The Path points added after construction are reference coordinates. For example, with
      // m_scalingFactorX = 1.5 and m_scalingFactorY = 1.2, the first point (500, 300) becomes
      // (750, 360). The (int) cast truncates, so any fraction is dropped rather than rounded.
      m_Bird = new Bird(new ObjectParams()
            {
              Content = ContentManager,
              Sprite = sprite,
              Image = image,
              IsRight = true,
              ObjectName = "GameBirds20",

              ImageLeft = imageL,
              IsObjectActive = true,
              GraphicsDevice = GraphicDeviceManager,
              Direction = Direction.Inclined,
              Birdtype = BirdType.Blue,
              HitScore = 500,
              ObjectId = 01,
              Speed = 3f,
              BackUp = content
            });
      // This bird gets eight points with x from 500 to 800 and y from 20 to 300. The route visits
      // (800, 20) and (800, 290) twice each, going out and back along x = 800.
      m_Bird.Path.Add(new Point() { X = (int)(500f * m_scalingFactorX), Y = (int)(300f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(600f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(600f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(700f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });

      // The green bird also moves at 3f. Its seven points start at (740, 20) and span x from 450
      // to 800.
      m_Bird1 = new Bird(new ObjectParams()
            {
              Content = ContentManager,
              Sprite = sprite,
              Image = image3,
              IsRight = true,
              ObjectName = "GameBirds20",

              ImageLeft = image3L,
              IsObjectActive = true,
              GraphicsDevice = GraphicDeviceManager,
              Direction = Direction.Inclined,
              Birdtype = BirdType.Green,
              HitScore = 500,
              ObjectId = 2,
              Speed = 3f,
              BackUp = content
            });
      m_Bird1.Path.Add(new Point() { X = (int)(740f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird1.Path.Add(new Point() { X = (int)(500f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird1.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird1.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird1.Path.Add(new Point() { X = (int)(450f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird1.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird1.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      // The yellow bird has eight points starting at (400, 290). Like the others, its route keeps
      // returning to x = 800 at y = 290 or y = 20.
      m_Bird2 = new Bird(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        Image = image1,
        IsRight = true,
        ObjectName = "GameBirds20",
        ImageLeft = image1L,
        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        Direction = Direction.Inclined,
        Birdtype = BirdType.Yellow,
        HitScore = 500,
        ObjectId = 3,
        Speed = 3f,
        BackUp = content
      });
      m_Bird2.Path.Add(new Point() { X = (int)(400f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(740f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(400f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(500f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });

      // The red bird moves at 1f, a third of the 3f given to the first three birds. It has the
      // shortest route here: six points starting at (740, 290) that stay between x = 600 and x =
      // 800.
      m_Bird3 = new Bird(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        Image = image4,
        IsRight = true,
        ObjectName = "GameBirds20",
        ImageLeft = image4L,
        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        Direction = Direction.Inclined,
        Birdtype = BirdType.Red,
        HitScore = 500,
        ObjectId = 4,
        Speed = 1f,
        BackUp = content
      });
      m_Bird3.Path.Add(new Point() { X = (int)(740f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird3.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird3.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird3.Path.Add(new Point() { X = (int)(600f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird3.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird3.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });




      // The gold bird also moves at 1f. Its eight points match the first bird's route except the
      // start, which has x = 450 instead of 500.
      m_Bird4 = new Bird(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        Image = image2,
        IsRight = true,
        ObjectName = "GameBirds20",
        ImageLeft = image2L,
        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        Direction = Direction.Inclined,
        Birdtype = BirdType.Gold,
        HitScore = 500,
        ObjectId = 5,
        Speed = 1f,
        BackUp = content
      });
      m_Bird4.Path.Add(new Point() { X = (int)(450f * m_scalingFactorX), Y = (int)(300f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(600f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(600f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(290f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(800f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(700f * m_scalingFactorX), Y = (int)(20f * m_scalingFactorY) });

      #endregion
      #region boxinitialization

      // Both Box objects use the House2 image at x = 710 and differ only in y: 255 here and -10
      // below.
      Boxx.Add(new Box(new ObjectParams()
            {
              Content = ContentManager,

              Sprite = sprite,
              PositionX = (int)(710f * m_scalingFactorX),
              PositionY = (int)(255f * m_scalingFactorY),
              Images = new string[] { "Content/Box/House2" },
              IsRight = true,
              ObjectName = "GameBox",

              IsObjectActive = true,
              GraphicsDevice = GraphicDeviceManager,
              Direction = Direction.Horizontal,
              ObjectId = 12,
              BackUp = content
            }));


      // -10 scales to a negative PositionY. The cast truncates toward zero, so -10 × 1.25 = -12.5
      // becomes -12, not -13.
      Boxx.Add(new Box(new ObjectParams()
            {
              Content = ContentManager,
              Sprite = sprite,
              PositionX = (int)(710f * m_scalingFactorX),
              PositionY = (int)(-10f * m_scalingFactorY),
              Images = new string[] { "Content/Box/House2" },
              IsRight = true,
              ObjectName = "GameBox",
              IsObjectActive = true,
              GraphicsDevice = GraphicDeviceManager,
              Direction = Direction.Horizontal,
              ObjectId = 13,
              BackUp = content
            }));

      #endregion
      #region addbirds

      // Birds receives the fields in the order Blue, Gold, Red, Yellow, Green, not in creation
      // order. Loops over Birds, including the one below, visit them in this order.
      Birds.Add(m_Bird);

      Birds.Add(m_Bird4);

      Birds.Add(m_Bird3);
      Birds.Add(m_Bird2);
      Birds.Add(m_Bird1);
      #endregion
      #region box
      // Each BoxBack sits 42 reference units left of its Box and 7 lower in y: (668, 248) against
      // (710, 255), and (668, -17) against (710, -10). It uses the House image where the Box uses
      // House2.
      Boxback.Add(
     new BoxBack(new ObjectParams()
     {
       Content = ContentManager,
       Sprite = sprite,
       PositionX = (int)(668f * m_scalingFactorX),
       PositionY = (int)(248f * m_scalingFactorY),
       Images = new string[] { "Content/Box/House" },
       IsRight = true,
       ObjectName = "GameBoxe",

       IsObjectActive = true,
       GraphicsDevice = GraphicDeviceManager,
       Direction = Direction.Horizontal,
       ObjectId = 15,
       BackUp = content
     }));


      Boxback.Add(
     new BoxBack(new ObjectParams()
     {
       Content = ContentManager,

       Sprite = sprite,
       PositionX = (int)(668f * m_scalingFactorX),
       PositionY = (int)(-17f * m_scalingFactorY),
       Images = new string[] { "Content/Box/House" },
       IsRight = true,
       ObjectName = "GameBoxe",

       IsObjectActive = true,
       GraphicsDevice = GraphicDeviceManager,
       Direction = Direction.Horizontal,
       ObjectId = 16,
       BackUp = content
     }));


      #endregion
      // Initialization runs only after all three lists are filled: birds first, then Boxx, then
      // Boxback. Each object gets the same ContentManager and the width and height this method
      // received.
      foreach (var item in Birds)
      {

        item.Initialize(ContentManager, width, height);
      }

      foreach (var item in Boxx)
      {
        item.Initialize(ContentManager, width, height);
      }

      foreach (var item in Boxback)
      {
        item.Initialize(ContentManager, width, height);

      }
      // This is set last, after Initialize has been called on every object, so m_status becomes
      // Running only once the level's contents exist.
      m_status = GameStatus.Running;
    }


  }
}

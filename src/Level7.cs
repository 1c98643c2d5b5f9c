/*
 * Builds level 7 on the volcano background. It creates five birds with a single waypoint each and
 * three BoxBack objects using the Frogs/Buffalo images, then calls Initialize on every bird and
 * BoxBack and sets a Running status. Unlike the other levels here, the birds get no Speed in their
 * ObjectParams and use the S-suffixed image fields. Each BoxBack gets an Images path and also a
 * TextureRight loaded from that same path while its ObjectParams is built. So those textures are
 * loaded before the object's own Initialize runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace LoveBirds
{
  class Level7:Level
  {
    public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
    {


      base.Initialize(sprite, content, graphics, width, height, levelNumber);
      m_firstleveldrag = true;
      BulletBirdsCount = 5;
      CurrentBulletBirdsCount = 5;
      m_background = content.LoadTexture("Content/Images/Valcano");
      #region birds initialization
      // Each bird has one Path point. With m_scalingFactorX = 1.5, the x of 665 gives 997.5, which
      // the cast truncates to 997.
      m_Bird = new Bird(new ObjectParams(){Content = ContentManager,Sprite = sprite,Image = image1S,IsRight = true,ObjectName = "GameBirds1",IsObjectActive = true,GraphicsDevice = GraphicDeviceManager,Direction = Direction.Custom,Birdtype = BirdType.Blue,HitScore = 500,ObjectId = 01,BackUp = content});
      m_Bird.Path.Add(new Point() { X = (int)(665f * m_scalingFactorX), Y = (int)(260f * m_scalingFactorY) });
     

      m_Bird1 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, Image = imageS, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Green, HitScore = 500, ObjectId = 02, BackUp = content });
      m_Bird1.Path.Add(new Point() { X = (int)(600f * m_scalingFactorX), Y = (int)(300f * m_scalingFactorY) });
     

      m_Bird2 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, Image = image4S, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Yellow, HitScore = 500, ObjectId = 03, BackUp = content });
      m_Bird2.Path.Add(new Point() { X = (int)(650f * m_scalingFactorX), Y = (int)(210f * m_scalingFactorY) });
    

      m_Bird3 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, Image = image3S, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Red, HitScore = 500, ObjectId = 04, BackUp = content });
      m_Bird3.Path.Add(new Point() { X = (int)(510f * m_scalingFactorX), Y = (int)(310f * m_scalingFactorY) });
     

      m_Bird4 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, Image = image2S, IsRight = true, ObjectName = "GameBirds1", IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Gold, HitScore = 500, ObjectId = 05, BackUp = content });
      m_Bird4.Path.Add(new Point() { X = (int)(630f * m_scalingFactorX), Y = (int)(150f * m_scalingFactorY)});

      #endregion



      #region boxinitialization

      // This BoxBack is added before any bird reaches Birds and before the other two buffalo, so
      // Boxback ends up ordered by ObjectId 14, 12, 13. No Direction is set for any of the buffalo
      // objects, so each keeps whatever ObjectParams holds by default.
      Boxback.Add(new BoxBack(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        PositionX = (int)(680f * m_scalingFactorX),
        PositionY = (int)(150f * m_scalingFactorY),
        Images = new string[] { "Content/Frogs/Buffalo1" },
        IsRight = true,
        ObjectName = "GameBuf",
        TextureRight = content.LoadTexture("Content/Frogs/Buffalo1"),
        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        ObjectId = 14,
        BackUp = content
      }));

      #endregion

      #region addbirds

      // Unlike the other levels in this document, Birds is filled in creation order, as the
      // trailing colour notes show.
      Birds.Add(m_Bird);//BirdType.Blue
      Birds.Add(m_Bird1);//BirdType.Green
      Birds.Add(m_Bird2);//Yellow
      Birds.Add(m_Bird3);//Red
      Birds.Add(m_Bird4);//Gold

      #endregion


      #region buffalo
      // Buffalo2 is placed lowest, at reference y = 370 and x = 480. Buffalo1 and Buffalo3 share x
      // = 680, at y 150 and 300.
      Boxback.Add(new BoxBack(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        PositionX = (int)(480f * m_scalingFactorX),
        PositionY = (int)(370f * m_scalingFactorY),
        Images = new string[] { "Content/Frogs/Buffalo2" },
        IsRight = true,
        ObjectName = "GameBuf",
        TextureRight = content.LoadTexture("Content/Frogs/Buffalo2"),
        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        ObjectId = 12,
        BackUp = content
      }));

      Boxback.Add(new BoxBack(new ObjectParams()
      {
        Content = ContentManager,
        Sprite = sprite,
        PositionX = (int)(680f * m_scalingFactorX),
        PositionY = (int)(300f * m_scalingFactorY),
        Images = new string[] { "Content/Frogs/Buffalo3" },
        IsRight = true,
        ObjectName = "GameBuf",
        TextureRight = content.LoadTexture("Content/Frogs/Buffalo3"),
        IsObjectActive = true,
        GraphicsDevice = GraphicDeviceManager,
        ObjectId = 13,
        BackUp = content
      }));
      #endregion
     
      // Both loops run only after every bird and BoxBack exists; Boxx is neither filled nor
      // initialized in this level.
      foreach (var item in Birds)
      {

        item.Initialize(ContentManager, width, height);
      }
      foreach (var item in Boxback)
      {
        item.Initialize(ContentManager, width, height);

      }
      // This is set after every bird and BoxBack has had Initialize called.
      m_status = GameStatus.Running;
    }


  }
}

/*
 * Builds level 6 on the Space background in the same sequence as Level5: base setup, five birds
 * with waypoints, the Birds list, per-bird Initialize, then Running status. Unlike the other
 * levels in this document, it adds no Box or BoxBack objects and loops over Birds alone, and it
 * sets spaceLevel to true. Each bird uses Direction.Custom and a two-point route in reference
 * coordinates scaled by m_scalingFactorX and m_scalingFactorY.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace LoveBirds
{
  class Level6:Level
  {
    public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
    {


      base.Initialize(sprite, content, graphics, width, height, levelNumber);
      m_firstleveldrag = true;
      // This is the one level in this document that assigns spaceLevel. It is set before any bird
      // is created.
      spaceLevel = true;
      BulletBirdsCount = 5;
      CurrentBulletBirdsCount = 5;
      m_background = content.LoadTexture("Content/Images/Space");
      #region birds initialization
      // The routes run mostly upward, as here from (550, 400) to (500, 50). With m_scalingFactorY
      // = 1.2, those y values become 480 and 60.
      m_Bird = new Bird(new ObjectParams() { Content = ContentManager,Sprite = sprite,IsRight = true,ObjectName = "GameBirds",Image =image,IsObjectActive = true,GraphicsDevice = GraphicDeviceManager,Direction = Direction.Custom,Birdtype = BirdType.Blue,HitScore = 500,ObjectId = 23,Speed = 4f,BackUp = content});
      m_Bird.Path.Add(new Point() { X = (int)(550f * m_scalingFactorX), Y = (int)(400f * m_scalingFactorY) });
      m_Bird.Path.Add(new Point() { X = (int)(500f * m_scalingFactorX), Y = (int)(50f * m_scalingFactorY) });

      m_Bird1 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image3,  IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Green, HitScore = 500, ObjectId = 22, Speed = 2f, BackUp = content });
      m_Bird1.Path.Add(new Point() { X = (int)(550f * m_scalingFactorX), Y = (int)(400f * m_scalingFactorY) });
      m_Bird1.Path.Add(new Point() { X = (int)(600f * m_scalingFactorX), Y = (int)(50f * m_scalingFactorY) });
      
      m_Bird2 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image1, IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Yellow, HitScore = 500, ObjectId = 21, Speed = 3f, BackUp = content });
      m_Bird2.Path.Add(new Point() { X = (int)(500f * m_scalingFactorX), Y = (int)(300f * m_scalingFactorY) });
      m_Bird2.Path.Add(new Point() { X = (int)(500f * m_scalingFactorX), Y = (int)(50f * m_scalingFactorY) });
     

      // The red bird's end point has y = 0, which stays 0 under any scaling factor, so its route
      // ends exactly at pixel row 0.
      m_Bird3 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image4, IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Red, HitScore = 500, ObjectId = 20, Speed = 2f, BackUp = content });
      m_Bird3.Path.Add(new Point() { X = (int)(580f * m_scalingFactorX), Y = (int)(300f * m_scalingFactorY) });
      m_Bird3.Path.Add(new Point() { X = (int)(580f * m_scalingFactorX), Y = (int)(0f * m_scalingFactorY) });

     

      // ObjectId counts down from 23 to 19 in creation order in this level.
      m_Bird4 = new Bird(new ObjectParams() { Content = ContentManager, Sprite = sprite, IsRight = true, ObjectName = "GameBirds", Image = image2, IsObjectActive = true, GraphicsDevice = GraphicDeviceManager, Direction = Direction.Custom, Birdtype = BirdType.Gold, HitScore = 500, ObjectId = 19, Speed = 3f, BackUp = content });
      m_Bird4.Path.Add(new Point() { X = (int)(740f * m_scalingFactorX), Y = (int)(400f * m_scalingFactorY) });
      m_Bird4.Path.Add(new Point() { X = (int)(740f * m_scalingFactorX), Y = (int)(100f * m_scalingFactorY) });
      
      #endregion
     

      #region addbirds

      // Birds holds Blue, Gold, Red, Yellow, Green in that order, the same order Level5 uses.
      Birds.Add(m_Bird);

      Birds.Add(m_Bird4);

      Birds.Add(m_Bird3);
      Birds.Add(m_Bird2);
      Birds.Add(m_Bird1);
     
     

      #endregion
      // Only Birds is initialized here; Boxx and Boxback receive nothing in this method.
      foreach (var item in Birds)
      {

        item.Initialize(ContentManager, width, height);
      }

      m_status = GameStatus.Running;
    }


  }
}

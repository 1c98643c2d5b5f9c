/*
 * Moves a bird around a closed loop of waypoints in Path and redraws it each frame with a
 * two-frame random animation. MoveObject first advances the bird through SetPosition, then draws
 * at the float m_X/m_Y held in GameParam. For some object names it picks left- or right-facing
 * frames from GameParam.IsRight. SetPosition alternates between two kinds of call: one chooses the
 * next segment and snaps the bird to its start, and the calls that follow step Speed units along
 * it. In Custom and Inclined mode, segment starts inside certain scaled screen regions also flip
 * IsRight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;

namespace LoveBirds
{
    class Bird : GameObject
    {
        private Texture2D m_objectTextureRight;
        private Texture2D m_objectTextureLeft;
        public List<Point> Path=new List<Point>();
       
        /// <summary>
        /// Index in Path of the current segment's start. The value -1 means the next segment begins
        /// at Path[0]. The index is set back to -1 after the last point so that the route loops.
        /// </summary>
        private int m_pathIndex = -1;
        /// <summary>
        /// When false, the next SetPosition call chooses a new segment instead of moving. The
        /// movement steps set it back to false when a segment is done or is cut short.
        /// </summary>
        private bool m_pathIdentified = false;
        private Point m_start;
        private Point m_stop;
        private float m_angle;
        private float m_distanceBetweenTwoPoints;
        /// <summary>
        /// Running total of Speed since the segment began. It is compared with
        /// m_distanceBetweenTwoPoints to decide when the segment ends.
        /// </summary>
        private float m_distTravelled;

        public SpriteBatch SpriteBatch { get; set; }
        public GraphicsDeviceManager GraphicsManager { get; set; }

       
        public ContentManager Content { get; set; }

        public float m_scalingFactorX { get; set; }
        public float m_scalingFactorY { get; set; }

        public Texture2D TextureLeft
        {
            get
            {
                return m_objectTextureLeft;
            }
            set
            {
                m_objectTextureLeft = value;
            }
        }

        public Texture2D TextureRight
        {
            get
            {
                return m_objectTextureRight;
            }
            set
            {
                m_objectTextureRight = value;
            }
        }

        public Bird(ObjectParams objectParams)
            : base(objectParams)
        {
        }

        public override void Initialize(ContentBackup content, float width, float height)
        {
            this.Content = content;
            this.m_scalingFactorX = width;
            this.m_scalingFactorY = height;
            this.GameParam.IsObjectActive = true;
        }

        int m_frames = 0;
        int m_selectedframe = 0;
        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (GameParam.IsObjectActive)
            {

                // Position is updated before drawing, so each frame shows the new location.
                SetPosition();
               
                m_frames++;
                // Every 10th call picks frame 0 or 1 at random. The calls in between keep the last
                // frame.
                if (m_frames % 10 == 0)
                {
                    Random rand = new Random();
                    m_selectedframe = rand.Next(0, 2);

                }
                // "GameBirds" always uses the right-facing Image frames. "GameBirds20" and
                // "GameBirds1" choose between Image and ImageLeft by IsRight.
                if (GameParam.ObjectName == "GameBirds")
                {
                    // Casting the float position to int truncates it. For example, m_X = 12.9
                    // draws at x = 12.
                    spriteBatch.Draw(GameParam.Image[m_selectedframe], new Rectangle() { X = (int)GameParam.m_X, Y = (int)GameParam.m_Y, Width = (int)(GameParam.Image[m_selectedframe].Width * m_scalingFactorX), Height = (int)(GameParam.Image[m_selectedframe].Height * m_scalingFactorY) }, Color.White);
                }
                if (GameParam.ObjectName == "GameBirds20")
                {
                    // The size always comes from the Image frame, even when an ImageLeft frame is
                    // drawn. A left frame is therefore stretched to the right frame's dimensions.
                    spriteBatch.Draw(GameParam.IsRight ? GameParam.Image[m_selectedframe] : GameParam.ImageLeft[m_selectedframe], new Rectangle() { X = (int)GameParam.m_X, Y = (int)GameParam.m_Y, Width = (int)(GameParam.Image[m_selectedframe].Width * m_scalingFactorX), Height = (int)(GameParam.Image[m_selectedframe].Height * m_scalingFactorY) }, Color.White);
                }
                if (GameParam.ObjectName == "GameBirds1")
                {
                    // This sprite is trimmed by 15×5 px before scaling. For example, a 100×60
                    // frame at scale 1 draws as 85×55.
                    spriteBatch.Draw(GameParam.IsRight ? GameParam.Image[m_selectedframe] : GameParam.ImageLeft[m_selectedframe], new Rectangle() { X = (int)GameParam.m_X, Y = (int)GameParam.m_Y, Width = (int)((GameParam.Image[m_selectedframe].Width - 15) * m_scalingFactorX), Height = (int)((GameParam.Image[m_selectedframe].Height - 5) * m_scalingFactorY) }, Color.White);
                }


            }
        }

         /// <summary>
         /// The Custom, Vertical and Inclined blocks share the same segment logic. They differ only
         /// in which region tests flip IsRight or end a segment early. Any other Direction value
         /// leaves the bird where it is.
         /// </summary>
         public override void SetPosition()
         {
             if (GameParam.Direction == Direction.Custom)
             {
                 if (!m_pathIdentified)
                 {

                     // The index is advanced first, so starting from -1 the first segment begins
                     // at Path[0]. An empty Path makes this indexing throw.
                     m_pathIndex = m_pathIndex + 1;
                     int stopIndex = 0;
                     m_start = Path[m_pathIndex];
                     // When the start is the last point, the stop wraps to Path[0]. For example,
                     // with 3 points the segments are 0→1, 1→2 and 2→0, and after 2→0 the index
                     // returns to -1.
                     if (m_pathIndex + 1 == Path.Count)
                     {
                         stopIndex = 0;
                         m_pathIndex = -1;
                     }
                     else
                     {
                         stopIndex = m_pathIndex + 1;
                     }
                     m_stop = Path[stopIndex];
                     // The call that chooses a segment does not step along it. It jumps the bird
                     // to the segment start, which also removes any gap left by the previous
                     // segment's float steps.
                     GameParam.m_X = m_start.X;
                     GameParam.m_Y = m_start.Y;
                     // Atan2(dy, dx) gives the heading in radians. For example, start (0,0) and
                     // stop (30,40) give an angle of about 0.927 and a length of 50.
                     m_angle = (float)Math.Atan2(m_stop.Y - m_start.Y, m_stop.X - m_start.X);
                     m_distanceBetweenTwoPoints = (float)Math.Sqrt(Math.Pow(m_stop.X - m_start.X, 2) + Math.Pow(m_stop.Y - m_start.Y, 2));
                     m_pathIdentified = true;

                 }
                 else
                 {
                     
                     // Both IsRight branches move the bird the same way. IsRight only decides the
                     // frame set used for drawing and which region tests run.
                     if (GameParam.IsRight)
                     {
                         // Continuing the example with Speed 5, each step adds 3 to x and 4 to y.
                         GameParam.m_X += GameParam.Speed * (float)Math.Cos(m_angle);
                         GameParam.m_Y += GameParam.Speed * (float)Math.Sin(m_angle);
                         // The distance counted is the distance moved, fractional speeds included.
                         m_distTravelled += GameParam.Speed;
                         // The segment ends once one more step would overshoot the stop. With
                         // length 50 and Speed 5, step 9 gives 45+5, which is not more than 50.
                         // Step 10 reaches 50 and 55 > 50, so the segment ends exactly at the
                         // stop. With length 52, the bird ends 2 short, and the next call's snap
                         // closes that gap.
                         if (m_distTravelled + GameParam.Speed > m_distanceBetweenTwoPoints)
                         {
                             m_pathIdentified = false;
                             m_distTravelled = 0;
                             m_distanceBetweenTwoPoints = 0;
                         }


                         // These tests look at the segment start, not the current position, so a
                         // matching segment sets the flag on every step. The coordinates are
                         // multiplied by the scale factors. For example, at factor 1.5 the first
                         // test compares against (630,630) and matches only exactly.
                         if (m_start.X == 420* m_scalingFactorX && m_start.Y == 420* m_scalingFactorY)
                         {
                             GameParam.IsRight = false;
                         }
                         if (m_start.X <= 600 * m_scalingFactorX && m_start.Y >= 400 * m_scalingFactorY)
                         {
                             GameParam.IsRight = false;
                         }

                         // && binds tighter than ||, so this reads as two region tests. Together
                         // they cover x ≤ 70·sx with y ≤ 130·sy.
                         if (m_start.X <= 70 * m_scalingFactorX && m_start.Y <= 50 * m_scalingFactorY || m_start.X <= 70 * m_scalingFactorX && m_start.Y <= 130 * m_scalingFactorY)
                         {
                             GameParam.IsRight = false;
                         }
                         // Clearing m_pathIdentified here cuts the segment short. The next call
                         // jumps to the start of the following segment.
                         if (m_start.X == 580* m_scalingFactorX && m_start.Y == 380* m_scalingFactorY)
                         {
                             m_pathIdentified = false;
                         }
                         if (m_start.X == 480 * m_scalingFactorX && m_start.Y == 30 * m_scalingFactorY || m_start.X == 680 * m_scalingFactorX && m_start.Y == 200 * m_scalingFactorY)
                         {
                             m_pathIdentified = false;
                         }

                     }
                     else
                     {
                         GameParam.m_X += GameParam.Speed * (float)Math.Cos(m_angle);
                         GameParam.m_Y += GameParam.Speed * (float)Math.Sin(m_angle);
                         m_distTravelled += GameParam.Speed;
                         if (m_distTravelled + GameParam.Speed > m_distanceBetweenTwoPoints)
                         {
                             m_pathIdentified = false;
                             m_distTravelled = 0;
                             m_distanceBetweenTwoPoints = 0;
                         }

                         // While the bird faces left, segment starts near the right edge or in
                         // these upper-right regions turn it back to face right.
                         if (m_start.X >= 720 * m_scalingFactorX && m_start.Y <= 120 * m_scalingFactorY)
                         {
                             GameParam.IsRight = true;
                         }
                         if (m_start.X >= 730 * m_scalingFactorX && m_start.Y >= 400* m_scalingFactorY)
                         {
                             GameParam.IsRight = true;
                         }

                         if (m_start.X >= 550 * m_scalingFactorX && m_start.Y <= 80 * m_scalingFactorY )
                         {
                             GameParam.IsRight = true;
                         }

                         if (m_start.X >= 600* m_scalingFactorX && m_start.Y <= 180* m_scalingFactorY)
                         {
                             GameParam.IsRight = true;
                         }
                         
                     }
                 }

             }

             // Vertical mode moves the bird the same way but never changes IsRight. Its region
             // tests only end segments early.
             if (GameParam.Direction == Direction.Vertical)
             {
                 if (!m_pathIdentified)
                 {

                     m_pathIndex = m_pathIndex + 1;
                     int stopIndex = 0;
                     m_start = Path[m_pathIndex];
                     if (m_pathIndex + 1 == Path.Count)
                     {
                         stopIndex = 0;
                         m_pathIndex = -1;
                     }
                     else
                     {
                         stopIndex = m_pathIndex + 1;
                     }
                     m_stop = Path[stopIndex];
                     GameParam.m_X = m_start.X;
                     GameParam.m_Y = m_start.Y;
                     m_angle = (float)Math.Atan2(m_stop.Y - m_start.Y, m_stop.X - m_start.X);
                     m_distanceBetweenTwoPoints = (float)Math.Sqrt(Math.Pow(m_stop.X - m_start.X, 2) + Math.Pow(m_stop.Y - m_start.Y, 2));
                     m_pathIdentified = true;

                 }
                 else
                 {
                     GameParam.m_X += GameParam.Speed * (float)Math.Cos(m_angle);
                     GameParam.m_Y += GameParam.Speed * (float)Math.Sin(m_angle);
                     m_distTravelled += GameParam.Speed;
                     if (m_distTravelled + GameParam.Speed > m_distanceBetweenTwoPoints)
                     {
                         m_pathIdentified = false;
                         m_distTravelled = 0;
                         m_distanceBetweenTwoPoints = 0;
                     }
                     // Multiplying by zero removes the scaling, so this amounts to x ≤ 0 with y ≤
                     // 80. The two tests below compare against plain pixel values.
                     if (m_start.X <= 0 * m_scalingFactorX && m_start.Y <= 0 * m_scalingFactorY || m_start.X <= 0 * m_scalingFactorX && m_start.Y <= 80 * m_scalingFactorY)
                     {
                         m_pathIdentified = false;
                     }
                     // A segment starting at or above the top edge ends after a single step.
                     if (m_start.Y <= 0)
                     {
                         m_pathIdentified = false;
                     }

                     if (m_start.X <= 0 && m_start.Y >= 100)
                     {
                         m_pathIdentified = false;
                     }

                 }
             }

             // Inclined mode uses a single flip region for each facing.
             if (GameParam.Direction == Direction.Inclined)
             {
                 if (!m_pathIdentified)
                 {

                     m_pathIndex = m_pathIndex + 1;
                     int stopIndex = 0;
                     m_start = Path[m_pathIndex];
                     if (m_pathIndex + 1 == Path.Count)
                     {
                         stopIndex = 0;
                         m_pathIndex = -1;
                     }
                     else
                     {
                         stopIndex = m_pathIndex + 1;
                     }
                     m_stop = Path[stopIndex];
                     GameParam.m_X = m_start.X;
                     GameParam.m_Y = m_start.Y;
                     m_angle = (float)Math.Atan2(m_stop.Y - m_start.Y, m_stop.X - m_start.X);
                     m_distanceBetweenTwoPoints = (float)Math.Sqrt(Math.Pow(m_stop.X - m_start.X, 2) + Math.Pow(m_stop.Y - m_start.Y, 2));
                     m_pathIdentified = true;

                 }
                 else
                 {

                     if (GameParam.IsRight)
                     {
                         GameParam.m_X += GameParam.Speed * (float)Math.Cos(m_angle);
                         GameParam.m_Y += GameParam.Speed * (float)Math.Sin(m_angle);
                         m_distTravelled += GameParam.Speed;
                         if (m_distTravelled + GameParam.Speed > m_distanceBetweenTwoPoints)
                         {
                             m_pathIdentified = false;
                             m_distTravelled = 0;
                             m_distanceBetweenTwoPoints = 0;
                         }

                         // A right-facing bird whose segment starts at or left of 600·sx and at or
                         // above 300·sy turns to face left.
                         if (m_start.X <= 600 * m_scalingFactorX && m_start.Y <= 300 * m_scalingFactorY)
                         {
                             GameParam.IsRight = false;
                         }
                     }
                     else
                     {
                         GameParam.m_X += GameParam.Speed * (float)Math.Cos(m_angle);
                         GameParam.m_Y += GameParam.Speed * (float)Math.Sin(m_angle);
                         m_distTravelled += GameParam.Speed;
                         if (m_distTravelled + GameParam.Speed > m_distanceBetweenTwoPoints)
                         {
                             m_pathIdentified = false;
                             m_distTravelled = 0;
                             m_distanceBetweenTwoPoints = 0;
                         }

                         // A left-facing bird whose segment starts at or right of 700·sx and at or
                         // below 200·sy turns back to face right.
                         if (m_start.X >= 700* m_scalingFactorX && m_start.Y >= 200* m_scalingFactorY)
                         {
                             GameParam.IsRight = true;
                         }
                     }
                 }

             }

              
             

         }
    }
}

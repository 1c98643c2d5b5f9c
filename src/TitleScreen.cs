/*
 * Runs the title screen: a background, a sound toggle icon, four birds with zero speed, and two
 * pairs of heart sprites that rise on each Draw call and wrap. A tap on play raises the start
 * event with 59 when saved progress has a nonzero level number, and with 57 otherwise. A tap on
 * sound flips m_soundStatus, which picks the icon drawn and is passed through the sound event.
 * Initialize must run first, since it loads the textures and builds the scaled rectangles and
 * birds that Update and Draw use.
 */
namespace LoveBirds
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input.Touch;

    internal class TitleScreen : Level
    {
        private Rectangle m_playRect;
        private Rectangle m_soundRect;
        private Texture2D m_soundOn;
        private Texture2D m_soundOff;
        /// <summary>
        /// Starts true, so the on icon shows until the first sound tap.
        /// </summary>
        private bool m_soundStatus = true;
        private Texture2D m_smalllove;
        private Texture2D m_smalllove1;
        private Rectangle m_heartRect;
        private Rectangle m_heartRect1;
        private Rectangle m_heartRect2;
        private Rectangle m_heartRect3;
        /// <summary>
        /// Design coordinates and sizes, scaled by m_scalingFactorX and Y in Initialize.
        /// </summary>
        private const int PlayPosX = 645;
        private const int PlayPosY = 350;
        private const int SoundPosX = 25;
        private const int SoundPosY = 420;
        private const int PlayWidth = 120;
        private const int SoundWidth = 65;
        /// <summary>
        /// Side of the square tap area, which starts at the touch point and extends right and down.
        /// </summary>
        private const int TapWidth = 60;

        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float width, float height, int levelNumber)
        {
            base.Initialize(sprite, content, graphics, width, height, levelNumber);
            this.m_background = content.LoadTexture("Content/Images/Home");
            this.m_soundOn = content.LoadTexture("Content/Images/son");
            this.m_soundOff = content.LoadTexture("Content/Images/soff");
            this.m_smalllove = content.LoadTexture("Content/Love/lo");
            this.m_smalllove1 = content.LoadTexture("Content/Love/lo1");
            // Each heart pair starts on a bird's path point, 570,200 and 270,70 in design units,
            // with the second heart 20 or 10 units lower.
            this.m_heartRect = new Rectangle((int)(570 * m_scalingFactorX), (int)(200 * m_scalingFactorY),
                (int)(m_smalllove.Width * m_scalingFactorX), (int)(m_smalllove.Height * m_scalingFactorY));
            this.m_heartRect1 = new Rectangle((int)(570 * m_scalingFactorX), (int)(220 * m_scalingFactorY),
                (int)(m_smalllove1.Width * m_scalingFactorX), (int)(m_smalllove1.Height * m_scalingFactorY));
            this.m_heartRect2 = new Rectangle((int)(270 * m_scalingFactorX), (int)(70 * m_scalingFactorY),
                (int)(m_smalllove.Width * m_scalingFactorX), (int)(m_smalllove.Height * m_scalingFactorY));
            this.m_heartRect3 = new Rectangle((int)(270 * m_scalingFactorX), (int)(80 * m_scalingFactorY),
                (int)(m_smalllove1.Width * m_scalingFactorX), (int)(m_smalllove1.Height * m_scalingFactorY));
            // Play is a 120-unit square; at factor 1 it spans x 645 to 765 and y 350 to 470.
            m_playRect = new Rectangle((int)(PlayPosX * m_scalingFactorX), (int)(PlayPosY * m_scalingFactorY),
              (int)(PlayWidth * m_scalingFactorX), (int)(PlayWidth * m_scalingFactorY));
            // The sound icon is drawn into this same 32-unit square, so the tap area matches the
            // icon.
            m_soundRect = new Rectangle((int)(SoundPosX * m_scalingFactorX), (int)(SoundPosY * m_scalingFactorY),
              (int)(32 * m_scalingFactorX), (int)(32 * m_scalingFactorY));

            // The four birds differ only in image, id, bird type and the single path point added
            // after each; all use Custom direction and speed 0.
            m_Bird = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Image = image1B,
                IsRight = true,
                ObjectName = "GameBirds1",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                ObjectId = 1,
                Birdtype = BirdType.Blue,
                HitScore = 500,
                Speed = 0,
                BackUp = content
            });
            m_Bird.Path.Add(new Point { X = (int)(510 * m_scalingFactorX), Y = (int)(200 * m_scalingFactorY) });
            m_Bird1 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Image = image1S,
                IsRight = true,
                ObjectName = "GameBirds1",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                ObjectId = 2,
                Birdtype = BirdType.Green,
                HitScore = 500,
                Speed = 0,
                BackUp = content
            });
            m_Bird1.Path.Add(new Point { X = (int)(570 * m_scalingFactorX), Y = (int)(200 * m_scalingFactorY) });
            m_Bird2 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Image = image2B,
                IsRight = true,
                ObjectName = "GameBirds1",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                ObjectId = 3,
                Birdtype = BirdType.Yellow,
                HitScore = 500,
                Speed = 0,
                BackUp = content
            });
            m_Bird2.Path.Add(new Point { X = (int)(200 * m_scalingFactorX), Y = (int)(70 * m_scalingFactorY) });
            m_Bird3 = new Bird(new ObjectParams
            {
                Content = ContentManager,
                Sprite = sprite,
                Image = image2S,
                IsRight = true,
                ObjectName = "GameBirds1",
                IsObjectActive = true,
                GraphicsDevice = GraphicDeviceManager,
                Direction = Direction.Custom,
                ObjectId = 4,
                Birdtype = BirdType.Red,
                HitScore = 500,
                Speed = 0,
                BackUp = content
            });
            m_Bird3.Path.Add(new Point { X = (int)(270 * m_scalingFactorX), Y = (int)(70 * m_scalingFactorY) });
            // The birds join the Birds list that Draw walks, and each is initialized with the
            // screen size.
            Birds.Add(m_Bird);
            Birds.Add(m_Bird1);
            Birds.Add(m_Bird2);
            Birds.Add(m_Bird3);
            foreach (Bird b in Birds)
            {
                b.Initialize(content, width, height);
            }
        }

        public override void Update(GestureSample gestures)
        {
            // Only play and sound react; a tap on neither does nothing.
            Rectangle gestureRect = new Rectangle((int)gestures.Position.X, (int)gestures.Position.Y, TapWidth, TapWidth);
            if (gestureRect.Intersects(m_playRect))
            {
                // GameInfo must be set before a play tap; a fresh GameData from a failed load has
                // level 0 and leads to 57.
                if (GameInfo.LevelNumber != 0)
                {
                    RaiseStartEvent(59);
                }
                else
                {
                   RaiseStartEvent(57);
                }
            }
           else if (gestureRect.Intersects(m_soundRect))
            {
                // Each sound tap flips the flag and sends the new value, so two taps turn sound
                // back on.
                if (m_soundStatus)
                {
                    m_soundStatus = false;
                    RaiseSoundOnOffEvent(m_soundStatus);
                }
                else
                {
                    m_soundStatus = true;
                    RaiseSoundOnOffEvent(m_soundStatus);
                }
            }
        }

        /// <summary>
        /// Draw order is background, sound icon, birds, then hearts. Draw also advances the heart
        /// animation, so heart speed follows the rate at which Draw is called.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(
                m_background,
                new Rectangle(
                0,
                0,
                (int)(m_background.Width * m_scalingFactorX),
                (int)(m_background.Height * m_scalingFactorY)),
                Color.White);

            if (m_soundStatus)
            {
                spriteBatch.Draw(m_soundOn, m_soundRect, Color.White);
            }
            else
            {
                spriteBatch.Draw(m_soundOff, m_soundRect, Color.White);
            }
            // Birds draw through MoveObject with the SpriteBatch member rather than the
            // spriteBatch argument.
            foreach (Bird b in Birds)
            {
                b.MoveObject(SpriteBatch);
            }
            spriteBatch.Draw(m_smalllove, m_heartRect, Color.White);
            spriteBatch.Draw(m_smalllove1, m_heartRect1, Color.White);
            spriteBatch.Draw(m_smalllove, m_heartRect2, Color.White);
            spriteBatch.Draw(m_smalllove1, m_heartRect3, Color.White);
            // The first heart of each pair rises 2 units per call and the second 1, so the pair
            // drifts apart as it climbs.
            m_heartRect.Y -= 2;
            m_heartRect1.Y -= 1;
            m_heartRect2.Y -= 2;
            m_heartRect3.Y -= 1;
            // A pair wraps only when its faster heart reaches 0; e.g. at factor 1, heart 0 goes
            // from 200 to 0 in 100 calls while heart 1 only reaches 120, and then both restart at
            // 220.
            if (m_heartRect.Y <= 0)
            {
                m_heartRect.Y = (int)(220 * m_scalingFactorY);
                m_heartRect1.Y = (int)(220 * m_scalingFactorY);
            }
            // The left pair wraps likewise: heart 2 reaches 0 from 70 after 35 calls, when heart 3
            // is at 45, and both restart at 80.
            if (m_heartRect2.Y <= 0)
            {
                m_heartRect2.Y = (int)(80 * m_scalingFactorY);
                m_heartRect3.Y = (int)(80 * m_scalingFactorY);
            }
        }
    }
}

namespace LoveBirds
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input.Touch;
    using Microsoft.Xna.Framework.Media;

    /// <summary>
    /// Main game logic class
    /// </summary>
    internal class Level : ILevel
    {
        /// <summary>
        /// Width and height of the touch rectangle
        /// </summary>
        protected const int TapWidth = 60;

        /// <summary>
        /// EndLevel event of type EndLevel
        /// </summary>
        private EndLevel m_endLevelEvent;

        /// <summary>
        /// Success event of type Success
        /// </summary>
        private Success m_successEvent;

        /// <summary>
        /// Failure event of type Failure
        /// </summary>
        private Failure m_failureEvent;

        /// <summary>
        /// StageLevel event of type StageLevel
        /// </summary>
        private Levels m_stageLevelEvent;

        /// <summary>
        /// Retry event of type Retry
        /// </summary>
        private Retry m_retryEvent;

        /// <summary>
        /// Start event of type Start
        /// </summary>
        private Start m_startEvent;

        /// <summary>
        /// SoundStatus event of type SoundStatus
        /// </summary>
        private SoundStatus m_soundStatusEvent;

        /// <summary>
        /// font used in game
        /// </summary>
        protected SpriteFont m_font;

        /// <summary>
        /// check if object is hit or not.
        /// </summary>
        private bool m_hit;

        /// <summary>
        /// Represents a bird of the level
        /// </summary>
        protected Bird m_Bird;

        /// <summary>
        /// Represents a bird of the level
        /// </summary>
        protected Bird m_Bird1;

        /// <summary>
        /// Represents a bird of the level
        /// </summary>
        protected Bird m_Bird2;

        /// <summary>
        /// Represents a bird of the level
        /// </summary>
        protected Bird m_Bird3;

        /// <summary>
        /// Represents a bird of the level
        /// </summary>
        protected Bird m_Bird4;

        /// <summary>
        /// Represents the cannon body
        /// </summary>
        protected Cannon m_tank;

        /// <summary>
        /// Back ground image of level
        /// </summary>
        protected Texture2D m_background;

        #region Images

        /// <summary>
        /// Represents the blue bird image
        /// </summary>
        protected Texture2D m_bbird1;

        /// <summary>
        /// Represents the blue bird image
        /// </summary>
        protected Texture2D m_bbird2;

        /// <summary>
        /// Represents the yellow bird image
        /// </summary>
        protected Texture2D m_blbird1;

        /// <summary>
        /// Represents the yellow bird image
        /// </summary>
        protected Texture2D m_blbird2;

        /// <summary>
        /// Represents the gold bird image
        /// </summary>
        protected Texture2D m_gbird1;

        /// <summary>
        /// Represents the gold bird image
        /// </summary>
        protected Texture2D m_gbird2;

        /// <summary>
        /// Represents the green bird image
        /// </summary>
        protected Texture2D m_ybird1;

        /// <summary>
        /// Represents the green bird image
        /// </summary>
        protected Texture2D m_ybird2;

        /// <summary>
        /// Represents the red bird image
        /// </summary>
        protected Texture2D m_pbird1;

        /// <summary>
        /// Represents the red bird image
        /// </summary>
        protected Texture2D m_pbird2;

        /// <summary>
        /// Represents the blue bird image
        /// </summary>
        protected Texture2D[] image;

        /// <summary>
        /// Represents the yellow bird image
        /// </summary>
        protected Texture2D[] image1;

        /// <summary>
        /// Represents the gold bird image
        /// </summary>
        protected Texture2D[] image2;

        /// <summary>
        /// Represents the green bird image
        /// </summary>
        protected Texture2D[] image3;

        /// <summary>
        /// Represents the red bird image
        /// </summary>
        protected Texture2D[] image4;

        /// <summary>
        /// Represents the blue bird image
        /// </summary>
        protected Texture2D m_bbird1L;

        /// <summary>
        /// Represents the blue bird image
        /// </summary>
        protected Texture2D m_bbird2L;

        /// <summary>
        /// Represents the yellow bird image
        /// </summary>
        protected Texture2D m_blbird1L;

        /// <summary>
        /// Represents the yellow bird image
        /// </summary>
        protected Texture2D m_blbird2L;

        /// <summary>
        /// Represents the gold bird image
        /// </summary>
        protected Texture2D m_gbird1L;

        /// <summary>
        /// Represents the gold bird image
        /// </summary>
        protected Texture2D m_gbird2L;

        /// <summary>
        /// Represents the green bird image
        /// </summary>
        protected Texture2D m_ybird1L;

        /// <summary>
        /// Represents the green bird image
        /// </summary>
        protected Texture2D m_ybird2L;

        /// <summary>
        /// Represents the red bird image
        /// </summary>
        protected Texture2D m_pbird1L;

        /// <summary>
        /// Represents the red bird image
        /// </summary>
        protected Texture2D m_pbird2L;

        /// <summary>
        /// Represents the blue bird image
        /// </summary>
        protected Texture2D[] imageL;

        /// <summary>
        /// Represents the yellow bird image
        /// </summary>
        protected Texture2D[] image1L;

        /// <summary>
        /// Represents the gold bird image
        /// </summary>
        protected Texture2D[] image2L;

        /// <summary>
        /// Represents the green bird image
        /// </summary>
        protected Texture2D[] image3L;

        /// <summary>
        /// Represents the red bird image
        /// </summary>
        protected Texture2D[] image4L;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_bbird1S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_bbird2S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_blbird1S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_blbird2S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_gbird1S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_gbird2S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_ybird1S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_ybird2S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_pbird1S;

        /// <summary>
        /// Represents a static bird image
        /// </summary>
        protected Texture2D m_pbird2S;

        /// <summary>
        /// Represents the static bird images
        /// </summary>
        protected Texture2D[] imageS;

        /// <summary>
        /// Represents the static bird images
        /// </summary>
        protected Texture2D[] image1S;

        /// <summary>
        /// Represents the static bird images
        /// </summary>
        protected Texture2D[] image2S;

        /// <summary>
        /// Represents the static bird images
        /// </summary>
        protected Texture2D[] image3S;

        /// <summary>
        /// Represents the static bird images
        /// </summary>
        protected Texture2D[] image4S;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_bbird1B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_bbird2B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_blbird1B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_blbird2B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_gbird1B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_gbird2B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_ybird1B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_ybird2B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_pbird1B;

        /// <summary>
        /// Represents a bullet bird image
        /// </summary>
        protected Texture2D m_pbird2B;

        /// <summary>
        /// Represents the bullet bird images
        /// </summary>
        protected Texture2D[] imageB;

        /// <summary>
        /// Represents the bullet bird images
        /// </summary>
        protected Texture2D[] image1B;

        /// <summary>
        /// Represents the bullet bird images
        /// </summary>
        protected Texture2D[] image2B;

        /// <summary>
        /// Represents the bullet bird images
        /// </summary>
        protected Texture2D[] image3B;

        /// <summary>
        /// Represents the bullet bird images
        /// </summary>
        protected Texture2D[] image4B;

        /// <summary>
        /// Represents the Cannon images
        /// </summary>
        protected Texture2D[] m_imgcan;

        /// <summary>
        /// Represents the Cannon image
        /// </summary>
        protected Texture2D m_imgcannon1;

        /// <summary>
        /// Represents the Cannon image
        /// </summary>
        protected Texture2D m_imgcannon2;

        /// <summary>
        /// Represents the Frog image
        /// </summary>
        protected Texture2D[] imagef;

        /// <summary>
        /// Represents the green frog image
        /// </summary>
        protected Texture2D m_ifrog;

        /// <summary>
        /// Represents the green frog image
        /// </summary>
        protected Texture2D m_ifrog1;

        #endregion

        #region BirdsandObject
        /// <summary>
        /// Represents the down box image
        /// </summary>
        protected Box m_boxD;

        /// <summary>
        /// Represents the down box1 image
        /// </summary>
        protected Box m_box1D;

        /// <summary>
        /// Represents the down box2 image
        /// </summary>
        protected Box m_box2D;

        /// <summary>
        /// Represents the down box4 image
        /// </summary>
        protected Box m_box4D;

        /// <summary>
        /// Represents the up box image
        /// </summary>
        protected BoxBack m_boxU;

        /// <summary>
        /// Represents the up box1 image
        /// </summary>
        protected BoxBack m_box1U;

        /// <summary>
        /// Represents the up box1 image
        /// </summary>
        protected BoxBack m_box2U;

        /// <summary>
        /// Represents the up box2 image
        /// </summary>
        protected BoxBack m_box4U;

        /// <summary>
        /// Represents the broom image
        /// </summary>
        protected BroomStick m_broom;

        /// <summary>
        /// Represents the broom image
        /// </summary>
        protected BroomStick m_broom4;

        /// <summary>
        /// Represents the broom image
        /// </summary>
        protected BroomStick m_broom1;

        /// <summary>
        /// Represents the broom image
        /// </summary>
        protected BroomStick m_broom2;

        /// <summary>
        /// Represents the broom image
        /// </summary>
        protected BroomStick m_broom3;
        #endregion

        #region GameStuff

        /// <summary>
        /// Represents the status of the game
        /// </summary>
        protected GameStatus m_status;

        /// <summary>
        /// Represents the level number
        /// </summary>
        protected int m_levelNumber;

        /// <summary>
        /// x value
        /// </summary>
        protected int m_x;

        /// <summary>
        /// y value
        /// </summary>
        protected int m_y;

        /// <summary>
        /// check if level is solved or not
        /// </summary>
        protected bool levelSuccess;

        /// <summary>
        /// counts no. of hits
        /// </summary>
        protected int m_hitCount;

        /// <summary>
        /// Represents whether the birds are shown one after another
        /// </summary>
        protected bool spaceLevel;

        /// <summary>
        /// Represents the smoke image
        /// </summary>
        private Texture2D m_dotsmoke;

        /// <summary>
        /// Represents the mhit image
        /// </summary>
        private Texture2D m_mhit;
        #endregion

        #region textures

        /// <summary>
        /// checks whether it is container of boxes
        /// </summary>
        protected bool m_boolfruit;

        /// <summary>
        /// It represents the drop images
        /// </summary>
        private Texture2D[] ImageDrop;

        /// <summary>
        /// Represents the freeze time of game
        /// </summary>
        public int m_freezeCount;

        /// <summary>
        /// Represents the screen freeze if true
        /// </summary>
        private bool m_screenFreeze;

        /// <summary>
        /// Represents the bullet bird state
        /// </summary>
        private bool m_drag;

        /// <summary>
        /// Represents the draging of wings
        /// </summary>
        private bool wings;

        /// <summary>
        /// represents the love relationship betewwn bullet bird and opponent bird
        /// </summary>
        private bool love;

        /// <summary>
        /// second bird reverse vector
        /// </summary>
        private Vector2 m_reverse;

        /// <summary>
        /// love vector
        /// </summary>
        private Vector2 m_love;

        /// <summary>
        /// Represents the flyeing vector
        /// </summary>
        private Vector2 m_flyVector;

        /// <summary>
        /// Represents the bird vector
        /// </summary>
        private Vector2 m_birdFlyVector;

        /// <summary>
        /// represents the love image
        /// </summary>
        private Texture2D loves;

        /// <summary>
        /// represents the love image
        /// </summary>
        private Texture2D loves1;

        /// <summary>
        /// represents the love image
        /// </summary>
        private Texture2D loves2;

        /// <summary>
        /// Represents the wings image
        /// </summary>
        private Texture2D m_wings;

        /// <summary>
        /// Represents the mhit spark image
        /// </summary>
        private Texture2D m_mhitSpark;

        /// <summary>
        /// Represents the spark
        /// </summary>
        private bool spark;

        /// <summary>
        /// Represents the spark vector
        /// </summary>
        private Vector2 m_sparkVector = new Vector2();

        /// <summary>
        /// Represents the wing vector
        /// </summary>
        private Vector2 m_wingVector = new Vector2();

        /// <summary>
        /// Represents the ballon vector
        /// </summary>
        private Vector2 m_ballonVector = new Vector2();

        /// <summary>
        /// Represents the current bullet bird
        /// </summary>
        private BulletBird m_currentBulletBird;

        /// <summary>
        /// represents the active bird on the basis of number
        /// </summary>
        private int m_activeBirdnum = 19;

        /// <summary>
        /// Represents the spark frame counter
        /// </summary>
        private int m_sparkFreezCount;

        /// <summary>
        /// Represents the ballon blast image
        /// </summary>
        private Texture2D m_ballonColor;

        /// <summary>
        /// Represents the ballon blast state
        /// </summary>
        private bool hitball;

        /// <summary>
        /// Represents whether the current bullet bird hit an obstacle and is retired next
        /// </summary>
        private bool m_obstacleHit;

        /// <summary>
        /// Represents bord hit frame
        /// </summary>
        private int m_birdHitFrame;

        /// <summary>
        /// Represents whether a shot has missed since the last match
        /// </summary>
        private bool m_missedSinceMatch;

        /// <summary>
        /// Represents acitve bird
        /// </summary>
        private int m_activeBirdnum1;

        /// <summary>
        /// Represents the frame no
        /// </summary>
        private int m_frames;

        /// <summary>
        /// Represents the frame value selected
        /// </summary>
        private int m_selectedframe;

        /// <summary>
        /// Represents the love animation frame no
        /// </summary>
        private int m_frames1;

        /// <summary>
        /// Represents the love animation frame selected
        /// </summary>
        private int m_selectedframe1;

        private bool m_aimed;
        #endregion

        #region PausedandSoundImage

        /// <summary>
        /// Represents the paused
        /// </summary>
        private bool m_paused;

        /// <summary>
        /// Represents the paused image
        /// </summary>
        private Texture2D m_ipaused;

        /// <summary>
        /// Represents the pause button
        /// </summary>
        private Texture2D m_pausebotton;

        /// <summary>
        /// Represents whether the paused overlay has been drawn, so its buttons respond
        /// </summary>
        private bool m_pauseMenuShown;

        /// <summary>
        /// Represents the Bird throw
        /// </summary>
        private bool m_birdRelease;

        /// <summary>
        /// Represents whether the game runs unpaused, with the pause button shown
        /// </summary>
        private bool m_unpaused = true;

        /// <summary>
        /// Represents the bird posx
        /// </summary>
        private bool m_birdPosX;

        /// <summary>
        /// Represents the level success
        /// </summary>
        protected bool m_levelone = true;      
        #endregion

        #region soundandScences

        /// <summary>
        /// Represents the hit sound
        /// </summary>
        private Song m_hitSound;

        /// <summary>
        /// Represents the background music
        /// </summary>
        private Song m_bg;

        /// <summary>
        /// Represents the fail screen
        /// </summary>
        private bool m_fail;

        /// <summary>
        /// Represents the drag sound
        /// </summary>
        private Song m_dragSound;
        #endregion

        #region Texttures

        /// <summary>
        /// Represents the monster1 image
        /// </summary>
        protected Texture2D m_imonster;

        /// <summary>
        /// Represents the monster2 image
        /// </summary>
        protected Texture2D m_imonster1;

        /// <summary>
        /// Represents the monster imge
        /// </summary>
        protected Texture2D[] m_monsterimage;

        /// <summary>
        /// Represents the play arrow image
        /// </summary>
        protected Texture2D m_iplay;

        /// <summary>
        /// Represents the play arrow image
        /// </summary>
        protected Texture2D m_iplay1;

        /// <summary>
        /// Represents the play arrow images
        /// </summary>
        protected Texture2D[] m_playimage;

        /// <summary>
        /// Represents the lovecan imge
        /// </summary>
        private Microsoft.Xna.Framework.Graphics.Texture2D[] m_lovecan;

        /// <summary>
        /// Represents the love image
        /// </summary>
        private Microsoft.Xna.Framework.Graphics.Texture2D loves3;

        /// <summary>
        /// represents the love image
        /// </summary>
        private Microsoft.Xna.Framework.Graphics.Texture2D loves4;

        /// <summary>
        /// Represents the pause button area
        /// </summary>
        private Microsoft.Xna.Framework.Rectangle m_pauseRect;

        /// <summary>
        /// Represents the resume button area
        /// </summary>
        private Microsoft.Xna.Framework.Rectangle m_unPauseRect;

        /// <summary>
        /// Represents the levels button area
        /// </summary>
        private Microsoft.Xna.Framework.Rectangle m_levelRect;

        /// <summary>
        /// Represents the retry button area
        /// </summary>
        private Microsoft.Xna.Framework.Rectangle m_retryRect;
        #endregion

        #region TextureLists

        /// <summary>
        /// Frog textures
        /// </summary>
        protected List<Texture2D> frogtex = new List<Texture2D>();

        /// <summary>
        /// Left blue bird textures
        /// </summary>
        protected List<Texture2D> texture = new List<Texture2D>();

        /// <summary>
        /// Left yellow bird textures
        /// </summary>
        protected List<Texture2D> texture1 = new List<Texture2D>();

        /// <summary>
        /// Left gold bird textures
        /// </summary>
        protected List<Texture2D> texture2 = new List<Texture2D>();

        /// <summary>
        /// Left green bird textures
        /// </summary>
        protected List<Texture2D> texture3 = new List<Texture2D>();

        /// <summary>
        /// Left red bird textures
        /// </summary>
        protected List<Texture2D> texture4 = new List<Texture2D>();

        /// <summary>
        /// Right blue bird textures
        /// </summary>
        protected List<Texture2D> textureL = new List<Texture2D>();

        /// <summary>
        /// Right yellow bird textures
        /// </summary>
        protected List<Texture2D> texture1L = new List<Texture2D>();

        /// <summary>
        /// Right gold bird textures
        /// </summary>
        protected List<Texture2D> texture2L = new List<Texture2D>();

        /// <summary>
        /// Right green bird textures
        /// </summary>
        protected List<Texture2D> texture3L = new List<Texture2D>();

        /// <summary>
        /// Right red bird textures
        /// </summary>
        protected List<Texture2D> texture4L = new List<Texture2D>();

        /// <summary>
        /// Static bird textures
        /// </summary>
        protected List<Texture2D> textureS = new List<Texture2D>();

        /// <summary>
        /// Static bird textures
        /// </summary>
        protected List<Texture2D> texture1S = new List<Texture2D>();

        /// <summary>
        /// Static bird textures
        /// </summary>
        protected List<Texture2D> texture2S = new List<Texture2D>();

        /// <summary>
        /// Static bird textures
        /// </summary>
        protected List<Texture2D> texture3S = new List<Texture2D>();

        /// <summary>
        /// Static bird textures
        /// </summary>
        protected List<Texture2D> texture4S = new List<Texture2D>();

        /// <summary>
        /// Bullet bird textures
        /// </summary>
        protected List<Texture2D> textureB = new List<Texture2D>();

        /// <summary>
        /// Bullet bird textures
        /// </summary>
        protected List<Texture2D> texture1B = new List<Texture2D>();

        /// <summary>
        /// Bullet bird textures
        /// </summary>
        protected List<Texture2D> texture2B = new List<Texture2D>();

        /// <summary>
        /// Bullet bird textures
        /// </summary>
        protected List<Texture2D> texture3B = new List<Texture2D>();

        /// <summary>
        /// Bullet bird textures
        /// </summary>
        protected List<Texture2D> texture4B = new List<Texture2D>();

        /// <summary>
        /// Cannon textures
        /// </summary>
        protected List<Texture2D> m_cann = new List<Texture2D>();

        /// <summary>
        /// Frog texture list
        /// </summary>
        protected List<Texture2D> Frog = new List<Texture2D>();

        /// <summary>
        /// Drop textures
        /// </summary>
        private List<Texture2D> texturedrop = new List<Texture2D>();

        /// <summary>
        /// Love textures
        /// </summary>
        private List<Texture2D> m_loveimage = new List<Texture2D>();

        /// <summary>
        /// Monster textures
        /// </summary>
        protected List<Texture2D> m_monster = new List<Texture2D>();

        /// <summary>
        /// Play arrow textures
        /// </summary>
        protected List<Texture2D> m_playarrow = new List<Texture2D>();
        #endregion
        
        #region Properties

        /// <summary>
        /// Stores sprit batch
        /// </summary>
        public SpriteBatch SpriteBatch { get; set; }

        /// <summary>
        /// Stores the content manager
        /// </summary>
        public ContentBackup ContentManager { get; set; }

        /// <summary>
        /// Stores graphics device
        /// </summary>
        public GraphicsDeviceManager GraphicDeviceManager { get; set; }

        /// <summary>
        /// Stores the birdtype
        /// </summary>
        public BirdType m_birdType { get; set; }

        /// <summary>
        /// Stores the bullet birdtype
        /// </summary>
        public BirdType m_bulBirdType { get; set; }

        /// <summary>
        /// Stores the Scalefactor on X axis
        /// </summary>
        public float m_scalingFactorX { get; set; }

        /// <summary>
        /// Stores the Scalefactor on Y axis
        /// </summary>
        public float m_scalingFactorY { get; set; }

        /// <summary>
        /// Stores the game data
        /// </summary>
        public GameData GameInfo { get; set; }

        /// <summary>
        /// Stores the sound on or off status
        /// </summary>
        public bool EnableSounds { get; set; }

        /// <summary>
        /// Stores the list of birds
        /// </summary>
        public List<Bird> Birds { get; set; }

        /// <summary>
        /// Stores the list of bullet birds
        /// </summary>
        public List<BulletBird> BulletBirdList1 { get; set; }

        /// <summary>
        /// Stores the list of bullet birds
        /// </summary>
        public List<BulletBird> BulletBirdList2 { get; set; }

        /// <summary>
        /// Stores the list of bullet birds
        /// </summary>
        public List<BulletBird> BulletBirdList3 { get; set; }

        /// <summary>
        /// Stores the list of bullet birds
        /// </summary>
        public List<BulletBird> BulletBirdList4 { get; set; }

        /// <summary>
        /// Stores the list of bullet birds
        /// </summary>
        public List<BulletBird> BulletBirdList5 { get; set; }

        /// <summary>
        /// Number of bullet birds left
        /// </summary>
        public int CurrentBulletBirdsCount { get; set; }

        /// <summary>
        /// Stores the cannon
        /// </summary>
        public Cannon Cannon { get; set; }

        /// <summary>
        /// Stores the touch screen gesture
        /// </summary>
        public GestureSample Gesture { get; set; }

        /// <summary>
        /// Stores the birds count
        /// </summary>
        public int BulletBirdsCount { get; set; }

        /// <summary>
        /// Stores the deserialized content
        /// </summary>
        public ContentBackup ContentBackUp { get; set; }

        /// <summary>
        /// Represents the fypwing birds
        /// </summary>
        public bool FlyBirds { get; set; }

        /// <summary>
        /// List of frogs
        /// </summary>
        public List<Frog> Frogs { get; set; }

        /// <summary>
        /// represents the box
        /// </summary>
        public List<Box> Boxx { get; set; }

        /// <summary>
        /// represents the box back
        /// </summary>
        public List<BoxBack> Boxback { get; set; }

        /// <summary>
        /// represents the fruits list
        /// </summary>
        public List<Fruit> Fruits { get; set; }

        /// <summary>
        /// represents the ballon list
        /// </summary>
        public List<Ballon> Ballons { get; set; }

        /// <summary>
        /// represents the broomsstick list
        /// </summary>
        public List<BroomStick> Broomsticks { get; set; }

        /// <summary>
        /// represents the monster list
        /// </summary>
        public List<Monster> Monsters { get; set; }

        /// <summary>
        /// bool to enable level success
        /// </summary>
        private bool m_enablelevelfree;

        /// <summary>
        /// It denotes that first level done by firstleveldrag
        /// </summary>
        protected bool m_firstleveldrag;

        #endregion

        #region DragingAndRemaings

        /// <summary>
        /// represents cnt variable
        /// </summary>
        private int m_cnt = 5;

        /// <summary>
        /// Represents base bullet bird 
        /// </summary>
        private int m_baseBullBirdCount = 5;

        /// <summary>
        /// Represents the next comming bird
        /// </summary>
        private int m_nextCmngBird = 19;

        /// <summary>
        /// Represents the restriction over the drag
        /// </summary>
        private bool m_bullBird;

        /// <summary>
        /// Represents whether the play arrow is hidden
        /// </summary>
        private bool m_timearrow;
        #endregion

        #region Events

        /// <summary>
        /// Represents End level event
        /// </summary>
        public event EndLevel EndLevelEvent
        {
            // Adds a handler without a lock: read the current delegate, build a combined copy, and
            // swap it in only if the field still holds what was read. If another thread changed
            // the field in between, CompareExchange returns that newer value and the loop tries
            // again with it.
            add
            {
                // Delegate.Combine returns a new delegate and leaves the existing one unchanged,
                // so a reader that copied the old value still sees a complete list.
                EndLevel expected;
                EndLevel current = this.m_endLevelEvent;
                do
                {
                    expected = current;
                    EndLevel updated = (EndLevel)Delegate.Combine(expected, value);
                    // The swap succeeds only when the field still equals expected. On success the
                    // returned value equals expected and the loop ends.
                    current = Interlocked.CompareExchange<EndLevel>(ref this.m_endLevelEvent, updated, expected);
                }
                while (current != expected);
            }
            // Removes a handler with the same retry loop as add. Removing a handler that was never
            // added leaves the delegate as it was, so the swap succeeds at once.
            remove
            {
                EndLevel expected;
                EndLevel current = this.m_endLevelEvent;
                do
                {
                    expected = current;
                    EndLevel updated = (EndLevel)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<EndLevel>(ref this.m_endLevelEvent, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Represents the Success event
        /// </summary>
        public event Success SuccessEvent
        {
            // Lock-free add, as for EndLevelEvent: retry until the field is unchanged between the
            // read and the swap.
            add
            {
                Success expected;
                Success current = this.m_successEvent;
                do
                {
                    expected = current;
                    Success updated = (Success)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Success>(ref this.m_successEvent, updated, expected);
                }
                while (current != expected);
            }
            // Lock-free remove with the same compare-and-swap retry.
            remove
            {
                Success expected;
                Success current = this.m_successEvent;
                do
                {
                    expected = current;
                    Success updated = (Success)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Success>(ref this.m_successEvent, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Represents Failute event
        /// </summary>
        public event Failure FailureEvent
        {
            // Lock-free add with the same compare-and-swap retry.
            add
            {
                Failure expected;
                Failure current = this.m_failureEvent;
                do
                {
                    expected = current;
                    Failure updated = (Failure)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Failure>(ref this.m_failureEvent, updated, expected);
                }
                while (current != expected);
            }
            // Lock-free remove with the same compare-and-swap retry.
            remove
            {
                Failure expected;
                Failure current = this.m_failureEvent;
                do
                {
                    expected = current;
                    Failure updated = (Failure)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Failure>(ref this.m_failureEvent, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// represents the staged level
        /// </summary>
        public event Levels StageLevelEvent
        {
            // Lock-free add with the same compare-and-swap retry.
            add
            {
                Levels expected;
                Levels current = this.m_stageLevelEvent;
                do
                {
                    expected = current;
                    Levels updated = (Levels)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Levels>(ref this.m_stageLevelEvent, updated, expected);
                }
                while (current != expected);
            }
            // Lock-free remove with the same compare-and-swap retry.
            remove
            {
                Levels expected;
                Levels current = this.m_stageLevelEvent;
                do
                {
                    expected = current;
                    Levels updated = (Levels)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Levels>(ref this.m_stageLevelEvent, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Retry Event 
        /// </summary>
        public event Retry RetryEvent
        {
            // Lock-free add with the same compare-and-swap retry.
            add
            {
                Retry expected;
                Retry current = this.m_retryEvent;
                do
                {
                    expected = current;
                    Retry updated = (Retry)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Retry>(ref this.m_retryEvent, updated, expected);
                }
                while (current != expected);
            }
            // Lock-free remove with the same compare-and-swap retry.
            remove
            {
                Retry expected;
                Retry current = this.m_retryEvent;
                do
                {
                    expected = current;
                    Retry updated = (Retry)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Retry>(ref this.m_retryEvent, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Start Event
        /// </summary>
        public event Start StartEvent
        {
            // Lock-free add with the same compare-and-swap retry.
            add
            {
                Start expected;
                Start current = this.m_startEvent;
                do
                {
                    expected = current;
                    Start updated = (Start)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Start>(ref this.m_startEvent, updated, expected);
                }
                while (current != expected);
            }
            // Lock-free remove with the same compare-and-swap retry.
            remove
            {
                Start expected;
                Start current = this.m_startEvent;
                do
                {
                    expected = current;
                    Start updated = (Start)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Start>(ref this.m_startEvent, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Represents the SoundStatus Event
        /// </summary>
        public event SoundStatus SoundStatusEvent
        {
            // Lock-free add with the same compare-and-swap retry.
            add
            {
                SoundStatus expected;
                SoundStatus current = this.m_soundStatusEvent;
                do
                {
                    expected = current;
                    SoundStatus updated = (SoundStatus)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<SoundStatus>(ref this.m_soundStatusEvent, updated, expected);
                }
                while (current != expected);
            }
            // Lock-free remove with the same compare-and-swap retry.
            remove
            {
                SoundStatus expected;
                SoundStatus current = this.m_soundStatusEvent;
                do
                {
                    expected = current;
                    SoundStatus updated = (SoundStatus)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<SoundStatus>(ref this.m_soundStatusEvent, updated, expected);
                }
                while (current != expected);
            }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Initializes all the game variables
        /// </summary>
        /// <param name="Sprite">SpriteBatch object</param>
        /// <param name="Content">ContentManager object</param>
        /// <param name="Graphics">GraphicsDeviceManager Object</param>
        /// <param name="Width">Width of the device Relative to Emulator</param>
        /// <param name="Height">Height of the device Relative to Emulator</param>
        /// <param name="levelNumber">Level Number</param>
        public virtual void Initialize(SpriteBatch Sprite, ContentBackup Content, GraphicsDeviceManager Graphics, float Width, float Height, int levelNumber)
        {
            // Initialize the content and sprite batch
            this.SpriteBatch = Sprite;
            // All later positions are layout coordinates multiplied by these factors. For example,
            // with a factor of 1.6 a layout x of 115 becomes 184 pixels.
            this.ContentManager = Content;
            this.GraphicDeviceManager = Graphics;
            this.m_scalingFactorX = Width;
            this.m_scalingFactorY = Height;
            this.m_levelNumber = levelNumber;

            // Left side bulletbirds images
            this.m_bbird1 = Content.LoadTexture("Content/Left/B1");
            this.m_bbird2 = Content.LoadTexture("Content/Left/B2");
            this.texture.Add(this.m_bbird1);
            this.texture.Add(this.m_bbird2);
            // Each colour keeps two frames. Draw picks between them with m_selectedframe, which is
            // only ever 0 or 1, so every one of these arrays needs at least two entries.
            this.image = this.texture.ToArray();

            this.m_blbird1 = Content.LoadTexture("Content/Left/Y1");
            this.m_blbird2 = Content.LoadTexture("Content/Left/Y2");
            this.texture1.Add(this.m_blbird1);
            this.texture1.Add(this.m_blbird2);
            this.image1 = this.texture1.ToArray();

            this.m_gbird1 = Content.LoadTexture("Content/Left/Go1");
            this.m_gbird2 = Content.LoadTexture("Content/Left/Go2");
            this.texture2.Add(this.m_gbird1);
            this.texture2.Add(this.m_gbird2);
            this.image2 = this.texture2.ToArray();

            this.m_ybird1 = Content.LoadTexture("Content/Left/G1");
            this.m_ybird2 = Content.LoadTexture("Content/Left/G2");
            this.texture3.Add(this.m_ybird1);
            this.texture3.Add(this.m_ybird2);
            this.image3 = this.texture3.ToArray();

            this.m_pbird1 = Content.LoadTexture("Content/Left/R1");
            this.m_pbird2 = Content.LoadTexture("Content/Left/R2");
            this.texture4.Add(this.m_pbird1);
            this.texture4.Add(this.m_pbird2);
            this.image4 = this.texture4.ToArray();

            // Right Side
            this.m_bbird1L = Content.LoadTexture("Content/Right/Bl1");
            this.m_bbird2L = Content.LoadTexture("Content/Right/Bl2");
            this.textureL.Add(this.m_bbird1L);
            this.textureL.Add(this.m_bbird2L);
            this.imageL = this.textureL.ToArray();

            this.m_blbird1L = Content.LoadTexture("Content/Right/Yl1");
            this.m_blbird2L = Content.LoadTexture("Content/Right/Yl2");
            this.texture1L.Add(this.m_blbird1L);
            this.texture1L.Add(this.m_blbird2L);
            this.image1L = this.texture1L.ToArray();

            this.m_gbird1L = Content.LoadTexture("Content/Right/Gol1");
            this.m_gbird2L = Content.LoadTexture("Content/Right/Gol2");
            this.texture2L.Add(this.m_gbird1L);
            this.texture2L.Add(this.m_gbird2L);
            this.image2L = this.texture2L.ToArray();

            this.m_ybird1L = Content.LoadTexture("Content/Right/Gl1");
            this.m_ybird2L = Content.LoadTexture("Content/Right/Gl2");
            this.texture3L.Add(this.m_ybird1L);
            this.texture3L.Add(this.m_ybird2L);
            this.image3L = this.texture3L.ToArray();

            this.m_pbird1L = Content.LoadTexture("Content/Right/Rl1");
            this.m_pbird2L = Content.LoadTexture("Content/Right/Rl2");
            this.texture4L.Add(this.m_pbird1L);
            this.texture4L.Add(this.m_pbird2L);
            this.image4L = this.texture4L.ToArray();

            //Bullet Bird images
            this.m_bbird1B = Content.LoadTexture("Content/Birds/bird10");
            this.m_bbird2B = Content.LoadTexture("Content/Birds/bird10c");
            this.textureB.Add(this.m_bbird1B);
            this.textureB.Add(this.m_bbird2B);
            this.imageB = this.textureB.ToArray();

            this.m_blbird1B = Content.LoadTexture("Content/Birds/bird6");
            this.m_blbird2B = Content.LoadTexture("Content/Birds/bird6c");
            this.texture1B.Add(this.m_blbird1B);
            this.texture1B.Add(this.m_blbird2B);
            this.image1B = this.texture1B.ToArray();

            this.m_gbird1B = Content.LoadTexture("Content/Birds/bird7");
            this.m_gbird2B = Content.LoadTexture("Content/Birds/bird7c");
            this.texture2B.Add(this.m_gbird1B);
            this.texture2B.Add(this.m_gbird2B);
            this.image2B = this.texture2B.ToArray();

            this.m_ybird1B = Content.LoadTexture("Content/Birds/bird8");
            this.m_ybird2B = Content.LoadTexture("Content/Birds/bird8c");
            this.texture3B.Add(this.m_ybird1B);
            this.texture3B.Add(this.m_ybird2B);
            this.image3B = this.texture3B.ToArray();

            this.m_pbird1B = Content.LoadTexture("Content/Birds/bird9");
            this.m_pbird2B = Content.LoadTexture("Content/Birds/bird9c");
            this.texture4B.Add(this.m_pbird1B);
            this.texture4B.Add(this.m_pbird2B);
            this.image4B = this.texture4B.ToArray();
 
            // Static bird images
            this.m_bbird1S = Content.LoadTexture("Content/Birds/bird10a");
            this.m_bbird2S = Content.LoadTexture("Content/Birds/bird10a1");
            this.textureS.Add(this.m_bbird1S);
            this.textureS.Add(this.m_bbird2S);
            this.imageS = this.textureS.ToArray();

            this.m_blbird1S = Content.LoadTexture("Content/Birds/bird6a");
            this.m_blbird2S = Content.LoadTexture("Content/Birds/bird6a1");
            this.texture1S.Add(this.m_blbird1S);
            this.texture1S.Add(this.m_blbird2S);
            this.image1S = this.texture1S.ToArray();

            this.m_gbird1S = Content.LoadTexture("Content/Birds/bird7a");
            this.m_gbird2S = Content.LoadTexture("Content/Birds/bird7a1");
            this.texture2S.Add(this.m_gbird1S);
            this.texture2S.Add(this.m_gbird2S);
            this.image2S = this.texture2S.ToArray();

            this.m_ybird1S = Content.LoadTexture("Content/Birds/bird8a");
            this.m_ybird2S = Content.LoadTexture("Content/Birds/bird8a1");
            this.texture3S.Add(this.m_ybird1S);
            this.texture3S.Add(this.m_ybird2S);
            this.image3S = this.texture3S.ToArray();

            this.m_pbird1S = Content.LoadTexture("Content/Birds/bird9a");
            this.m_pbird2S = Content.LoadTexture("Content/Birds/bird9a1");
            this.texture4S.Add(this.m_pbird1S);
            this.texture4S.Add(this.m_pbird2S);
            this.image4S = this.texture4S.ToArray();

            this.m_ifrog = Content.LoadTexture("Content/Frogs/fg1");
            this.m_ifrog1 = Content.LoadTexture("Content/Frogs/fg2");
            this.frogtex.Add(this.m_ifrog);
            this.frogtex.Add(this.m_ifrog1);
            this.imagef = this.frogtex.ToArray();

            this.m_imgcannon1 = Content.LoadTexture("Content/cn3");
            this.m_imgcannon2 = Content.LoadTexture("Content/cn2");
            this.m_cann.Add(this.m_imgcannon1);
            this.m_cann.Add(this.m_imgcannon2);
            this.m_imgcan = this.m_cann.ToArray();

            // The cannon body is drawn separately from the barrel. It is placed at layout point
            // (50, 335), behind the barrel's pivot.
            this.m_tank = new Cannon(new ObjectParams { Content = this.ContentManager, Sprite = Sprite, PositionX = (int)(50 * this.m_scalingFactorX), PositionY = (int)(335 * this.m_scalingFactorY), Images = new string[1] { "Content/Images/Cannonbody" }, IsRight = true, ObjectName = "GameTanker", IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = (int)ObjectEnum.YellowBird, BackUp = Content });
            this.m_font = Content.LoadFont("Content/spriteFont1");
            this.m_ipaused = Content.LoadTexture("Content/pas3");
            this.m_pausebotton = Content.LoadTexture("Content/pasbutton");

            // We initialize all the lists of the game
            this.Birds = new List<Bird>();
            this.BulletBirdList1 = new List<BulletBird>();
            this.Frogs = new List<Frog>();
            this.Boxx = new List<Box>();
            this.Boxback = new List<BoxBack>();
            this.Ballons = new List<Ballon>();
            this.Fruits = new List<Fruit>();
            this.Broomsticks = new List<BroomStick>();
            this.Monsters = new List<Monster>();

            //initiaiize the tank
            this.m_tank.Initialize(Content, this.m_scalingFactorX, this.m_scalingFactorY);

            //loves
            this.loves = Content.LoadTexture("Content/Love/l1");
            this.loves1 = Content.LoadTexture("Content/Love/L2");
            this.loves2 = Content.LoadTexture("Content/Love/L3");
            this.loves3 = Content.LoadTexture("Content/Love/L4");
            this.loves4 = Content.LoadTexture("Content/Love/L5");
            this.m_loveimage.Add(this.loves);
            this.m_loveimage.Add(this.loves1);
            this.m_loveimage.Add(this.loves2);
            this.m_loveimage.Add(this.loves3);
            this.m_loveimage.Add(this.loves4);
            // Five love frames, matching m_selectedframe1, which Draw picks in the range 0 to 4.
            this.m_lovecan = this.m_loveimage.ToArray();

            //hit Loading Image
            this.m_dotsmoke = Content.LoadTexture("Content/Spark");
            this.m_mhitSpark = Content.LoadTexture("Content/Spark");
            //monsterinitialize
            this.m_imonster = Content.LoadTexture("Content/Love/monster1");
            this.m_imonster1 = Content.LoadTexture("Content/Love/monster2");
            this.m_monster.Add(this.m_imonster);
            this.m_monster.Add(this.m_imonster1);

            //playarrow
            this.m_iplay = Content.LoadTexture("Content/Love/arrow");
            this.m_iplay1 = Content.LoadTexture("Content/Love/arrow1");
            this.m_playarrow.Add(this.m_iplay);
            this.m_playarrow.Add(this.m_iplay1);

            //Sound Loading
            this.m_hitSound = Content.LoadSong("Content/hit1");
            // Background music and the one-shot effects share the single MediaPlayer. Playing an
            // effect stops the music, and Draw restarts the music afterwards, except during the
            // level's end countdown.
            this.m_bg = Content.LoadSong("Content/bg");
            this.m_dragSound = Content.LoadSong("Content/drag");

            // arrays:
            this.ImageDrop = this.texturedrop.ToArray();
            this.m_monsterimage = this.m_monster.ToArray();
            this.m_playimage = this.m_playarrow.ToArray();

            // We Initialize all the required game objects
            this.Cannon = new Cannon(new ObjectParams { Content = this.ContentManager, Sprite = Sprite, PositionX = (int)(115 * this.m_scalingFactorX), PositionY = (int)(345 * this.m_scalingFactorY), Images = new string[1] { "Content/cn2" }, IsRight = true, ObjectName = "GameCannon", Image = this.m_imgcan, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Direction = Direction.Horizontal, ObjectId = 6, BackUp = Content });

            //bullet birds
            this.BulletBirdList1.Add(new BulletBird(new ObjectParams { Content = this.ContentManager, Sprite = Sprite, PositionX = (int)(-5 * this.m_scalingFactorX), PositionY = (int)(390 * this.m_scalingFactorY), IsRight = true, ObjectName = "GameBulletbird", Image = this.image1B, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Birdtype = BirdType.Blue, Direction = Direction.Horizontal, ObjectId = 1 }));
            this.BulletBirdList1.Add(new BulletBird(new ObjectParams { Content = this.ContentManager, Sprite = Sprite, PositionX = (int)(65 * this.m_scalingFactorX), PositionY = (int)(410 * this.m_scalingFactorY), IsRight = true, ObjectName = "GameBulletbird", Image = this.imageB, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Birdtype = BirdType.Green, Direction = Direction.Horizontal, ObjectId = 2 }));
            this.BulletBirdList1.Add(new BulletBird(new ObjectParams { Content = this.ContentManager, Sprite = Sprite, PositionX = (int)(130 * this.m_scalingFactorX), PositionY = (int)(410 * this.m_scalingFactorY), IsRight = true, ObjectName = "GameBulletbird", Image = this.image4B, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Birdtype = BirdType.Yellow, Direction = Direction.Horizontal, ObjectId = 3 }));
            this.BulletBirdList1.Add(new BulletBird(new ObjectParams { Content = this.ContentManager, Sprite = Sprite, PositionX = (int)(190 * this.m_scalingFactorX), PositionY = (int)(410 * this.m_scalingFactorY), IsRight = true, ObjectName = "GameBulletbird", Image = this.image3B, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Birdtype = BirdType.Red, Direction = Direction.Horizontal, ObjectId = 4 }));
            this.BulletBirdList1.Add(new BulletBird(new ObjectParams { Content = this.ContentManager, Sprite = Sprite, PositionX = (int)(260 * this.m_scalingFactorX), PositionY = (int)(410 * this.m_scalingFactorY), IsRight = true, ObjectName = "GameBulletbird", Image = this.image2B, IsObjectActive = true, GraphicsDevice = this.GraphicDeviceManager, Birdtype = BirdType.Gold, Direction = Direction.Horizontal, ObjectId = 5 }));

            this.Cannon.Initialize(Content, this.m_scalingFactorX, this.m_scalingFactorY);
            // Every bullet bird points at the cannon. The cannon's reference is overwritten on
            // each pass, so it ends on the last bird in the list, ObjectId 5.
            foreach (BulletBird bullBird1 in this.BulletBirdList1)
            {
                bullBird1.Initialize(Content, Width, Height);
                bullBird1.ReferenceObject = this.Cannon;
                this.Cannon.ReferenceObject = bullBird1;
            }

            // Button areas in layout coordinates. The pause area covers the top-right corner, and
            // the other three belong to the paused overlay.
            this.m_pauseRect = new Microsoft.Xna.Framework.Rectangle((int)(700 * this.m_scalingFactorX), (int)(0 * this.m_scalingFactorY), (int)(100 * this.m_scalingFactorX), (int)(150 * this.m_scalingFactorY));
            this.m_unPauseRect = new Microsoft.Xna.Framework.Rectangle((int)(470 * this.m_scalingFactorX), (int)(265 * this.m_scalingFactorY), (int)(100 * this.m_scalingFactorX), (int)(70 * this.m_scalingFactorY));
            this.m_levelRect = new Microsoft.Xna.Framework.Rectangle((int)(230 * this.m_scalingFactorX), (int)(260 * this.m_scalingFactorY), (int)(90 * this.m_scalingFactorX), (int)(70 * this.m_scalingFactorY));
            this.m_retryRect = new Microsoft.Xna.Framework.Rectangle((int)(365 * this.m_scalingFactorX), (int)(260 * this.m_scalingFactorY), (int)(90 * this.m_scalingFactorX), (int)(70 * this.m_scalingFactorY));

            // Music starts here only if EnableSounds was already set before Initialize was called.
            // Otherwise Draw starts it later.
            if (this.EnableSounds)
            {
                MediaPlayer.Play(this.m_bg);
                MediaPlayer.IsRepeating = true;
            }
           
          }
        #endregion

        #region Update

        /// <summary>
        /// Updates the current game status to global game status and performs actual logical calculations.
        /// </summary>
        /// <param name="gesture">Touch gesture</param>
        public virtual void Update(GestureSample gesture)
        {
            // Once every bullet bird has been fired, input is ignored entirely, including the
            // pause and menu buttons. Draw keeps running and settles the level.
            if (this.CurrentBulletBirdsCount == 0)
            {
                return;
            }

            //update dragging
            if (this.m_firstleveldrag && this.m_unpaused)
            {
                // Aiming only counts inside the play area: x between 0 and 800 and y between 50
                // and 500 in layout units, for a free drag. Taps and other gestures never move the
                // barrel.
                if ((int)gesture.Position.X > 0 && (int)gesture.Position.X < 800 * this.m_scalingFactorX && (int)gesture.Position.Y > 50 * this.m_scalingFactorY && (int)gesture.Position.Y < 500 * this.m_scalingFactorY && gesture.GestureType == GestureType.FreeDrag)
                {
                    this.Cannon.m_draging = true;
                    this.Cannon.m_drag = false;
                    this.Cannon.m_locationVector.X = gesture.Position.X;
                    this.Cannon.m_locationVector.Y = gesture.Position.Y;
                    // m_aimed records that a valid drag happened. Without it a later DragComplete
                    // does not fire a bird.
                    this.m_aimed = true;
                    this.m_bullBird = true;
                    // Screen y grows downward, so a touch above the pivot gives a positive angle.
                    // For example, with the pivot at (115, 345) and a touch at y 245, atan2(100,
                    // 115) is about 0.72 rad, or 41 degrees. The horizontal argument is the
                    // pivot's x, not the touch x.
                    this.Cannon.angle = (float)Math.Atan2(-this.Cannon.m_locationVector.Y + this.Cannon.GameParam.PositionY, this.Cannon.GameParam.PositionX);
                    // This decrements on every drag sample, not once per shot.
                    this.m_baseBullBirdCount--;
                }
            }

            // Fires only after a drag inside the play area. m_aimed is cleared right away, so one
            // release gives one shot.
            if (gesture.GestureType == GestureType.DragComplete && m_aimed)
            {
                this.Cannon.ReferenceObject.DragComplete = true;
                this.Cannon.m_dragcomplete = true;
                this.m_aimed = false;
                this.Cannon.m_draging = false;
                this.Cannon.freecount--;
                this.m_bullBird = false;
                // m_cnt follows the shot count from 5 down. Draw uses it to hide the bird
                // currently on the cannon.
                this.m_cnt = this.m_cnt - 1;
                if (this.EnableSounds)
                {
                    // Repeat is turned off before the one-shot sound so it does not loop. Draw
                    // switches repeat back on when it restarts the music.
                    MediaPlayer.IsRepeating = false;
                    MediaPlayer.Play(this.m_dragSound);
                }
            }

            // Barrel tip point: (width - 50) along the aim angle from the pivot. For example, a
            // width of 150 at angle 0 gives X2 = X + 100 and Y2 = Y.
            this.Cannon.Y2CalculatedFromAngle = (int)(this.Cannon.GameParam.PositionY + (this.Cannon.TextureRight.Width - 50) * Math.Sin(this.Cannon.angle));
            this.Cannon.X2CalculatedFromAngle = (int)(this.Cannon.GameParam.PositionX + (this.Cannon.TextureRight.Width - 50) * Math.Cos(this.Cannon.angle));
            BulletBird bulletBird = null;

            //update bullet bird throw
            if (this.Cannon.ReferenceObject.DragComplete)
            {
                // Fires from the end of the list, so with five birds the first shot takes index 4
                // (ObjectId 5). CurrentBulletBirdsCount must never exceed the list size.
                bulletBird = this.m_currentBulletBird = this.BulletBirdList1[this.CurrentBulletBirdsCount - 1];
                this.Cannon.ReferenceObject.DragComplete = true;
                this.Cannon.GameParam.Rotation = this.Cannon.angle;
                bulletBird.GameParam.IsObjectActive = true;
                bulletBird.DragComplete = false;
                // Advances the flight time by one frame at 30 frames per second.
                bulletBird.m_Time = bulletBird.m_Time + 0.03333333;
                bulletBird.GameParam.PositionX = (int)(bulletBird.m_Time * Math.Cos(bulletBird.ReferenceObject.GameParam.Rotation));
                // Projectile path: 4.905 is half of 9.81. For example, at t = 1 with the angle at
                // 0 the height term is 4.905, down the screen.
                bulletBird.GameParam.PositionY = (int)(bulletBird.m_Time * Math.Sin(bulletBird.ReferenceObject.GameParam.Rotation) + 4.905 * bulletBird.m_Time * bulletBird.m_Time);
                bulletBird.m_Angle = (float)Math.Atan2(bulletBird.GameParam.PositionY, bulletBird.GameParam.PositionX);
                bulletBird.m_Rotate.X = bulletBird.ReferenceObject.GameParam.BarrelEndX - 50f * (float)Math.Cos(bulletBird.ReferenceObject.GameParam.Rotation);
                bulletBird.m_Rotate.Y = bulletBird.ReferenceObject.GameParam.BarrelEndY - 50f * (float)Math.Sin(bulletBird.ReferenceObject.GameParam.Rotation);
                this.Cannon.ReferenceObject.DragComplete = false;
                // Marks the bird as released. The miss test in EvaluateHit needs m_birdRelease to
                // retire a bird that flies off screen.
                this.m_birdPosX = (this.m_birdRelease = (bulletBird.m_released = true));

                this.CurrentBulletBirdsCount -= 1;
                // After the first of five shots the play-arrow hint is hidden for the rest of the
                // level.
                if (this.CurrentBulletBirdsCount == 4)
                {
                    this.m_timearrow = true;
                }
                // The last shot has gone. m_drag lets EvaluateChangeLevel check for failure once.
                if (this.CurrentBulletBirdsCount == 0)
                {
                    this.m_drag = true;
                }
            }

            //update play pausebuttons
            Microsoft.Xna.Framework.Rectangle touchRect = new Microsoft.Xna.Framework.Rectangle((int)gesture.Position.X, (int)gesture.Position.Y, TapWidth, TapWidth);
            if (touchRect.Intersects(this.m_pauseRect))
            {
                this.m_paused = true;
                this.m_unpaused = false;
            }
            // m_pauseMenuShown is set by Draw once the overlay is shown, so the overlay buttons
            // respond only after at least one paused frame has been drawn; resuming clears it.
            if (this.m_pauseMenuShown)
            {
                if (touchRect.Intersects(this.m_unPauseRect))
                {
                    this.m_paused = false;
                    this.m_pauseMenuShown = false;
                    this.m_unpaused = true;
                }
                if (touchRect.Intersects(this.m_levelRect))
                {

                    this.RaiseLevelEvent(this.m_levelNumber);
                }
                if (touchRect.Intersects(this.m_retryRect))
                {
                    this.RaiseRetryEvent(this.m_levelNumber);
                }
            }
        }
        #endregion

        #region Draw

        /// <summary>
        /// Draws all the items on the screen
        /// </summary> 
        /// <param name="SpriteBatch">Sprite Batch object</param>
        public virtual void Draw(SpriteBatch SpriteBatch)
        {
            if (this.EnableSounds)
            {
                // Outside the end countdown, restarts the music only when it has stopped at
                // position zero. This also covers the return after a one-shot effect has finished.
                if (!m_enablelevelfree && !m_fail)
                {
                    if (MediaPlayer.State != MediaState.Playing)
                    {
                        if (MediaPlayer.PlayPosition.TotalSeconds == 0)
                        {
                            MediaPlayer.Play(this.m_bg);
                            MediaPlayer.IsRepeating = true;
                        }
                    }
                }
            }

            if (this.m_status == GameStatus.Running)
            {
                //play arrow
                this.m_frames++;
                // A new frame is picked every 10 frames. The result is 0 or 1, an index into the
                // two-entry arrays.
                if (this.m_frames % 10 == 0)
                {
                    this.m_selectedframe = new Random().Next(0, 2);
                }

                SpriteBatch.Draw(this.m_background, new Rectangle { X = 0, Y = 0, Width = (int)(this.m_background.Width * this.m_scalingFactorX), Height = (int)(this.m_background.Height * this.m_scalingFactorY) }, Color.White);
                if (!this.m_timearrow)
                {
                    SpriteBatch.Draw(this.m_playimage[this.m_selectedframe], new Rectangle { X = (int)(330 * this.m_scalingFactorX), Y = (int)(415 * this.m_scalingFactorY), Width = (int)(this.m_playimage[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.m_playimage[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                }

                // While the screen is frozen, hits and failure are not checked, but drawing goes
                // on.
                if (!this.m_screenFreeze)
                {
                    this.EvaluateHit();
                    this.EvaluateChangeLevel();
                }

                if (m_currentBulletBird != null)
                {
                    // The bird moves before the hit flag is cleared, so a bird that was hit is
                    // still drawn in the frame of the hit.
                    m_currentBulletBird.MoveObject(SpriteBatch);
                }


                // Set object hit
                if (this.m_hit)
                {
                    this.m_currentBulletBird = null;
                    this.m_hit = false;
                }

                // Drop the bullet bird once it leaves the screen
                if (this.m_currentBulletBird != null && this.m_currentBulletBird.m_X > (int)(800 * this.m_scalingFactorX))
                {
                    this.m_currentBulletBird = null;
                }

                // Drawing all the objects
                foreach (Frog frog in Frogs)
                {
                    frog.MoveObject(SpriteBatch);
                }

                foreach (BoxBack boxback in this.Boxback)
                {
                    boxback.MoveObject(SpriteBatch);
                }

                foreach (Fruit fruit in this.Fruits)
                {
                    fruit.MoveObject(SpriteBatch);
                }

                // draw bird
                foreach (Bird birds in this.Birds)
                {
                    if (!this.spaceLevel)
                    {
                        birds.MoveObject(SpriteBatch);
                    }
                    else
                    {
                        // In space levels a bird is shown only while its ObjectId is within the
                        // hit count threshold (m_activeBirdnum) or the shot count threshold
                        // (m_activeBirdnum1). Both start at 19.
                        if (birds.GameParam.ObjectId <= this.m_activeBirdnum)
                        {
                            birds.MoveObject(SpriteBatch);
                        }
                        else if (birds.GameParam.ObjectId <= this.m_activeBirdnum1)
                        {
                            birds.MoveObject(SpriteBatch);
                        }
                    }
                }

                foreach (Ballon balloon in this.Ballons)
                {
                    balloon.MoveObject(SpriteBatch);
                }

                //monster
                foreach (Monster m in this.Monsters)
                {
                    m.MoveObject(SpriteBatch);
                }

                foreach (Box box in this.Boxx)
                {
                    box.MoveObject(SpriteBatch);

                }

                foreach (BroomStick broom in this.Broomsticks)
                {
                    broom.MoveObject(SpriteBatch);

                }

                if (this.hitball)
                {
                    SpriteBatch.Draw(this.m_ballonColor, new Rectangle { X = (int)m_ballonVector.X, Y = (int)m_ballonVector.Y, Width = (int)(this.m_ballonColor.Width * this.m_scalingFactorX), Height = (int)(this.m_ballonColor.Height * this.m_scalingFactorY) }, Color.White);
                }

                if (this.spark)
                {
                    SpriteBatch.Draw(this.m_mhitSpark, new Rectangle { X = (int)m_sparkVector.X, Y = (int)m_sparkVector.Y, Width = (int)(this.m_mhitSpark.Width * this.m_scalingFactorX), Height = (int)(this.m_mhitSpark.Height * this.m_scalingFactorY) }, Color.White);
                }

                // A hit starts this counter at 1. It then rises by one per frame, and at 5 the
                // spark and balloon blast are cleared, so they last about four frames.
                if (this.m_sparkFreezCount > 0)
                {
                    this.m_sparkFreezCount++;
                    if (this.m_sparkFreezCount == 5)
                    {
                        this.spark = false;
                        this.hitball = false;
                        this.m_sparkFreezCount = 0;
                    }
                }

                // draw love
                if (this.love)
                {
                    this.m_frames1++;
                    // The heart frame changes every 20 frames, chosen from 0 to 4 across the five
                    // love images.
                    if (this.m_frames1 % 20 == 0)
                    {
                        this.m_selectedframe1 = new Random().Next(0, 5);
                    }

                    switch (this.m_birdType)
                    {
                        case BirdType.Blue:
                            SpriteBatch.Draw(image[this.m_selectedframe], new Rectangle { X = (int)this.m_birdFlyVector.X, Y = (int)this.m_birdFlyVector.Y, Width = (int)(this.image[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;

                        case BirdType.Yellow:
                            SpriteBatch.Draw(image1[this.m_selectedframe], new Rectangle { X = (int)this.m_birdFlyVector.X, Y = (int)this.m_birdFlyVector.Y, Width = (int)(this.image1[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image1[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;

                        case BirdType.Green:
                            SpriteBatch.Draw(image3[this.m_selectedframe], new Rectangle { X = (int)this.m_birdFlyVector.X, Y = (int)this.m_birdFlyVector.Y, Width = (int)(this.image3[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image3[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;

                        case BirdType.Red:
                            SpriteBatch.Draw(image4[this.m_selectedframe], new Rectangle { X = (int)this.m_birdFlyVector.X, Y = (int)this.m_birdFlyVector.Y, Width = (int)(this.image4[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image4[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;

                        case BirdType.Gold:
                            SpriteBatch.Draw(image2[this.m_selectedframe], new Rectangle { X = (int)this.m_birdFlyVector.X, Y = (int)this.m_birdFlyVector.Y, Width = (int)(this.image2[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image2[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;
                    }
                    // The loving pair and the heart drift left by 4 pixels per frame until the
                    // next hit replaces them.
                    this.m_birdFlyVector.X = this.m_birdFlyVector.X - 4;

                    switch (this.m_bulBirdType)
                    {
                        case BirdType.Blue:
                            SpriteBatch.Draw(imageL[this.m_selectedframe], new Rectangle { X = (int)this.m_love.X, Y = (int)this.m_love.Y, Width = (int)(this.imageL[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.imageL[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;

                        case BirdType.Yellow:
                            SpriteBatch.Draw(image1L[this.m_selectedframe], new Rectangle { X = (int)this.m_love.X, Y = (int)this.m_love.Y, Width = (int)(this.image1L[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image1L[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;

                        case BirdType.Green:
                            SpriteBatch.Draw(image3L[this.m_selectedframe], new Rectangle { X = (int)this.m_love.X, Y = (int)this.m_love.Y, Width = (int)(this.image3L[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image3L[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;

                        case BirdType.Red:
                            SpriteBatch.Draw(image4L[this.m_selectedframe], new Rectangle { X = (int)this.m_love.X, Y = (int)this.m_love.Y, Width = (int)(this.image4L[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image4L[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;

                        case BirdType.Gold:
                            SpriteBatch.Draw(image2L[this.m_selectedframe], new Rectangle { X = (int)this.m_love.X, Y = (int)this.m_love.Y, Width = (int)(this.image2L[this.m_selectedframe].Width * this.m_scalingFactorX), Height = (int)(this.image2L[this.m_selectedframe].Height * this.m_scalingFactorY) }, Color.White);
                            break;
                    }
                    this.m_love.X = this.m_love.X - 4;                    
                    // The heart is drawn 5 pixels right of and 60 pixels above the point of the
                    // hit.
                    SpriteBatch.Draw(this.m_lovecan[this.m_selectedframe1], new Rectangle { X = (int)(this.m_flyVector.X + 5), Y = (int)(this.m_flyVector.Y - 60), Width = (int)(this.m_lovecan[this.m_selectedframe1].Width * this.m_scalingFactorX), Height = (int)(this.m_lovecan[this.m_selectedframe1].Height * this.m_scalingFactorY) }, Color.White);
                    this.m_flyVector.X = this.m_flyVector.X - 4;
                }

                // draw reverse                
                if (this.wings)
                {
                    SpriteBatch.Draw(this.m_wings, new Rectangle { X = (int)this.m_wingVector.X, Y = (int)this.m_wingVector.Y, Width = (int)(this.m_wings.Width * this.m_scalingFactorX), Height = (int)(this.m_wings.Height * this.m_scalingFactorY) }, Color.White);
                    // On a wrong hit, loose wings fall 3 pixels per frame while the rejected bird
                    // moves 2 left and 6 down per frame.
                    this.m_wingVector.Y = this.m_wingVector.Y + 3;
                    this.m_reverse.X = this.m_reverse.X - 2;
                    this.m_reverse.Y = this.m_reverse.Y + 6;
                    SpriteBatch.Draw(this.m_mhit, new Rectangle { X = (int)this.m_reverse.X, Y = (int)this.m_reverse.Y, Width = (int)(this.m_mhit.Width * this.m_scalingFactorX), Height = (int)(this.m_mhit.Height * this.m_scalingFactorY) }, Color.White);
                }

                // catapult, bullet birds tank
                this.Cannon.MoveObject(SpriteBatch);
                this.m_tank.MoveObject(SpriteBatch);   
             

                // To view the bullet birds stored in catapult and moveout of catapult
                foreach (BulletBird ob in this.BulletBirdList1)
                {
                    // While dragging, the bird whose ObjectId equals m_cnt is not drawn in the
                    // tray, because it sits on the cannon.
                    if (!this.m_bullBird || ob.GameParam.ObjectId != this.m_cnt)
                    {
                        ob.MoveObject(SpriteBatch);
                    }
                }

                // Draw Play Pause Buttons
                if (this.m_unpaused)
                {
                    SpriteBatch.Draw(this.m_pausebotton, new Rectangle { X = (int)(750 * this.m_scalingFactorX), Y = (int)(10 * this.m_scalingFactorY), Width = (int)(this.m_pausebotton.Width * this.m_scalingFactorX), Height = (int)(this.m_pausebotton.Height * this.m_scalingFactorY) }, Color.White);
                }

                // Draw Paused Buttons
                if (this.m_paused)
                {
                    SpriteBatch.Draw(this.m_ipaused, new Rectangle { X = 0, Y = 0, Width = (int)(this.m_ipaused.Width * this.m_scalingFactorX), Height = (int)(this.m_ipaused.Height * this.m_scalingFactorY) }, Color.White);
                    this.m_pauseMenuShown = true;
                }

                // The success countdown starts at 1 when a win is set and reaches 50, about 49
                // frames later. The early return ends the frame after the event.
                if (m_enablelevelfree)
                {
                    if (this.m_freezeCount > 0)
                    {
                        this.m_freezeCount++;
                        if (this.m_freezeCount == 50)
                        {
                            this.RaiseSuccessEvent(this.m_levelNumber, this.m_hitCount);
                            m_enablelevelfree = false;
                            return;
                        }
                    }
                }

                else if (this.m_fail)
                {
                    // Failure waits until the counter reaches 30 before raising the event, and
                    // then clears the flag so it is raised once.
                    if (this.m_freezeCount > 0)
                    {
                        this.m_freezeCount++;
                        if (this.m_freezeCount == 30)
                        {
                            this.RaiseFailureEvent(this.m_levelNumber);
                            this.m_fail = false;
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Evaluates whether the current bullet bird has hit an object
        /// </summary>
        public virtual void EvaluateHit()
        {
            // Nothing is in flight, so there is nothing to test.
            if (this.m_currentBulletBird == null)
            {
                return;
            }

            foreach (Bird bird in this.Birds)
            {
                var bounds1 = new Rectangle((int)bird.GameParam.m_X, (int)bird.GameParam.m_Y, (int)(bird.GameParam.Image[0].Width * this.m_scalingFactorX), (int)(bird.GameParam.Image[0].Height * this.m_scalingFactorY));
                // The bullet's hit box is offset by m_Rotate and shrunk to 3/4 of its width and
                // 2/3 of its height. The integer maths is done before scaling, so a width of 80
                // gives 60 before multiplying by the x factor.
                var bounds2 = new Rectangle(this.m_currentBulletBird.GameParam.PositionX + (int)this.m_currentBulletBird.m_Rotate.X, (this.m_currentBulletBird.GameParam.PositionY + (int)this.m_currentBulletBird.m_Rotate.Y), (int)(this.m_currentBulletBird.GameParam.Image[0].Width * 3 / 4 * this.m_scalingFactorX), (int)(this.m_currentBulletBird.GameParam.Image[0].Height * 2 / 3 * this.m_scalingFactorY));

                // code to check whether bullet bird hitting bird or not
                if (bounds2.Intersects(bounds1) && bird.GameParam.IsObjectActive && this.m_currentBulletBird.GameParam.IsObjectActive)
                {
                    this.Cannon.m_drag = true;
                    this.m_hit = true;
                    this.Cannon.m_dragcomplete = false;

                    // A colour match makes a loving pair. Any other colour sends the bullet bird
                    // back with wings.
                    if (this.m_hit)
                    {
                        if (bird.GameParam.Birdtype == this.m_currentBulletBird.GameParam.Birdtype)
                        {
                            if (this.EnableSounds)
                            {
                                MediaPlayer.IsRepeating = false;
                                // Playing the hit sound stops the background music. Draw restarts
                                // it later.
                                MediaPlayer.Play(this.m_hitSound);
                            }
                            this.wings = false;
                            this.m_hitCount++;
                            this.m_flyVector.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_flyVector.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.m_love.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_love.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.m_birdFlyVector.X = (int)bird.GameParam.m_X;
                            this.m_birdFlyVector.Y = (int)bird.GameParam.m_Y;
                            // Both birds are deactivated so the same pair cannot score twice.
                            this.m_currentBulletBird.GameParam.IsObjectActive = false;
                            bird.GameParam.IsObjectActive = false;
                            this.love = true;
                            this.m_birdType = bird.GameParam.Birdtype;
                            this.m_bulBirdType = this.m_currentBulletBird.GameParam.Birdtype;

                            // logic to finish the game
                            if (this.m_hitCount == 3 && this.CurrentBulletBirdsCount == 0 || this.m_hitCount == 4 && this.CurrentBulletBirdsCount == 0 || this.m_hitCount == 5 && this.CurrentBulletBirdsCount == 0)
                            {
                                this.m_freezeCount++;
                                this.m_enablelevelfree = true;
                            }           
                            // After a miss, the hit count threshold jumps ahead to the shot count
                            // threshold, so space levels reveal the next bird.
                            if (m_missedSinceMatch)
                            {
                                this.m_activeBirdnum = this.m_nextCmngBird;
                                this.m_missedSinceMatch = false;
                            }
                            this.m_activeBirdnum++;                                                      
                            this.m_nextCmngBird = this.m_activeBirdnum;
                            this.m_birdHitFrame++;
                        }
                        else
                        {
                            this.m_sparkVector.X = this.m_reverse.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_sparkVector.Y = this.m_reverse.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.m_wingVector.X = bird.GameParam.m_X;
                            this.m_wingVector.Y = bird.GameParam.m_Y;
                            this.m_missedSinceMatch = true;
                            this.m_birdHitFrame++;
                            this.wings = true;
                            this.Fly();
                            this.spark = true;
                            this.love = false;
                            // Starts the spark countdown that Draw ends after about four frames.
                            this.m_sparkFreezCount++;
                            this.m_nextCmngBird++;
                            this.m_currentBulletBird.GameParam.IsObjectActive = false;
                            // Even when the last shot is a mismatch, the level is won if three
                            // matches were already made.
                            if (this.CurrentBulletBirdsCount == 0 && this.m_hitCount > 2)
                            {
                                this.m_enablelevelfree = true;
                                this.m_freezeCount++;
                            }
                        }
                    }
                }

                // Check if the object missed

                // Code to check whether object not hitting special screen
                // dragcomplete is made on false
                if (this.m_currentBulletBird.GameParam.PositionX > 500 * this.m_scalingFactorX || this.m_currentBulletBird.GameParam.PositionY > 450 * this.m_scalingFactorY)
                {
                    this.Cannon.m_dragcomplete = false;
                }

                // Code to check whether object missing the screens or not
                if (((this.m_currentBulletBird.GameParam.PositionX > 760 * this.m_scalingFactorX || this.m_currentBulletBird.GameParam.PositionY > 450 * this.m_scalingFactorY) ||
                    (this.m_currentBulletBird.GameParam.PositionX > 350 * this.m_scalingFactorX && this.m_currentBulletBird.GameParam.PositionY < 0 * this.m_scalingFactorY)) && this.m_birdRelease == true || this.m_obstacleHit == true)
                {
                    this.Cannon.m_drag = true;
                    this.m_currentBulletBird.GameParam.IsObjectActive = false;
                    // m_obstacleHit is raised by the obstacle hits below. The next call then retires
                    // the shot here and moves the shot count threshold on.
                    this.m_obstacleHit = false;
                    if (this.CurrentBulletBirdsCount == 0 && this.m_hitCount > 2)
                    {
                        this.m_freezeCount++;
                        this.m_enablelevelfree = true;
                    }
                    this.m_nextCmngBird++;
                    this.m_missedSinceMatch = true;
                    this.m_birdRelease = false;
                    this.m_birdHitFrame++;
                }
                // The shot count threshold follows every miss, so a space level shows the next
                // bird even without a match.
                this.m_activeBirdnum1 = this.m_nextCmngBird;

                #region Level2collisions

                foreach (BoxBack boxback in this.Boxback)
                {
                    var bounds4 = new Rectangle(boxback.GameParam.PositionX, boxback.GameParam.PositionY, (int)(boxback.TextureRight.Width / 2 * m_scalingFactorX), (int)(boxback.TextureRight.Height / 2 * m_scalingFactorY));
                    // Looks the box back up by ObjectId, so boxes with a shared ObjectId also
                    // share this active check.
                    var activeBoxBack = this.Boxback.FirstOrDefault((z) => z.GameParam.ObjectId == boxback.GameParam.ObjectId);
                    if (bounds2.Intersects(bounds4) && activeBoxBack.GameParam.IsObjectActive && this.m_currentBulletBird.GameParam.IsObjectActive)
                    {
                        this.Cannon.m_drag = true;
                        this.m_obstacleHit = true;
                        this.m_hit = true;
                        this.Cannon.m_dragcomplete = false;

                        // A collision only counts when the bullet's ObjectId differs from the
                        // obstacle's.
                        if (this.m_hit && this.m_currentBulletBird.GameParam.ObjectId != boxback.GameParam.ObjectId)
                        {
                            this.m_reverse.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_reverse.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.m_wingVector.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_wingVector.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.wings = true;
                            this.Fly();
                        }
                    }
                }

                foreach (Box box in this.Boxx)
                {
                    var bounds6 = new Rectangle(box.GameParam.PositionX, box.GameParam.PositionY, (int)(box.TextureRight.Width * this.m_scalingFactorX), (int)(box.TextureRight.Height * this.m_scalingFactorY));

                    var activeBox = this.Boxx.FirstOrDefault((p) => p.GameParam.ObjectId == box.GameParam.ObjectId);

                    if (bounds2.Intersects(bounds6) && activeBox.GameParam.IsObjectActive && this.m_currentBulletBird.GameParam.IsObjectActive)
                    {
                        this.Cannon.m_drag = true;
                        this.m_obstacleHit = true;
                        this.m_hit = true;
                        this.Cannon.m_dragcomplete = false;
                        if (this.m_hit && this.m_currentBulletBird.GameParam.ObjectId != box.GameParam.ObjectId)
                        {
                            this.m_reverse.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_reverse.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.m_wingVector.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_wingVector.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.wings = true;
                            this.Fly();
                        }
                    }
                }

                foreach (Fruit fr in this.Fruits)
                {
                    var bounds8 = new Rectangle(fr.GameParam.PositionX, fr.GameParam.PositionY, (int)(fr.TextureRight.Width * this.m_scalingFactorX), (int)(fr.TextureRight.Height * this.m_scalingFactorY));

                    var activeFruit = this.Fruits.FirstOrDefault((p) => p.GameParam.ObjectId == fr.GameParam.ObjectId);

                    if (bounds2.Intersects(bounds8) && activeFruit.GameParam.IsObjectActive && this.m_currentBulletBird.GameParam.IsObjectActive)
                    {
                        // Hitting a fruit does not set Cannon.m_drag, unlike the other obstacles.
                        this.m_obstacleHit = true;
                        this.m_hit = true;
                        this.Cannon.m_dragcomplete = false;
                        if (this.m_hit && this.m_currentBulletBird.GameParam.ObjectId != fr.GameParam.ObjectId)
                        {
                            this.m_reverse.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_reverse.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.m_wingVector.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_wingVector.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.wings = true;
                            this.Fly();
                        }
                    }
                }

                foreach (Monster singleMonster in this.Monsters)
                {
                    var bounds18 = new Rectangle(singleMonster.GameParam.PositionX, singleMonster.GameParam.PositionY, (int)(singleMonster.GameParam.Image[0].Width * this.m_scalingFactorX), (int)(singleMonster.GameParam.Image[0].Height * this.m_scalingFactorY));
                    var activeMonster = this.Monsters.FirstOrDefault((n) => n.GameParam.ObjectId == singleMonster.GameParam.ObjectId);

                    if (bounds2.Intersects(bounds18) && activeMonster.GameParam.IsObjectActive && this.m_currentBulletBird.GameParam.IsObjectActive)
                    {
                        this.Cannon.m_drag = true;
                        this.m_obstacleHit = true;
                        this.Cannon.m_dragcomplete = false;
                        this.m_hit = true;
                        if (this.m_hit && this.m_currentBulletBird.GameParam.ObjectId != singleMonster.GameParam.ObjectId)
                        {
                            // A monster hit deactivates the bullet bird but leaves the monster
                            // active.
                            this.m_currentBulletBird.GameParam.IsObjectActive = false;
                            this.m_wingVector.X = this.m_currentBulletBird.GameParam.PositionX;
                            this.m_wingVector.Y = this.m_currentBulletBird.GameParam.PositionY;
                            this.Fly();
                        }
                    }
                }

                // code to check whether bullet bird hitting frog or not
                foreach (Frog singlefrog in this.Frogs)
                {

                    var activeFrog = this.Frogs.FirstOrDefault((n) => n.GameParam.ObjectId == singlefrog.GameParam.ObjectId);
                    // Frogs supply their own hit rectangle. Both frog and bullet are deactivated,
                    // and no wing effect is played.
                    if (bounds2.Intersects(singlefrog.m_frogRect) && activeFrog.GameParam.IsObjectActive && this.m_currentBulletBird.GameParam.IsObjectActive)
                    {
                        this.Cannon.m_drag = true;
                        this.m_obstacleHit = true;
                        this.Cannon.m_dragcomplete = false;
                        this.m_hit = true;
                        if (this.m_hit && this.m_currentBulletBird.GameParam.ObjectId != singlefrog.GameParam.ObjectId)
                        {
                            this.m_currentBulletBird.GameParam.IsObjectActive = false;
                            singlefrog.GameParam.IsObjectActive = false;
                        }
                    }
                }

                // code to check whether bullet bird hitting ballons or not
                foreach (Ballon singleBallon in this.Ballons)
                {
                    var bounds20 = new Rectangle(singleBallon.GameParam.PositionX, singleBallon.GameParam.PositionY, (int)(singleBallon.TextureRight.Width * this.m_scalingFactorX), (int)(singleBallon.TextureRight.Height * this.m_scalingFactorY));

                    var activeBallon = this.Ballons.FirstOrDefault((q) => q.GameParam.ObjectId == singleBallon.GameParam.ObjectId);
                    if (bounds2.Intersects(bounds20) && activeBallon.GameParam.IsObjectActive && this.m_currentBulletBird.GameParam.IsObjectActive)
                    {
                        this.Cannon.m_drag = true;
                        this.Cannon.m_dragcomplete = false;
                        this.m_hit = true;
                        if (this.m_hit && this.m_currentBulletBird.GameParam.ObjectId != singleBallon.GameParam.ObjectId)
                        {
                            // The balloon pops and its blast image is loaded for its colour. Any
                            // other colour keeps the previous blast image.
                            this.m_obstacleHit = true;
                            this.m_reverse.X = singleBallon.GameParam.PositionX;
                            this.m_reverse.Y = singleBallon.GameParam.PositionY;
                            this.m_ballonVector.X = (this.m_wingVector.X = singleBallon.GameParam.PositionX);
                            this.m_ballonVector.Y = (this.m_wingVector.Y = singleBallon.GameParam.PositionY);
                            this.m_sparkFreezCount++;
                            this.hitball = true;
                            this.wings = true;
                            this.Fly();
                            switch (singleBallon.GameParam.ballon)
                            {
                                case Balloncolor.green:
                                    this.m_ballonColor = this.ContentManager.LoadTexture("Content/Ballons/Blast1");
                                    break;
                                case Balloncolor.blue:
                                    this.m_ballonColor = this.ContentManager.LoadTexture("Content/Ballons/Blast2");
                                    break;
                                case Balloncolor.orange:
                                    this.m_ballonColor = this.ContentManager.LoadTexture("Content/Ballons/Blast3");
                                    break;
                            }
                            singleBallon.GameParam.IsObjectActive = false;
                        }
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Changes the texture of the current object while bird hits a bird
        /// </summary>
        /// <returns>
        /// returns nothing
        /// </returns>
        private void Fly()
        {
            // The texture for the rejected bird depends on the bullet bird's colour.
            switch (this.m_currentBulletBird.GameParam.Birdtype)
            {
                case BirdType.Blue:
                    this.m_mhit = this.ContentManager.LoadTexture("Content/Reverse/R5");
                    break;
                case BirdType.Green:
                    this.m_mhit = this.ContentManager.LoadTexture("Content/Reverse/R4");
                    break;
                case BirdType.Yellow:
                    this.m_mhit = this.ContentManager.LoadTexture("Content/Reverse/R1");
                    break;
                case BirdType.Red:
                    this.m_mhit = this.ContentManager.LoadTexture("Content/Reverse/R2");
                    break;
                case BirdType.Gold:
                    this.m_mhit =this.ContentManager.LoadTexture("Content/Reverse/R3");
                    break;
            }

            // Every bird overwrites m_wings, so the last bird in Birds decides the wing colour.
            foreach (var bird in this.Birds)
            {
                switch (bird.GameParam.Birdtype)
                {
                    case BirdType.Blue:
                        this.m_wings = this.ContentManager.LoadTexture("Content/Screens/WingB");
                        break;
                    case BirdType.Green:
                        this.m_wings = this.ContentManager.LoadTexture("Content/Screens/WingG");
                        break;
                    case BirdType.Yellow:
                        this.m_wings = this.ContentManager.LoadTexture("Content/Screens/WingY");
                        break;
                    case BirdType.Red:
                        this.m_wings = this.ContentManager.LoadTexture("Content/Screens/WingRed");
                        break;

                    case BirdType.Gold:
                        this.m_wings =this.ContentManager.LoadTexture("Content/Screens/WingOr");
                        break;
                }
            }
        }

        /// <summary>
        /// Method which indicates whether level has failed
        /// </summary>
        /// <returns>
        /// returns nothing
        /// </returns>
        private void EvaluateChangeLevel()
        {
            // Check for level failure
            if (this.CurrentBulletBirdsCount == 0 && this.m_hitCount <= 2 && m_drag)
            {
                // Failure comes with no shots left and at most two matches, once the last shot has
                // hit something or left the screen. Clearing m_drag raises it only once.
                if (this.m_hit || (this.m_currentBulletBird.GameParam.PositionX > 760 * this.m_scalingFactorX || this.m_currentBulletBird.GameParam.PositionY > 450 * this.m_scalingFactorY))
                {
                    this.m_fail = true;
                    this.m_freezeCount++;
                    this.m_drag = false;
                }
            }
        }

        #region EventEncapsulators
        /// <summary>
        /// It raises the event after taking level number
        /// </summary>
        /// <param name="level">Level Number</param>
        protected void RaiseEndLevelEvent(int level)
        {
            // Copying the field first means a handler removed on another thread cannot set it to
            // null between the check and the call.
            EndLevel endLevelEvent = this.m_endLevelEvent;
            if (endLevelEvent != null)
            {
                endLevelEvent(level);
            }
        }

        /// <summary>
        /// It raises the event after taking level number
        /// </summary>
        /// <param name="level">Level Number</param>
        protected void RaiseFailureEvent(int level)
        {
            // Same local copy as above. The handler receives the stored level number.
            Failure failureEvent = this.m_failureEvent;
            if (failureEvent != null)
            {
                failureEvent(this.m_levelNumber);
            }
        }

        /// <summary>
        /// It raises the event after taking level number abd hit count
        /// </summary>
        /// <param name="level">Level Number</param>
        /// <param name="hitcnt">Hit Count</param>
        protected void RaiseSuccessEvent(int level, int hitcnt)
        {
            // Local copy before the null check, as above.
            Success successEvent = this.m_successEvent;
            if (successEvent != null)
            {
                successEvent(level, hitcnt);
            }
        }

        /// <summary>
        /// It raises the event after taking level number
        /// </summary>
        /// <param name="levelNumber">Level Number</param>
        protected void RaiseLevelEvent(int levelNumber)
        {
            // Local copy before the null check, as above.
            Levels stageLevelEvent = this.m_stageLevelEvent;
            if (stageLevelEvent != null)
            {
                stageLevelEvent(levelNumber);
            }
        }

        /// <summary>
        /// It raises the event after taking level number
        /// </summary>
        /// <param name="level">Level Number</param>
        protected void RaiseRetryEvent(int level)
        {
            // Local copy before the null check, as above.
            Retry retryEvent = this.m_retryEvent;
            if (retryEvent != null)
            {
                retryEvent(level);
            }
        }

        /// <summary>
        /// It raises the event after taking level number
        /// </summary>
        /// <param name="level">Level Number</param>
        protected void RaiseStartEvent(int level)
        {
            // Local copy before the null check, as above.
            Start startEvent = this.m_startEvent;
            if (startEvent != null)
            {
                startEvent(level);
            }
        }

        /// <summary>
        /// It raises the event after taking sound on off status
        /// </summary>
        /// <param name="status">Sound Status</param>
        protected void RaiseSoundOnOffEvent(bool status)
        {
            // Local copy before the null check, as above.
            SoundStatus soundStatusEvent = this.m_soundStatusEvent;
            if (soundStatusEvent != null)
            {
                soundStatusEvent(status);
            }
        }
        #endregion    
    }
}

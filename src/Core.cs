using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Android.App;
using Android.Content;
using System.IO;
using Android.OS;
namespace LoveBirds
{
    public class Core : Game
    {
        private const int ReferenceWidth = 800;
        private const int ReferenceHeight = 480;

        private GraphicsDeviceManager m_graphics;
        private SpriteBatch m_spriteBatch;
        private float m_screenWidth;
        private float m_screenHeight;
        private float m_scalingFactorX;
        private float m_scalingFactorY;
        private ILevel m_level;
        private GameState m_gameState;
        private int m_currentLevel;
        private int m_hitCount;
        private Dictionary<int,int> m_hitCntDict = new Dictionary<int, int>();
        private GameData m_gameData;
        private bool m_enableSounds = true;
        private ContentBackup m_contentBackUp;
        private bool m_cannonPos = false;
        private int m_presentlevel = 0;
        private bool m_levelSuccess = false;
        private Song m_song;

        public Core()
        {
            m_graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            m_graphics.IsFullScreen = true;
            m_graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft;

            m_screenWidth = Window.ClientBounds.Width;
            m_screenHeight = Window.ClientBounds.Height;
  
            m_scalingFactorX = m_screenWidth / ReferenceWidth;
            m_scalingFactorY = m_screenHeight / ReferenceHeight;
            
            TargetElapsedTime = TimeSpan.FromTicks(166666);//60 Fps
            InactiveSleepTime = TimeSpan.FromSeconds(1);
        }

        protected override void Initialize()
        {
            try
            {
                m_gameState = GameState.StartMenu;
                TouchPanel.EnabledGestures = GestureType.Tap | GestureType.DoubleTap | GestureType.Hold | GestureType.HorizontalDrag;
                m_contentBackUp = new ContentBackup(Services);
                m_level = null;
                m_spriteBatch = new SpriteBatch(GraphicsDevice);
            }
            catch (Exception e)
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine(e);
#endif
            }
            base.Initialize();
        }
        protected override void LoadContent()
        {
            try
            {
                m_song = m_contentBackUp.LoadSong("Content/bg");
                m_enableSounds = true;
                if (m_enableSounds)
                {
                    MediaPlayer.Play(m_song);
                    MediaPlayer.IsRepeating = true;
                }
            }
            catch (Exception ex)
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine(ex);
#endif
            }
        }

        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime)
        {
            try
            {
                if (Microsoft.Xna.Framework.Input.GamePad.GetState(PlayerIndex.One).Buttons.Back ==
                        ButtonState.Pressed)
                {
                    NotifyQuit();
                }
                GestureSample gestureSample = new GestureSample();
                if (m_level != null)
                {
                    m_gameState = GameState.Running;
                }
                if (m_level != null && m_cannonPos)
                {
                    m_level.Update(gestureSample);
                    m_cannonPos = false;
                }
                while (TouchPanel.IsGestureAvailable)
                {
                    gestureSample = TouchPanel.ReadGesture();
                    if (m_level != null)
                    {
                        m_level.Update(gestureSample);
                    }
                }
                base.Update(gameTime);
            }
            catch (Exception e)
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine(e);
#endif
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            try
            {
                GraphicsDevice.Clear(Color.White);
                m_spriteBatch.Begin();
                if (m_gameState == GameState.StartMenu)
                {
                    if (m_level == null)
                    {
                        SerializeData sd = new SerializeData();
                        m_gameData = sd.LoadData();
                        m_hitCntDict = (m_gameData.HitCount == null)?m_hitCntDict : m_gameData.HitCount;
                        m_presentlevel = m_gameData.LevelNumber;
                        m_level = new TitleScreen();
                        m_level.GameInfo = m_gameData;
                        m_level.ContentBackUp = m_contentBackUp;
                        m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, 0);
                        //Start menu to levels
                        m_level.StartEvent += HandleStartEvent;
                        m_level.SoundStatusEvent += HandleSoundStatusEvent;
                    }
                }
                if (m_gameState == GameState.Running)
                {
                    if (m_level != null)
                    {
                        m_level.Draw(m_spriteBatch);
                    }
                }
                m_spriteBatch.End();
                base.Draw(gameTime);
            }
            catch (Exception e)
            {
                // A screen that fails to draw still ends the batch, so the next frame can begin.
                m_spriteBatch.End();
#if DEBUG
                System.Diagnostics.Debug.WriteLine(e);
#endif
            }
        }

        private int m_cnt = 0;
        /// <summary>
        /// Initializes the level
        /// </summary>
        /// <param name="levelNum"></param>
        private void InitializeLevel(int levelNum)
        {
            try
            {
                m_currentLevel = levelNum;
                m_gameState = GameState.Playing;
                if (m_gameState == GameState.Playing)
                {
                    switch (m_currentLevel)
                    {
                        case 1:
                            m_cnt++;
                            m_level = new Level1(m_cnt);
                            break;
                        case 2:
                            m_level = new Level2();
                            break;
                        case 3:
                            m_level = new Level3();
                            break;
                        case 4:
                            m_level = new Level4();
                            break;
                        case 5:
                            m_level = new Level5();
                            break;
                        case 6:
                            m_level = new Level6();
                            break;
                        case 7:
                            m_level = new Level7();
                            break;
                        case 8:
                            m_level = new Level8();
                            break;
                        case 9:
                            m_level = new Level9();
                            break;
                        case 10:
                            m_level = new Level10();
                            break;
                        case 11:
                            m_level = new Level11();
                            break;
                        case 12:
                            m_level = new Level12();
                            break;
                        case 13:
                            m_level = new Level13();
                            break;
                        case 14:
                            m_level = new Level14();
                            break;
                        case 15:
                            m_level = new Level15();
                            break;
                        default:
                            // There is no such level: the screen shown stays as it is.
                            return;
                    }
                }
                if (m_level != null)
                {
                    m_levelSuccess = false;
                    m_level.GameInfo = m_gameData;
                    m_level.EnableSounds = m_enableSounds;
                    m_level.ContentBackUp = m_contentBackUp;
                    m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, m_currentLevel);
                    //In game to next level
                    m_level.EndLevelEvent += HandleEndLevel;
                    m_level.FailureEvent += HandleFailureEvent;
                    m_level.SuccessEvent += HandleSuccessEvent;
                    m_level.StartEvent += HandleStartEvent;
                    m_level.RetryEvent += HandleRetryEvent;
                    m_level.StageLevelEvent += HandleStageLevelEvent;
                    m_presentlevel = m_currentLevel;
                    if (m_currentLevel > 0)
                    {
                        m_cannonPos = true;
                    }
                }
            }
            catch (Exception e)
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine(e);
#endif
            }
        }

        private void HandleStartEvent(int level)
        {
            if (level == 57)
            {
                m_level = new SelectLevel(m_hitCount);
                m_level.GameInfo = m_gameData;
                m_level.ContentBackUp = m_contentBackUp;
                m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, level);
                //Start(Menu) To Level
                m_level.EndLevelEvent += HandleEndLevel;
            }
            else if (level == 60)
            {
                m_level = new SelectLevel(m_hitCount);
                m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, level);
                //Start(Menu) To Level
                m_level.EndLevelEvent += HandleEndLevel;
            }
            else if (level == (int)LevelEnum.MainMenu)
            {
                SerializeData sd = new SerializeData();
                m_gameData = sd.LoadData();
                m_level = new TitleScreen();
                m_level.GameInfo = m_gameData;
                m_level.ContentBackUp = m_contentBackUp;
                m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, level);
                //Start menu to levels
                m_level.StartEvent += HandleStartEvent;
                m_level.SoundStatusEvent += HandleSoundStatusEvent;
            }
            else if (level == 59)
            {
                m_level = new Resume();
                m_level.GameInfo = m_gameData;
                m_level.ContentBackUp = m_contentBackUp;
                m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, level);
                //Start menu to levels
                m_level.StartEvent += HandleStartEvent;
            }
            else
            {
                InitializeLevel(level);
            }
        }

        private void HandleSoundStatusEvent(bool status)
        {
            m_enableSounds = status;
            if (status == false)
            {
                MediaPlayer.Stop();
            }
            else
            {
                MediaPlayer.Play(m_song);
            }
        }

        private void HandleRetryEvent(int level)
        {
            m_currentLevel = level;
            InitializeLevel(m_currentLevel);
        }

        private void HandleEndLevel(int level)
        {
            m_level.EndLevelEvent -= HandleEndLevel;
            m_currentLevel = level;
            m_currentLevel++;
            InitializeLevel(m_currentLevel);
        }

        private void HandleFailureEvent(int level)
        {
            m_levelSuccess = false;
            m_presentlevel = level;
            SerializeData sd = new SerializeData();
            m_gameData = sd.LoadData();
            m_level.FailureEvent -= HandleFailureEvent;
            m_level = null;
            m_level = new FailureScreen();
            m_level.GameInfo = m_gameData;
            m_level.ContentBackUp = m_contentBackUp;
            m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, level);
            m_level.RetryEvent += HandleRetryEvent;
            m_level.StageLevelEvent += HandleStageLevelEvent;
            level--;
        }

        private void HandleSuccessEvent(int level, int hitCount)
        {
            SerializeData sd = new SerializeData();
            m_gameData = sd.LoadData();
            if (m_hitCntDict.ContainsKey(level))
            {
                this.m_hitCount -= m_hitCntDict[level];
                m_hitCntDict.Remove(level);
                m_hitCntDict.Add(level,hitCount);
                this.m_hitCount += hitCount;
            }
            else
            {
                m_hitCntDict.Add(level, hitCount);
                this.m_hitCount += hitCount;
            }
            m_levelSuccess = true;
            m_level = new SuccessScreen(hitCount,m_hitCntDict);
            m_level.GameInfo = m_gameData;
            m_level.ContentBackUp = m_contentBackUp;
            m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, level);
            m_level.EndLevelEvent += HandleEndLevel;
            m_level.StageLevelEvent += HandleStageLevelEvent;
            m_level.RetryEvent += HandleRetryEvent;
        }

        private void HandleStageLevelEvent(int level)
        {
            if (m_levelSuccess)
            {
                level++;
                m_level = new SelectLevel(m_hitCount, m_hitCntDict);
                m_level.ContentBackUp = m_contentBackUp;
                m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, level);
                //In game to next level
                m_level.StageLevelEvent += HandleStageLevelEvent;
                m_level.EndLevelEvent += HandleEndLevel;
                m_level.SuccessEvent += HandleSuccessEvent;
                m_levelSuccess = false;
            }
            else
            {
                m_level = new SelectLevel(m_hitCount, m_hitCntDict);
                m_level.ContentBackUp = m_contentBackUp;
                m_level.Initialize(m_spriteBatch, m_contentBackUp, m_graphics, m_scalingFactorX, m_scalingFactorY, level);

                //In game to next level
                m_level.StageLevelEvent += HandleStageLevelEvent;
                m_level.EndLevelEvent += HandleEndLevel;
                m_level.SuccessEvent += HandleSuccessEvent;

            }
        }
        private void NotifyQuit()
        {
            new AlertDialog.Builder(Game.Activity)
                .SetMessage("Do you really want to exit?")
                .SetNegativeButton("Cancel", (sender, args) => { })
                .SetPositiveButton("Ok", (sender, args) =>
                {
                    if (m_levelSuccess)
                    {
                        m_currentLevel++;
                        SerializeData sl = new SerializeData();
                        GameData gd = new GameData();
                        m_presentlevel = m_currentLevel;
                        gd.LevelNumber = m_presentlevel;
                        gd.HitCount = m_hitCntDict;
                        sl.Save(gd);
                        m_levelSuccess = false;
                        Process.KillProcess(Process.MyPid());
                        Dispose();
                    }
                    else
                    {
                        SerializeData sl = new SerializeData();
                        GameData gd = new GameData();
                        gd.LevelNumber = m_presentlevel;
                        gd.HitCount = m_hitCntDict;
                        sl.Save(gd);
                        Process.KillProcess(Process.MyPid());
                        Dispose();
                    }
                })
                .Create()
                .Show();
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoveBirds.Tests
{
    /// <summary>
    /// The game as Activity1 joins it, run a frame at a time, with touches fed as the Android
    /// stand-in feeds them, and a fresh app data folder of its own.
    /// </summary>
    internal sealed class Session : IDisposable
    {
        public Session(GameData saved = null, string appData = null)
        {
            AppData = appData ?? Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            if (saved != null)
            {
                new SerializeData().Save(saved);
            }
            Activity1 activity = new Activity1();
            Microsoft.Xna.Framework.Game.Activity = activity;
            Game = new Core();
            Game.IsFixedTimeStep = false;
            activity.SetContentView(Game.Window);
            Frames(2);
        }

        public string AppData { get; private set; }

        public Core Game { get; private set; }

        public ILevel Screen
        {
            get
            {
                return Get<ILevel>(Game, "m_level");
            }
        }

        /// <summary>
        /// Initializes a screen with the game's own sprite batch, content and graphics, as Core
        /// does.
        /// </summary>
        public void Initialize(ILevel screen, float scaleX, float scaleY, int level)
        {
            screen.Initialize(Get<SpriteBatch>(Game, "m_spriteBatch"), Get<ContentBackup>(Game, "m_contentBackUp"), Get<GraphicsDeviceManager>(Game, "m_graphics"), scaleX, scaleY, level);
        }

        /// <summary>
        /// Reads a private field of the object or of one of its base classes.
        /// </summary>
        public static T Get<T>(object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                {
                    return (T)info.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Game.RunOneFrame();
            }
        }

        /// <summary>
        /// Runs frames until the screen is of type T, for at most the given count.
        /// </summary>
        public T FramesUntil<T>(int most) where T : ILevel
        {
            for (int i = 0; i < most && !(Screen is T); i++)
            {
                Frames(1);
            }
            return Assert.IsType<T>(Screen);
        }

        /// <summary>
        /// Play on the title, level 1 on the map and OK on its help page.
        /// </summary>
        public Level1 StartLevelOne()
        {
            Tap(700, 400);
            Tap(175, 330);
            Tap(620, 360);
            return Assert.IsType<Level1>(Screen);
        }

        /// <summary>
        /// Fires one bird from the cannon with a drag ending at height y, and lets it fly.
        /// </summary>
        public void Shoot(int y)
        {
            Drag(150, 300, y);
            Frames(80);
        }

        public void Tap(int x, int y)
        {
            AndroidGameActivity.Touch(TouchLocationState.Pressed, new Vector2(x, y));
            Frames(1);
            AndroidGameActivity.Touch(TouchLocationState.Released, new Vector2(x, y));
            Frames(2);
        }

        /// <summary>
        /// A finger pressed at (x, fromY), moved down or up to (x, toY) and lifted.
        /// </summary>
        public void Drag(int x, int fromY, int toY)
        {
            AndroidGameActivity.Touch(TouchLocationState.Pressed, new Vector2(x, fromY));
            Frames(1);
            for (int step = 1; step <= 5; step++)
            {
                AndroidGameActivity.Touch(TouchLocationState.Moved, new Vector2(x, fromY + (toY - fromY) * step / 5));
                Frames(1);
            }
            AndroidGameActivity.Touch(TouchLocationState.Released, new Vector2(x, toY));
            Frames(2);
        }

        public void Dispose()
        {
            Game.Dispose();
            // Run deletes the GL contexts that disposed games leave queued; without a Run they
            // are deleted here, or a later Run in this process deletes them after SDL has gone.
            typeof(GraphicsDevice).GetMethod("DisposeContexts", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Directory.Delete(AppData, true);
        }
    }
}

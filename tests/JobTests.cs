/*
 * Drives the game as a player would: each fact opens a Session, with or without saved GameData,
 * taps, drags or shoots at screen points, then checks the screen shown or a private field read
 * through Session.Get. One fact instead invokes Activity1's OnCreate while a pool task watches
 * Game.Instance; another runs the built game as its own dotnet process, works it with xdotool and
 * checks its save in a Session. XDG_CONFIG_HOME, pointed at a new temp folder, gives a run its own
 * save location.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace LoveBirds.Tests
{
    /// <summary>
    /// One test a job, through Core as Activity1 joins it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Drag heights that, in order, match the gold, the red and the yellow bird and miss twice:
        /// three matches with the five birds of level 1.
        /// </summary>
        private static readonly int[] s_threeMatches = { 369, 384, 414, 250, 250 };

        [Fact]
        public void StartShowsTheTitleScreen()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory().FullName);
            Activity1 activity = new Activity1();
            // Game.Instance is not public, so reflection reads it; its value before the start lets
            // the watcher tell the new Core from a game left there by an earlier test.
            PropertyInfo instance = typeof(Microsoft.Xna.Framework.Game).GetProperty("Instance", BindingFlags.Static | BindingFlags.NonPublic);
            object before = instance.GetValue(null);
            ILevel shown = null;
            Task watcher = Task.Run(() =>
            {
                // Polls every 100 ms for at most 30 s until the new Core's m_level holds a screen,
                // then calls Exit on that Core, so the game started below is told to end.
                Stopwatch clock = Stopwatch.StartNew();
                Core core = null;
                while (shown == null && clock.Elapsed < TimeSpan.FromSeconds(30))
                {
                    Thread.Sleep(100);
                    core = instance.GetValue(null) == before ? null : instance.GetValue(null) as Core;
                    shown = core == null ? null : Session.Get<ILevel>(core, "m_level");
                }
                core?.Exit();
            });
            // OnCreate is protected, so it is invoked by reflection with a null Bundle.
            typeof(Activity1).GetMethod("OnCreate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(activity, new object[] { null });
            // Waiting first makes shown final before the game is disposed; after 30 s with no
            // screen, shown stays null and the type check fails.
            watcher.Wait();
            ((IDisposable)instance.GetValue(null)).Dispose();
            Assert.IsType<TitleScreen>(shown);
        }

        [Fact]
        public void SoundButtonTurnsTheMusicOffAndOn()
        {
            using (Session session = new Session())
            {
                // The sound button at (30, 425) turns the playing music off with one tap and on
                // with the next; NotEqual lets either a paused or a stopped player pass.
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                session.Tap(30, 425);
                Assert.NotEqual(MediaState.Playing, MediaPlayer.State);
                session.Tap(30, 425);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }

        [Fact]
        public void PlayOpensTheMapWithoutProgressAndResumeWithIt()
        {
            using (Session session = new Session())
            {
                // Play is at (700, 400): with no saved level it opens the map, and with
                // LevelNumber 3 it opens the resume screen.
                session.Tap(700, 400);
                Assert.IsType<SelectLevel>(session.Screen);
            }
            using (Session session = new Session(new GameData { LevelNumber = 3 }))
            {
                session.Tap(700, 400);
                Assert.IsType<Resume>(session.Screen);
            }
        }

        [Fact]
        public void ResumePlaysTheSavedLevelAndStartOverOpensTheMap()
        {
            using (Session session = new Session(new GameData { LevelNumber = 3 }))
            {
                session.Tap(700, 400);
                // Resume's button at (320, 170) starts the saved level, and the one at (320, 260)
                // opens the map.
                session.Tap(320, 170);
                Assert.IsType<Level3>(session.Screen);
            }
            using (Session session = new Session(new GameData { LevelNumber = 3 }))
            {
                session.Tap(700, 400);
                session.Tap(320, 260);
                Assert.IsType<SelectLevel>(session.Screen);
            }
            // One tap starts the level once, and a saved level past the last leaves the resume
            // screen as it was, with one handler for its start event.
            using (Session session = new Session(new GameData { LevelNumber = 1 }))
            {
                session.Tap(700, 400);
                session.Tap(320, 170);
                Assert.IsType<Level1>(session.Screen);
                Assert.Equal(1, Session.Get<int>(session.Game, "m_cnt"));
            }
            using (Session session = new Session(new GameData { LevelNumber = 16 }))
            {
                session.Tap(700, 400);
                Resume resume = Assert.IsType<Resume>(session.Screen);
                session.Tap(320, 170);
                Assert.Same(resume, session.Screen);
                Assert.Single(Session.Get<Delegate>(resume, "m_startEvent").GetInvocationList());
            }
        }

        [Fact]
        public void MapStartsAnOpenLevelAndNotALockedOne()
        {
            using (Session session = new Session())
            {
                // With no progress, a tap at (195, 185) leaves the map up, while level 1's node at
                // (175, 330) starts Level1.
                session.Tap(700, 400);
                session.Tap(195, 185);
                Assert.IsType<SelectLevel>(session.Screen);
                session.Tap(175, 330);
                Assert.IsType<Level1>(session.Screen);
            }
        }

        [Fact]
        public void DragAimsReleaseFiresAndOnlyTheSameColourCounts()
        {
            using (Session session = new Session())
            {
                Level1 level = session.StartLevelOne();
                // A shot at 369 matches the first bird of s_threeMatches: the cannon's angle must
                // then be negative, level 1's five birds to fire drop to 4 and m_hitCount becomes
                // 1.
                session.Shoot(369);
                Assert.True(level.Cannon.angle < 0);
                Assert.Equal(4, level.CurrentBulletBirdsCount);
                Assert.Equal(1, Session.Get<int>(level, "m_hitCount"));
                // The same height again must set wings and leave m_hitCount at 1.
                session.Shoot(369);
                Assert.True(Session.Get<bool>(level, "wings"));
                Assert.Equal(1, Session.Get<int>(level, "m_hitCount"));
            }
        }

        [Fact]
        public void PauseOverlayResumesSelectsALevelAndRetries()
        {
            using (Session session = new Session())
            {
                Level1 level = session.StartLevelOne();
                // Pause is at (720, 20); on the overlay, (480, 275) resumes, (240, 270) opens the
                // map and (375, 270) retries with a new Level1 object.
                session.Tap(720, 20);
                Assert.True(Session.Get<bool>(level, "m_paused"));
                session.Tap(480, 275);
                Assert.False(Session.Get<bool>(level, "m_paused"));
                session.Drag(300, 250, 300);
                Assert.Same(level, session.Screen);
                session.Tap(720, 20);
                session.Tap(240, 270);
                Assert.IsType<SelectLevel>(session.Screen);
                session.Tap(175, 330);
                level = Assert.IsType<Level1>(session.Screen);
                session.Tap(720, 20);
                session.Tap(375, 270);
                Assert.NotSame(level, Assert.IsType<Level1>(session.Screen));
            }
        }

        [Fact]
        public void SuccessScreenGoesToTheNextLevelTheMapOrARetry()
        {
            // The success screen's buttons share height 280: 520 leads to Level2, 240 to the map
            // and 400 retries; each button needs a fresh Session.
            Dictionary<int, Type> buttons = new Dictionary<int, Type> { { 520, typeof(Level2) }, { 240, typeof(SelectLevel) }, { 400, typeof(Level1) } };
            foreach (KeyValuePair<int, Type> button in buttons)
            {
                using (Session session = new Session())
                {
                    session.StartLevelOne();
                    // Three matches in five shots must bring success within 100 frames.
                    foreach (int y in s_threeMatches)
                    {
                        session.Shoot(y);
                    }
                    session.FramesUntil<SuccessScreen>(100);
                    session.Tap(button.Key, 280);
                    Assert.IsType(button.Value, session.Screen);
                }
            }
        }

        [Fact]
        public void FailureScreenRetriesTheLevel()
        {
            using (Session session = new Session())
            {
                session.StartLevelOne();
                // Five misses at 250 use up level 1's birds; the failure screen's button at (350,
                // 260) then restarts the level.
                for (int shot = 0; shot < 5; shot++)
                {
                    session.Shoot(250);
                }
                session.FramesUntil<FailureScreen>(100);
                session.Tap(350, 260);
                Assert.IsType<Level1>(session.Screen);
            }
        }

        [Fact]
        public void BackThenOkSavesProgressThatTheNextStartLoads()
        {
            string appData = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            new SerializeData().Save(new GameData { LevelNumber = 2, HitCount = new Dictionary<int, int> { { 1, 3 } } });
            // The built game runs as its own process with the same config folder, so xdotool can
            // click its window and press Escape; it gets 5 s to open.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Core).Assembly.Location + "\"");
            start.Environment["XDG_CONFIG_HOME"] = appData;
            using (Process game = Process.Start(start))
            {
                Thread.Sleep(5000);
                // Play, which opens the resume screen, then Back and the dialog's Ok.
                foreach (string step in new[] { "mousemove 700 400 click 1", "key Escape", "mousemove 443 199 click 1" })
                {
                    Process.Start("xdotool", step).WaitForExit();
                    Thread.Sleep(1500);
                }
                // Ok must end the game within 10 s; a game still running is killed before the
                // assert fails.
                bool ended = game.WaitForExit(10000);
                if (!ended)
                {
                    game.Kill();
                }
                Assert.True(ended);
            }
            using (Session session = new Session(appData: appData))
            {
                // The next start reads level 2 and level 1's count of 3 back unchanged, and
                // Resume's upper button starts Level2.
                GameData data = new SerializeData().LoadData();
                Assert.Equal(2, data.LevelNumber);
                Assert.Equal(3, data.HitCount[1]);
                session.Tap(700, 400);
                session.Tap(320, 170);
                Assert.IsType<Level2>(session.Screen);
            }
        }
    }
}

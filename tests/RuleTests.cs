/*
 * Checks the rules under the screens by calling the game's types directly: the save store, the
 * map's locks, level 12's success screen, movement, vertical scaling, a failed draw and the start
 * of every level. A Session supplies the Core, its SpriteBatch and Initialize, and taps are
 * GestureSamples passed straight to Update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

namespace LoveBirds.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: saved progress, the map's locks and the fifteen levels.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// A tap on the map's node of each level, placed so that it touches no other node.
        /// </summary>
        private static readonly Dictionary<int, Point> s_nodes = new Dictionary<int, Point>
        {
            { 3, new Point(245, 100) }, { 4, new Point(355, 25) }, { 7, new Point(660, 137) },
            { 13, new Point(525, 130) },
        };

        [Fact]
        public void ProgressRoundTripsAndAMissingOrUnreadableSaveGivesAFreshGame()
        {
            // The folder new does not exist yet: loading gives a fresh GameData, with level 0 and
            // no HitCount, and Save must still write into it.
            string appData = Path.Combine(Directory.CreateTempSubdirectory().FullName, "new");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            SerializeData store = new SerializeData();
            GameData fresh = store.LoadData();
            Assert.Equal(0, fresh.LevelNumber);
            Assert.Null(fresh.HitCount);

            store.Save(new GameData { LevelNumber = 4, HitCount = new Dictionary<int, int> { { 1, 3 }, { 2, 5 }, { 3, 4 } } });
            GameData loaded = store.LoadData();
            Assert.Equal(4, loaded.LevelNumber);
            Assert.Equal(new Dictionary<int, int> { { 1, 3 }, { 2, 5 }, { 3, 4 } }, loaded.HitCount);

            // A cut-off file that cannot be parsed must load as level 0 rather than throw.
            File.WriteAllText(Path.Combine(appData, "LoveBirds.xml"), "<Object");
            Assert.Equal(0, store.LoadData().LevelNumber);
        }

        /// <summary>
        /// stars[i] is the hit count of level i + 1. The cases fix the line: 3 and 3 open level 3
        /// but not level 4; levels 1 to 6 summing 21 keep level 7 shut and 22 open it; levels 1 to
        /// 12 summing 42 keep level 13 shut and 43 open it.
        /// </summary>
        [Theory]
        [InlineData(new[] { 3, 3 }, 3, true)]
        [InlineData(new[] { 3, 3 }, 4, false)]
        [InlineData(new[] { 3, 4, 4, 3, 4, 3 }, 7, false)]
        [InlineData(new[] { 3, 4, 4, 3, 4, 4 }, 7, true)]
        [InlineData(new[] { 3, 4, 4, 3, 4, 4, 3, 3, 3, 3, 4, 4 }, 13, false)]
        [InlineData(new[] { 3, 4, 4, 3, 4, 4, 3, 3, 3, 3, 4, 5 }, 13, true)]
        [InlineData(new[] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 }, 7, true)]
        [InlineData(new[] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 }, 13, true)]
        public void MapOpensALevelOnlyAfterTheOneBeforeItAndEnoughStars(int[] stars, int level, bool opens)
        {
            using (Session session = new Session())
            {
                Dictionary<int, int> hitCounts = new Dictionary<int, int>();
                for (int i = 0; i < stars.Length; i++)
                {
                    hitCounts.Add(i + 1, stars[i]);
                }
                SelectLevel map = new SelectLevel(0, hitCounts);
                SpriteBatch sprite = Session.Get<SpriteBatch>(session.Game, "m_spriteBatch");
                session.Initialize(map, 1, 1, 0);
                List<int> started = new List<int>();
                // The handler adds one, so the event's argument is read as a zero-based index:
                // level 3 comes as 2.
                map.EndLevelEvent += (index) => started.Add(index + 1);
                sprite.Begin();
                map.Draw(sprite);
                sprite.End();
                // started must then hold the tapped level alone, or nothing while that level is
                // locked.
                map.Update(new GestureSample(GestureType.Tap, TimeSpan.Zero, s_nodes[level].ToVector2(), Vector2.Zero, Vector2.Zero, Vector2.Zero));
                Assert.Equal(opens ? new[] { level } : new int[0], started);
            }
        }

        [Theory]
        [InlineData(30, false)]
        [InlineData(43, true)]
        public void LevelTwelveLeadsOnOnlyAboveFortyTwoStarsAndElseShowsWhy(int stars, bool opens)
        {
            using (Session session = new Session())
            {
                SpriteBatch sprite = Session.Get<SpriteBatch>(session.Game, "m_spriteBatch");
                // The whole star total goes in as one entry, under key 1, for level 12.
                SuccessScreen screen = new SuccessScreen(3, new Dictionary<int, int> { { 1, stars } });
                session.Initialize(screen, 1, 1, 12);
                List<int> next = new List<int>();
                screen.EndLevelEvent += next.Add;
                // A tap on the next-level button at (520, 280): with 43 stars the event reports
                // 12; with 30 it reports nothing and sets m_showLock42, which is read after the
                // draw that follows.
                screen.Update(new GestureSample(GestureType.Tap, TimeSpan.Zero, new Vector2(520, 280), Vector2.Zero, Vector2.Zero, Vector2.Zero));
                sprite.Begin();
                screen.Draw(sprite);
                sprite.End();
                Assert.Equal(opens ? new[] { 12 } : new int[0], next);
                Assert.Equal(!opens, Session.Get<bool>(screen, "m_showLock42"));
            }
        }

        [Fact]
        public void ASpaceLevelMovesEachShownBirdOnceAFrame()
        {
            using (Session session = new Session())
            {
                typeof(Core).GetMethod("HandleStartEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(session.Game, new object[] { 6 });
                Level6 level = Assert.IsType<Level6>(session.Screen);
                session.Shoot(250);
                Bird first = level.Birds.Find((bird) => bird.GameParam.ObjectId == 19);
                int frames = Session.Get<int>(first, "m_frames");
                // Ten frames must add exactly 10 to m_frames of the bird with object id 19: one
                // move a frame, not more.
                session.Frames(10);
                Assert.Equal(frames + 10, Session.Get<int>(first, "m_frames"));
            }
        }

        [Fact]
        public void FractionalSpeedsKeepToThePathAndAFiredBirdFalls()
        {
            // At speed 0.5 along the path from (100, 100) to (110, 100), 100 steps must keep X
            // within 100 to 110.
            Bird bird = new Bird(new ObjectParams { Direction = Direction.Vertical, Speed = 0.5f });
            BroomStick broom = new BroomStick(new ObjectParams { Speed = 0.5f });
            foreach (List<Point> path in new[] { bird.Path, broom.BroomPath })
            {
                path.Add(new Point(100, 100));
                path.Add(new Point(110, 100));
            }
            for (int step = 0; step < 100; step++)
            {
                bird.SetPosition();
                broom.SetPosition();
            }
            Assert.InRange(bird.GameParam.m_X, 100, 110);
            Assert.InRange(broom.GameParam.m_X, 100, 110);

            // A fired bird at height 100 with m_Time 1 must move down, to a greater Y, in one
            // step.
            BulletBird fired = new BulletBird(new ObjectParams { PositionY = 100 });
            fired.ReferenceObject = new GameObject(new ObjectParams());
            fired.m_Time = 1;
            fired.SetPosition();
            Assert.True(fired.GameParam.PositionY > 100);
        }

        [Fact]
        public void HeightsFollowTheVerticalScale()
        {
            using (Session session = new Session())
            {
                Level15 level = new Level15();
                // A vertical scale of 0.5 must reach the cannon and set the first monster at
                // height 150.
                session.Initialize(level, 1, 0.5f, 15);
                Assert.Equal(0.5f, level.Cannon.m_scalingFactorY);
                Assert.Equal(150, level.Monsters[0].GameParam.PositionY);
            }
        }

        [Fact]
        public void AScreenThatFailsToDrawLeavesTheNextFrameFreeToDraw()
        {
            using (Session session = new Session())
            {
                // A Resume that was never initialized is shown for one frame, then the title
                // screen is put back.
                FieldInfo screen = typeof(Core).GetField("m_level", BindingFlags.Instance | BindingFlags.NonPublic);
                object title = screen.GetValue(session.Game);
                screen.SetValue(session.Game, new Resume());
                session.Frames(1);
                screen.SetValue(session.Game, title);
                // Begin throws while a batch is still begun, so this Begin and End prove that the
                // failed frame ended its batch.
                SpriteBatch sprite = Session.Get<SpriteBatch>(session.Game, "m_spriteBatch");
                sprite.Begin();
                sprite.End();
            }
        }

        [Fact]
        public void EveryLevelInitializesAndDraws()
        {
            using (Session session = new Session())
            {
                SpriteBatch sprite = Session.Get<SpriteBatch>(session.Game, "m_spriteBatch");
                MethodInfo start = typeof(Core).GetMethod("HandleStartEvent", BindingFlags.Instance | BindingFlags.NonPublic);
                // Each of levels 1 to 15 must start as LevelN, be running and draw three frames
                // without throwing.
                for (int number = 1; number <= 15; number++)
                {
                    start.Invoke(session.Game, new object[] { number });
                    Level level = (Level)session.Screen;
                    Assert.Equal("Level" + number, level.GetType().Name);
                    Assert.Equal(GameStatus.Running, Session.Get<GameStatus>(level, "m_status"));
                    for (int frame = 0; frame < 3; frame++)
                    {
                        sprite.Begin();
                        level.Draw(sprite);
                        sprite.End();
                    }
                }
            }
        }
    }
}

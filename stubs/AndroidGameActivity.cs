// Stand-in for MonoGame's Android layer, which is not on these machines: the activity that hosts
// the game, Game.Activity, and the device's part on DesktopGL. The left mouse button is fed into
// TouchPanel as one finger, as the touchscreen would be, and Escape is the Back key, held on a
// virtual SDL game controller.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.App;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The activity that shows the game's window and hands it the device's input.
    /// </summary>
    public class AndroidGameActivity : Activity
    {
        private const string Sdl = "libSDL2-2.0.so.0";
        private const uint MouseMotion = 0x400;
        private const uint MouseButtonDown = 0x401;
        private const uint MouseButtonUp = 0x402;
        private const byte LeftButton = 1;
        private const int GameControllerType = 1;
        private const int BackButton = 4;

        private static readonly MethodInfo s_addEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.Static | BindingFlags.NonPublic, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) });
        private static readonly EventFilter s_watch = OnSdlEvent;
        private static IntPtr s_backJoystick;
        private static bool s_fingerDown;
        private static bool s_escapeDown;

        /// <summary>
        /// Shows the game's window: from here on the mouse is the finger and Escape the Back key.
        /// </summary>
        public void SetContentView(GameWindow window)
        {
            SDL_DelEventWatch(s_watch, IntPtr.Zero);
            SDL_AddEventWatch(s_watch, IntPtr.Zero);
            s_backJoystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(GameControllerType, 6, 15, 0));
            window.KeyDown += (sender, args) =>
            {
                if (args.Key == Keys.Escape && !s_escapeDown)
                {
                    s_escapeDown = true;
                    SDL_JoystickSetVirtualButton(s_backJoystick, BackButton, 1);
                    SDL_JoystickUpdate();
                }
            };
            window.KeyUp += (sender, args) =>
            {
                if (args.Key == Keys.Escape)
                {
                    s_escapeDown = false;
                }
            };
        }

        /// <summary>
        /// Feeds one finger into TouchPanel, as the touchscreen does.
        /// </summary>
        public static void Touch(TouchLocationState state, Vector2 position)
        {
            s_addEvent.Invoke(null, new object[] { 0, state, position });
        }

        /// <summary>
        /// A Back press lasts until the dialog that it opened is answered, as on Android, where
        /// one press of the key is one press of Back.
        /// </summary>
        internal static void BackHandled()
        {
            SDL_JoystickSetVirtualButton(s_backJoystick, BackButton, 0);
            SDL_JoystickUpdate();
        }

        private static unsafe int OnSdlEvent(IntPtr userData, IntPtr sdlEvent)
        {
            uint type = *(uint*)sdlEvent;
            // Button and motion events both hold the mouse position at bytes 20 and 24.
            byte* mouse = (byte*)sdlEvent;
            Vector2 position = new Vector2(*(int*)(mouse + 20), *(int*)(mouse + 24));
            if ((type == MouseButtonDown || type == MouseButtonUp) && mouse[16] == LeftButton)
            {
                s_fingerDown = type == MouseButtonDown;
                Touch(s_fingerDown ? TouchLocationState.Pressed : TouchLocationState.Released, position);
            }
            else if (type == MouseMotion && s_fingerDown)
            {
                Touch(TouchLocationState.Moved, position);
            }
            return 1;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int EventFilter(IntPtr userData, IntPtr sdlEvent);

        [DllImport(Sdl)]
        private static extern void SDL_AddEventWatch(EventFilter filter, IntPtr userData);

        [DllImport(Sdl)]
        private static extern void SDL_DelEventWatch(EventFilter filter, IntPtr userData);

        [DllImport(Sdl)]
        private static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);

        [DllImport(Sdl)]
        private static extern IntPtr SDL_JoystickOpen(int index);

        [DllImport(Sdl)]
        private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [DllImport(Sdl)]
        private static extern void SDL_JoystickUpdate();
    }

    /// <summary>
    /// Game.Activity, the activity that hosts the game, which MonoGame's Android layer gives Game.
    /// </summary>
    public static class GameActivityExtension
    {
        private static AndroidGameActivity s_activity;

        extension(Game)
        {
            public static AndroidGameActivity Activity
            {
                get
                {
                    return s_activity;
                }
                set
                {
                    s_activity = value;
                }
            }
        }
    }
}

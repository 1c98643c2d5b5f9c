// Stand-in for Android.App, which is not on these machines: the activity that the host starts,
// its attribute, and the alert dialog, shown as an SDL message box over the game.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Content;
using Android.OS;

namespace Android.App
{
    /// <summary>
    /// An Android activity; the host creates the launcher activity and calls OnCreate.
    /// </summary>
    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle bundle)
        {
        }

        /// <summary>
        /// The host's part: what Android does at launch, create the activity marked as the main
        /// launcher and call its OnCreate.
        /// </summary>
        public static void Main()
        {
            Type launcher = Assembly.GetEntryAssembly().GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            ((Activity)Activator.CreateInstance(launcher)).OnCreate(null);
        }
    }

    /// <summary>
    /// The manifest entry of an activity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    /// <summary>
    /// A message with a negative and a positive button; Show waits for the choice and calls the
    /// handler of the button chosen.
    /// </summary>
    public class AlertDialog
    {
        private string m_message;
        private string m_negativeText;
        private string m_positiveText;
        private EventHandler<DialogClickEventArgs> m_negative;
        private EventHandler<DialogClickEventArgs> m_positive;

        public void Show()
        {
            IntPtr message = Marshal.StringToCoTaskMemUTF8(m_message);
            IntPtr title = Marshal.StringToCoTaskMemUTF8(string.Empty);
            IntPtr negative = Marshal.StringToCoTaskMemUTF8(m_negativeText);
            IntPtr positive = Marshal.StringToCoTaskMemUTF8(m_positiveText);
            SdlMessageBoxButton[] buttons =
            {
                new SdlMessageBoxButton { Flags = EscapeKeyDefault, Id = NegativeButton, Text = negative },
                new SdlMessageBoxButton { Flags = ReturnKeyDefault, Id = PositiveButton, Text = positive },
            };
            GCHandle pinned = GCHandle.Alloc(buttons, GCHandleType.Pinned);
            int chosen = NegativeButton;
            try
            {
                SdlMessageBoxData data = new SdlMessageBoxData { Title = title, Message = message, ButtonCount = buttons.Length, Buttons = pinned.AddrOfPinnedObject() };
                SDL_ShowMessageBox(ref data, out chosen);
            }
            finally
            {
                pinned.Free();
                Marshal.FreeCoTaskMem(message);
                Marshal.FreeCoTaskMem(title);
                Marshal.FreeCoTaskMem(negative);
                Marshal.FreeCoTaskMem(positive);
            }
            Microsoft.Xna.Framework.AndroidGameActivity.BackHandled();
            EventHandler<DialogClickEventArgs> handler = chosen == PositiveButton ? m_positive : m_negative;
            if (handler != null)
            {
                handler(this, new DialogClickEventArgs(chosen));
            }
        }

        private const uint ReturnKeyDefault = 1;
        private const uint EscapeKeyDefault = 2;
        private const int NegativeButton = -2;
        private const int PositiveButton = -1;

        [StructLayout(LayoutKind.Sequential)]
        private struct SdlMessageBoxButton
        {
            public uint Flags;
            public int Id;
            public IntPtr Text;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SdlMessageBoxData
        {
            public uint Flags;
            public IntPtr Window;
            public IntPtr Title;
            public IntPtr Message;
            public int ButtonCount;
            public IntPtr Buttons;
            public IntPtr ColorScheme;
        }

        [DllImport("libSDL2-2.0.so.0")]
        private static extern int SDL_ShowMessageBox(ref SdlMessageBoxData data, out int buttonId);

        /// <summary>
        /// Builds an AlertDialog.
        /// </summary>
        public class Builder
        {
            private AlertDialog m_dialog = new AlertDialog();

            public Builder(Context context)
            {
            }

            public Builder SetMessage(string message)
            {
                m_dialog.m_message = message;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                m_dialog.m_negativeText = text;
                m_dialog.m_negative = handler;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                m_dialog.m_positiveText = text;
                m_dialog.m_positive = handler;
                return this;
            }

            public AlertDialog Create()
            {
                return m_dialog;
            }
        }
    }
}

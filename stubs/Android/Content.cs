// Stand-in for the parts of Android.Content, Android.Content.PM, Android.Runtime, Android.Views
// and Android.Widget that the game names; Android is not on these machines.
using System;

namespace Android.Content
{
    /// <summary>
    /// What an activity is to the dialogs that it opens.
    /// </summary>
    public class Context
    {
    }

    /// <summary>
    /// Which button of a dialog was chosen.
    /// </summary>
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        Multiple,
        SingleTop,
        SingleTask,
        SingleInstance,
    }

    public enum ScreenOrientation
    {
        Landscape = 0,
        SensorLandscape = 6,
    }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 0x10,
        KeyboardHidden = 0x20,
        Orientation = 0x80,
    }
}

namespace Android.Runtime
{
    /// <summary>
    /// The resource ids are fixed here, so there is nothing to update.
    /// </summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Views
{
}

namespace Android.Widget
{
}

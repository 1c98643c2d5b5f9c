/*
 * Starts the game on Android. The activity stores itself in Game.Activity before it builds Core,
 * then shows Core's window as its content and starts the game loop.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using LoveBirds;

namespace LoveBirds
{
    /// <summary>
    /// Listing orientation and keyboard changes here makes Android pass them to this running
    /// activity instead of recreating it. SingleInstance keeps the activity to a single instance.
    /// </summary>
    [Activity(Label = "LoveBirds", MainLauncher = true, Icon = "@drawable/icon",Theme="@style/Theme.Splash",AlwaysRetainTaskState=true,LaunchMode= Android.Content.PM.LaunchMode.SingleInstance,ScreenOrientation=Android.Content.PM.ScreenOrientation.SensorLandscape,ConfigurationChanges=( Android.Content.PM.ConfigChanges.Orientation| Android.Content.PM.ConfigChanges.KeyboardHidden| Android.Content.PM.ConfigChanges.Keyboard))]
    public class Activity1 : Microsoft.Xna.Framework.AndroidGameActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Game.Activity = this;
            Core g = new Core();
            SetContentView(g.Window);
            g.Run();
        }
    }
}

/*
 * Launcher activity that shows the SplashScreen layout in portrait while MvvmCross starts;
 * NoHistory keeps it out of the back stack.
 */
using Android.App;
using Android.Content.PM;
using MvvmCross.Droid.Views;

namespace BloggerApp.Droid
{
    [Activity(Label = "@string/app_name", MainLauncher = true, Icon = "@mipmap/icon"
         ,Theme="@style/Theme.Splash"
      ,NoHistory = true
        , ScreenOrientation = ScreenOrientation.Portrait
        )]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen()
            : base(Resource.Layout.SplashScreen)
        {
        }
    }
}

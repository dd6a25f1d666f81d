/*
 * Tests that starting the app through TestApp lands on FirstView bound to FirstViewModel, and that
 * the info button appears only when BLConstants.showSource is set; each TestApp is disposed to
 * restore console output and stop its server.
 */
using Android.App;
using Android.Views;
using AndroidDevice;
using BloggerApp.Core;
using BloggerApp.Core.ViewModels;
using BloggerApp.Droid;
using BloggerApp.Droid.Views;
using Xunit;

namespace BloggerApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OpensFirstViewBoundToFirstViewModel()
        {
            using (var app = new TestApp())
            {
                var output = app.Start();

                var view = Assert.IsType<FirstView>(Device.Top);
                Assert.IsType<FirstViewModel>(view.ViewModel);
                Assert.Contains("[toast] Cannot find appstore", output);
                Assert.Equal(ViewStates.Gone, view.FindViewById(Resource.Id.btninfo).Visibility);
                Assert.Contains("view btninfo is not visible", app.Run("click btninfo"));
                // The command is rejected here, so its entire output is just the usage text and a
                // newline.
                Assert.Equal(DeviceConsole.Usage + "\n", app.Run("open 1"));

                app.Run("back");
                // Going back from the only open view leaves the device with no top view.
                Assert.Null(Device.Top);
            }
        }

        [Fact]
        public void InfoButton_WithShowSource_OpensTheInformationDialog()
        {
            // The flag is static and shared by every test, so the finally block resets it to false
            // even if an assertion fails.
            BLConstants.showSource = true;
            try
            {
                using (var app = new TestApp())
                {
                    app.Start();

                    Assert.Equal(ViewStates.Visible, Device.Top.FindViewById(Resource.Id.btninfo).Visibility);
                    Assert.Equal("[dialog] Information: " + BLConstants.sourceinfo + "\n", app.Run("click btninfo"));
                }
            }
            finally
            {
                BLConstants.showSource = false;
            }
        }
    }
}

/*
 * Starts the app on the device console against the content server and drives it with device
 * commands such as screen, tap N, click NAME and back. Each test checks what ends up in the
 * database, what the top activity shows and what is printed. Failures are forced by editing the
 * server's data through EditData or by stopping the server. Each case then goes through a refresh
 * click or a second Start. Db and ListedItems read the current state: the database manager from
 * the Mvx container, and the number of items in the list screen's view model.
 */
using System.Linq;
using System.Text.Json.Nodes;
using Android.App;
using Android.Widget;
using BloggerApp.Core;
using BloggerApp.Core.ViewModels;
using BloggerApp.Droid;
using BloggerApp.Droid.Views;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Platform;
using Xunit;

namespace BloggerApp.Tests
{
    public class NetworkJobTests
    {
        private static IDBManagerService Db => Mvx.Resolve<IDBManagerService>();

        /// <summary>
        /// Casts the top activity to FirstView, so it throws unless the list screen is on top.
        /// </summary>
        private static int ListedItems => ((FirstViewModel)((FirstView)Device.Top).ViewModel).FbFriendItemSource.Count;

        [Fact]
        public void FirstRun_StoresTheDecodedTokenAndShowsTheBanner()
        {
            using (var app = new TestApp())
            {
                // The database is seeded before Start with an Email to keep and an empty
                // FBUserToken. After the first run, FBUserToken holds the two ad units joined by
                // ';' while Email keeps its seeded value.
                TestApp.InitializeSetup(app.DataDir);
                Db.UpdateUserDefaults(new DBUserDefaults { Email = "kept", FBUserToken = "" });

                var output = app.Start();

                var settings = Db.GetAllRecords<DBUserDefaults>().Single();
                Assert.Equal(("banner-unit-34;fullpage-unit-34", "kept"), (settings.FBUserToken, settings.Email));
                // The banner shown is the first unit of that pair.
                Assert.Contains("[banner ad] banner-unit-34\n", output);
            }
        }

        [Fact]
        public void MenuDownload_StoresEachVersionDecodedAndListsTheHeadings()
        {
            using (var app = new TestApp())
            {
                // A first start with no stored menu shows the download toast.
                Assert.Contains("[toast] Downloading. Please Wait.", app.Start());

                var items = Db.GetAllMenuITems(0).OrderBy(i => i.Id).ToList();
                // The server base64-encodes DisplayName and InsideText for EVersion 2 and 3
                // entries. These plain headings, accents included, show that the app stores them
                // decoded.
                Assert.Equal(new[] { "Welcome", "Café notes", "Intro video", "" }, items.Select(i => i.DisplayName));
                // The stored text keeps a literal backslash-n, which the article view later shows
                // as a real line break.
                Assert.Equal("Welcome to the reader.\\nNew posts arrive every week.", items[0].InsideText);
                Assert.Equal("Crème brûlée for everyone.\\nSecond line.", items[1].InsideText);
                Assert.Equal((3, "https://videos.example/embed/intro"), (items[2].type, items[2].InsideText));
                Assert.Equal(("", ""), (items[3].InsideText, items[3].ImageGuid));
                // ImageGuid is stored as a full URL: BLConstants.serverURL, then
                // /api/appmenus/getimage/, then the image id.
                Assert.Equal(BLConstants.serverURL + "/api/appmenus/getimage/img-101", items[0].ImageGuid);
                // The screen listing numbers rows from 1. Row 2 shows the image URL and then the
                // heading, separated by two spaces.
                Assert.Contains("  2. image " + BLConstants.serverURL + "/api/appmenus/getimage/img-102  \"Café notes\"\n", app.Run("screen"));
            }
        }

        [Fact]
        public void DownloadFailure_ShowsTheToastAndKeepsTheList()
        {
            using (var app = new TestApp())
            {
                app.Start();
                // With menu 1 removed from the data, the server answers 404. The refresh click
                // must then toast the failure and keep the four listed items.
                app.EditData(data => data["menus"].AsObject().Remove("1"));

                Assert.Contains("[toast] Unable to download. Please Restart.", app.Run("click myButton"));
                Assert.Equal(4, ListedItems);

                // A stopped server gives a connection failure rather than a 404, and must lead to
                // the same toast and an unchanged list.
                app.StopServer();
                Assert.Contains("[toast] Unable to download. Please Restart.", app.Run("click myButton"));
                Assert.Equal(4, ListedItems);
            }
        }

        [Fact]
        public void Refresh_AddsNewEntriesWithoutDoublingStoredOnes()
        {
            using (var app = new TestApp())
            {
                app.Start();
                // Entry 105 is new, EVersion 1 and plain text. After the refresh the database
                // holds 101 to 105 once each, so the four known ids are not stored again.
                app.EditData(data => data["menus"]["1"].AsArray().Add(JsonNode.Parse("{\"Id\": 105, \"type\": 1, \"EVersion\": 1, \"DisplayName\": \"Fresh\", \"InsideText\": \"New\"}")));

                app.Run("click myButton");

                Assert.Equal(new int?[] { 101, 102, 103, 104, 105 }, Db.GetAllMenuITems(0).Select(i => i.Id).OrderBy(i => i));
                Assert.Equal(5, ListedItems);
                Assert.Contains("\"Fresh\"", app.Run("screen"));
            }
        }

        [Fact]
        public void OpenArticle_ShowsTextImageAndAdAndCountsTheHit()
        {
            using (var app = new TestApp())
            {
                app.Start();

                // tap 2 clicks the second list row, the Café notes article.
                var output = app.Run("tap 2");

                var view = Assert.IsType<DetailView>(Device.Top);
                // The stored backslash-n now shows as a real newline in the details text.
                Assert.Equal("Crème brûlée for everyone.\nSecond line.", view.FindViewById<TextView>(Resource.Id.textViewDetails).Text);
                Assert.Equal(BLConstants.serverURL + "/api/appmenus/getimage/img-102",
                    ((LinearLayout)view.ContentView).Children.OfType<MvxImageView>().Single().ImageUrl);
                Assert.Contains("[full-page ad] fullpage-unit-34 shown", output);
                // The hit text is the article text with its line break written as /n. (1) is the
                // server's count for that text.
                Assert.Contains("hit: Crème brûlée for everyone./nSecond line. (1)", output);
                // back finishes the detail activity and returns to the list.
                app.Run("back");
                Assert.IsType<FirstView>(Device.Top);
            }
        }

        [Fact]
        public void OpenVideo_LoadsTheUrlShowsBothAdsAndCountsTheHit()
        {
            using (var app = new TestApp())
            {
                app.Start();

                // Row 3 is the type 3 entry, whose InsideText is the video URL. That URL is loaded
                // in the web view and also sent as the hit text.
                var output = app.Run("tap 3");

                Assert.IsType<VideoDetailView>(Device.Top);
                Assert.Contains("[web] https://videos.example/embed/intro\n", output);
                Assert.Contains("[banner ad] banner-unit-34\n", output);
                Assert.Contains("[full-page ad] fullpage-unit-34 shown\n", output);
                Assert.Contains("hit: https://videos.example/embed/intro (1)\n", output);
            }
        }

        [Fact]
        public void SecondStart_DownloadsNothingAndShowsTheBannerAtOnce()
        {
            using (var app = new TestApp())
            {
                app.Start();
                // With app 34's ad units gone from the server data, the banner still appears first
                // on the second start, which only the units stored by the first run can give.
                app.EditData(data => data["advtokens"].AsObject().Remove("34"));

                var output = app.Start();

                // No download toast, the same four list items and a single settings row show that
                // the second start reuses the stored data.
                Assert.DoesNotContain("Downloading", output);
                Assert.StartsWith("[banner ad] banner-unit-34\n", output);
                Assert.Equal(4, ListedItems);
                Assert.Single(Db.GetAllRecords<DBUserDefaults>());
            }
        }
    }
}

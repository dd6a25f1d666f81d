/*
 * Tests the app's core services, mostly resolved from the Mvx container. They cover the helper
 * service's key, encryption and platform answers, the database manager's handling of user defaults
 * and menu items, how the HTTP request classes build method, body and headers, and how the job
 * manager passes parameters and reports 1 or 0. Each test that resolves a service first calls
 * TestApp.Start or TestApp.InitializeSetup, so Mvx.Resolve has something to return. The request
 * test builds its objects directly and needs no setup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Bloggerapp.Core.BackgroundJobsLayer;
using BloggerApp.Core;
using BloggerApp.Core.BackgroundJobsLayer;
using BloggerApp.Droid.Utility;
using MvvmCross.Platform;
using Xunit;

namespace BloggerApp.Tests
{
    public class CoreServicesTests
    {
        [Fact]
        public void HelperService_EncryptsDecryptsAndUsesThePlatform()
        {
            // Start runs before Mvx.Resolve, so the helper comes from the started app; the using
            // block disposes the app afterwards.
            using (var app = new TestApp())
            {
                app.Start();
                var helper = Mvx.Resolve<IBAHelperService>();
                // The keys come from the helper itself at BLConstants.keySize. Text encrypted with
                // the public key must decrypt back exactly with the matching private key, and the
                // accented characters check that non-ASCII text survives the round trip.
                var keys = helper.GenerateKeys(BLConstants.keySize);
                var secret = helper.Encrypt("Crème brûlée", keys.PublicKey);

                Assert.NotEqual("Crème brûlée", secret);
                Assert.Equal("Crème brûlée", helper.Decrypt(secret, keys.PrivateKey));
                // The operating system is expected to be reported as "1", and the notification
                // token, read through the MaHelperDroid implementation, as empty.
                Assert.Equal("1", helper.GetOperatingSystem());
                Assert.Equal("", ((MaHelperDroid)helper).GetNotificationToken());
                // helper.vibrate is handed to app.Capture, and the captured output must mention a
                // 500 vibration.
                Assert.Contains("[vibrate] 500", app.Capture(helper.vibrate));
            }
        }

        [Fact]
        public void Settings_UpdateCopiesOnlyItsFields()
        {
            TestApp.InitializeSetup();
            var db = Mvx.Resolve<IDBManagerService>();
            // A freshly set-up database has no user defaults yet, so GetUserDefaults gives null.
            Assert.Null(db.GetUserDefaults());
            db.UpdateUserDefaults(new DBUserDefaults { UserID = 7, PublicKey = "pub", NotificationToken = "device", Email = "a@b" });

            // The second update brings a new UserID and PublicKey but no NotificationToken or
            // Email. The asserts show which fields it copies: UserID, PublicKey and
            // NotificationToken keep 7, "pub" and "device", while FBUserToken and LoginStatus take
            // the new values. Email ends null, although the first call set it to "a@b".
            var stored = db.UpdateUserDefaults(new DBUserDefaults { UserID = 9, PublicKey = "other", FBUserToken = "x;y", LoginStatus = true });

            // Single fails if an update added a second row, so both calls must share one settings
            // record, the one whose ID the second call returned.
            var read = db.GetAllRecords<DBUserDefaults>().Single();
            Assert.Equal(stored.ID, read.ID);
            Assert.Equal((7, "pub", "device"), (read.UserID, read.PublicKey, read.NotificationToken));
            Assert.Equal(("x;y", true, null), (read.FBUserToken, read.LoginStatus, read.Email));
        }

        [Fact]
        public void MenuItems_NewOnesAreKeptAndKnownIdsSkipped()
        {
            TestApp.InitializeSetup();
            var db = Mvx.Resolve<IDBManagerService>();

            // The second item with Id 1 is skipped, so "first" stays, while both items without an
            // Id are stored. The list reads first, no id, no id, then the two nameless items from
            // InsertAll.
            db.AddMenuItem(new DBMenuItem { Id = 1, DisplayName = "first" });
            db.AddMenuItem(new DBMenuItem { Id = 1, DisplayName = "again" });
            db.AddMenuItem(new DBMenuItem { DisplayName = "no id" });
            db.AddMenuItem(new DBMenuItem { DisplayName = "no id" });
            db.InsertAll(new DBBase[] { new DBMenuItem { Id = 2 }, new DBMenuItem { Id = 3 } });

            var items = db.GetAllMenuITems(0);
            Assert.Equal(new[] { "first", "no id", "no id", null, null }, items.Select(i => i.DisplayName));
            // Every stored row, including the two without an Id, gets its own LocalID.
            Assert.Equal(items.Count, items.Select(i => i.LocalID).Distinct().Count());

            // Update writes the new name back to the same row, and Delete removes the first "no
            // id" item. That leaves four rows, which DeleteAll then reports as its count.
            items[0].DisplayName = "changed";
            db.Update(items[0]);
            db.Delete(items[1]);
            Assert.Equal(new[] { "changed", "no id", null, null }, db.GetAllRecords<DBMenuItem>().Select(i => i.DisplayName));
            Assert.Equal(4, db.DeleteAll<DBMenuItem>());
            Assert.Empty(db.GetAllMenuITems(0));
        }

        [Fact]
        public async Task Requests_SetMethodBodyAndHeaders()
        {
            // A GET has no content and sends Accept: application/json.
            var get = new BaseGetRequest { ServerUrl = "http://h/x" }.GetHttpRequestMessage();
            Assert.Equal((HttpMethod.Get, null), (get.Method, get.Content));
            Assert.Equal(new[] { "application/json" }, get.Headers.GetValues("Accept"));

            // The POST body is the JSON text exactly as given, with the given content type. Two
            // Accept values are expected, and AddAuthorizationToken puts AuthorizationValue into
            // the Authorization header.
            var post = new BasePostRequest { ServerUrl = "http://h/x", JsonRequestBody = "{\"a\":1}", ContentType = "application/json",
                AddAuthorizationToken = true, AuthorizationValue = "Bearer t" }.GetHttpRequestMessage();
            Assert.Equal("{\"a\":1}", await post.Content.ReadAsStringAsync());
            Assert.Equal("application/json", post.Content.Headers.ContentType.MediaType);
            Assert.Equal(2, post.Headers.GetValues("Accept").Count());
            Assert.Equal("Bearer t", post.Headers.GetValues("Authorization").Single());

            // With AddHeaders false, the Authorization header is left out even though
            // AddAuthorizationToken is true. A PUT without a body still carries content, which
            // reads as an empty string.
            var put = new BasePutRequest { ServerUrl = "http://h/x", ContentType = "application/json", AddHeaders = false, AddAuthorizationToken = true }
                .GetHttpRequestMessage();
            Assert.Equal((HttpMethod.Put, ""), (put.Method, await put.Content.ReadAsStringAsync()));
            Assert.False(put.Headers.Contains("Authorization"));
            Assert.Equal(HttpMethod.Delete, new BaseDeleteRequest { ServerUrl = "http://h/x", ContentType = "text/plain" }.GetHttpRequestMessage().Method);

            // The menu URL is BLConstants.serverURL plus /api/appmenus/menu/ and the id.
            // assignParms serializes the query, here a filter on "Id", into the body, and this
            // request sends no Accept header.
            var menu = new GetMenuRequest("1");
            menu.assignParms(new ListQueryObject(new List<FilterOperators> { new FilterOperators("Id", "0", FilterOps.eq, OrderOps.asc) }, 20, 10));
            Assert.Equal(BLConstants.serverURL + "/api/appmenus/menu/1", menu.ServerUrl);
            Assert.Contains("\"Id\"", menu.JsonRequestBody);
            Assert.False(menu.GetHttpRequestMessage().Headers.Contains("Accept"));
            // The hit text goes into the URL as it is, space included.
            Assert.Equal(BLConstants.serverURL + "/api/appmenus/apphit/a b", new AddHitRequest("a b").ServerUrl);
        }

        /// <summary>
        /// Records what the job manager hands the job, two entries per run: the parameters, then
        /// the file parameter. Seen is static and shared by both job classes.
        /// </summary>
        public class RecordingJob : BLJob
        {
            public static List<object> Seen = new List<object>();

            public override string GetName() => "recording";

            public override Task DoJob()
            {
                Seen.Add(GetParameters());
                Seen.Add(GetFileParameter());
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Throws from DoJob before anything is recorded, so only the manager's failure result
        /// shows.
        /// </summary>
        public class FailingJob : RecordingJob
        {
            public override Task DoJob() => throw new System.InvalidOperationException();
        }

        [Fact]
        public async Task JobManager_HandsParametersToTheJobAndReportsFailures()
        {
            TestApp.InitializeSetup();
            var jobs = Mvx.Resolve<IBLJobManagerService>();
            var param = new Dictionary<string, string> { ["k"] = "v" };
            var file = new byte[] { 1, 2 };
            // Seen is static, so it is cleared before the runs start.
            RecordingJob.Seen.Clear();

            // Each Execute method returns 1 when the job ran. It returns 0 when the job threw, or
            // when the type is not a job, as with typeof(object).
            Assert.Equal(1, await jobs.ExecuteJob(typeof(RecordingJob)));
            Assert.Equal(1, await jobs.ExecuteJobWithParm(typeof(RecordingJob), param));
            Assert.Equal(1, await jobs.ExecuteJobWithFileParm(typeof(RecordingJob), param, file));
            Assert.Equal(0, await jobs.ExecuteJob(typeof(FailingJob)));
            Assert.Equal(0, await jobs.ExecuteJob(typeof(object)));
            Assert.Equal(0, await jobs.ExecuteJobWithParm(typeof(FailingJob), param));
            Assert.Equal(0, await jobs.ExecuteJobWithFileParm(typeof(FailingJob), param, file));

            // Only the three RecordingJob runs add entries. ExecuteJob passes neither value,
            // ExecuteJobWithParm only the dictionary, and ExecuteJobWithFileParm both.
            Assert.Equal(new object[] { null, null, param, null, param, file }, RecordingJob.Seen);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Android.App;
using Device;
using MantisService;
using Prilavex.Android;
using Prilavex.Android.Activities;
using Xunit;

namespace App.Tests
{
    // The MantisConnect stand-in with the app's Mantis project, the route web service stand-in, and the phone's data folder; the tests run one
    // after another, as the phone and the Mantis client keep their state in static fields.
    public sealed class PhoneFixture : IDisposable
    {
        public readonly MantisServer Mantis;
        public readonly PrilavexService.Service Routes = PrilavexService.Service.Start();
        public readonly string DataRoot = Path.Combine(Path.GetTempPath(), "app-tests-" + Guid.NewGuid().ToString("N"));

        public PhoneFixture()
        {
            var store = new MantisStore();
            store.AddUser("applog", "YOUR_PASSWORD");
            store.AddProject(31, "PrilavexAppLog", "Log", "Crash");
            store.AddMember(31, "applog");
            Mantis = MantisServer.Start(FreePort(), store);
            Environment.SetEnvironmentVariable("MANTIS_SOAP_URL", Mantis.Url);
            Environment.SetEnvironmentVariable("PRILAVEX_SERVICE_URL", Routes.Url);
            Environment.SetEnvironmentVariable("ANDROID_DATA_ROOT", DataRoot);
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The Twitter stand-in with the app's own key and secret; the app is pointed at it.</summary>
        public TwitterService.TwitterServer StartTwitter()
        {
            var res = Android.Content.Res.Resources.App;
            var twitter = TwitterService.TwitterServer.Start(FreePort(), res.GetString(Resource.String.TwitterSharingKey), res.GetString(Resource.String.TwitterSharingSecret));
            Environment.SetEnvironmentVariable("TWITTER_API_URL", twitter.Url);
            return twitter;
        }

        /// <summary>The app's folder of log and stack-trace files waiting for Mantis.</summary>
        public string MantisDir { get { return Path.Combine(DataRoot, "prilavex.android", "files", "mantis"); } }

        /// <summary>Starts the app on a phone with an empty data folder, but for the files of the Mantis folder.</summary>
        public Phone Start(params string[] pendingFiles)
        {
            if (Directory.Exists(DataRoot))
                Directory.Delete(DataRoot, true);
            Directory.CreateDirectory(MantisDir);
            foreach (var file in pendingFiles)
                File.WriteAllText(Path.Combine(MantisDir, file), "a line of " + file);
            return Phone.Start(typeof(PrilavexApplication).Assembly);
        }

        /// <summary>Starts the app with a favourite route and opens its route screen from the Favorieten tab, as the
        /// user does: that screen has the star, more info and the start of the ride.</summary>
        public Phone FavouriteRouteScreen(string routeId, string title)
        {
            var phone = Start();
            var data = ((Prilavex.Android.Activities.BaseActivity)ActivityThread.Current).DataService;
            data.AddRoute(new Prilavex.Model.Route { RouteId = routeId, Title = title, Distance = "30", Region = "region4" });
            data.SetFavourites(null, null, routeId);
            phone.Run("tap Favorieten");
            phone.Tap(title);
            return phone;
        }

        public Issue[] Issues(string category)
        {
            lock (Mantis.Store.Sync)
                return Mantis.Store.Issues.Where(i => i.Category == category).ToArray();
        }

        public void Dispose()
        {
            Mantis.Dispose();
            Routes.Dispose();
        }
    }

    [CollectionDefinition("Phone")]
    public class PhoneCollection : ICollectionFixture<PhoneFixture> { }

    [Collection("Phone")]
    public class AppTests
    {
        readonly PhoneFixture fixture;

        public AppTests(PhoneFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void Start_OpensTheHomeTabAmongFiveTabs_AndPublishesThePendingLog()
        {
            var phone = fixture.Start("Log-1111111111.txt");

            string screen = phone.Run("screen");
            Assert.Null(phone.Crash);
            Assert.Contains("activity TabNavigatorActivity", screen);
            Assert.Contains("tab=HOME", screen);
            foreach (var tab in new[] { "Home", "Favorieten", "Historie", "Winkel", "Instellingen" })
                Assert.Contains("#tab_text \"" + tab + "\"", screen);
            Assert.Contains("#buttonRoute \"Mijn routes\"", screen);
            Assert.Contains("#buttonMakeRoute \"Route maken\"", screen);

            var log = fixture.Issues("Log").Single(i => i.Attachments.Any(a => a.FileName == "Log-1111111111.txt"));
            Assert.Equal("a line of Log-1111111111.txt", Encoding.UTF8.GetString(log.Attachments[0].Content));
            Assert.False(File.Exists(Path.Combine(fixture.MantisDir, "Log-1111111111.txt")));
        }

        [Fact]
        public void Tabs_EachShowsItsScreen_AndBackReturnsToTheOneBefore()
        {
            var phone = fixture.Start();

            phone.Run("tap Favorieten");
            Assert.Contains("#emptyElement \"U heeft nog geen favorieten.\"", phone.Run("screen"));
            phone.Run("tap Historie");
            Assert.Contains("#emptyElement \"U heeft nog geen routes gefietst.\"", phone.Run("screen"));
            phone.Run("tap Winkel");
            Assert.Contains("#shop_all_routes_button \"Alle routes\"", phone.Run("screen"));
            phone.Run("tap Instellingen");
            Assert.Contains("#row_poi_name \"Mijn account\"", phone.Run("screen"));
            phone.Run("tap Home");
            Assert.Contains("#buttonMakeRoute", phone.Run("screen"));

            phone.Run("back");
            Assert.Contains("#row_poi_name \"Mijn account\"", phone.Run("screen"));
            phone.Run("back");
            Assert.Contains("#shop_all_routes_button", phone.Run("screen"));
            Assert.Null(phone.Crash);
        }

        [Fact]
        public void Message_IsShownAgain_AfterTheAppIsStartedAnew()
        {
            for (int start = 0; start < 2; start++)
            {
                var phone = fixture.Start();
                phone.Run("tap buttonMakeRoute");
                phone.Run("tap nextButton");
                Assert.Contains("dialog \"Opgelet\": \"Kies ten minste twee punten op de kaart.\"", phone.Run("screen"));
                phone.Run("dialog positive");
            }
        }

        [Fact]
        public void Message_AfterTheNoDataMessage_HasOnlyItsOwnButton()
        {
            fixture.Routes.Stop();
            Phone phone;
            try
            {
                phone = fixture.Start();
                phone.Run("tap buttonMakeRoute");
                Assert.Contains("dialog: \"Het laden is mislukt.\" [negative: OK] [positive: Opnieuw]", phone.Run("screen"));
            }
            finally
            {
                fixture.Routes.Listen();
            }
            phone.Run("dialog positive");
            phone.Run("tap nextButton");
            Assert.Contains("dialog \"Opgelet\": \"Kies ten minste twee punten op de kaart.\" [positive: OK]", phone.Run("screen"));
        }

        [Fact]
        public void Crash_OnTheUiThread_ReachesMantisAsAnIssueWithTheStackTrace()
        {
            var phone = fixture.Start();

            new Android.OS.Handler().Post(() => { throw new InvalidOperationException("broken by the test"); });
            phone.Pump();

            Assert.NotNull(phone.Crash);
            var crash = fixture.Issues("Crash").Single(i => Encoding.UTF8.GetString(i.Attachments[0].Content).Contains("broken by the test"));
            Assert.StartsWith("Stacktrace-", crash.Attachments[0].FileName);
            Assert.Equal(31, crash.ProjectId);
            Assert.Empty(Directory.GetFiles(fixture.MantisDir));
        }

        [Fact]
        public void Back_OnTheFirstScreen_LeavesTheApp()
        {
            var phone = fixture.Start();

            phone.Run("back");

            Assert.Null(phone.Crash);
            Assert.Empty(ActivityThread.Activities);
        }

        [Fact]
        public void Favourites_ListTheSavedRoute_WithItsRegionByName()
        {
            var phone = fixture.Start();
            var dataService = ((BaseActivity)ActivityThread.Current).DataService;
            dataService.AddRoute(new Prilavex.Model.Route { RouteId = "12", Title = "Rondje Veere", Distance = "25", Region = "region4" });
            dataService.SetFavourites(null, null, "12");

            phone.Run("tap Favorieten");

            string screen = phone.Run("screen");
            Assert.Contains("#title \"Rondje Veere\"", screen);
            Assert.Contains("#description \"Walcheren, 25 km\"", screen);
            Assert.DoesNotContain("U heeft nog geen favorieten.", screen);
        }
    }
}

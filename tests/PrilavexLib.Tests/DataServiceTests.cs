using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Prilavex.Lib.Android;
using Prilavex.Model;
using Xunit;

namespace PrilavexLib.Tests
{
    /// <summary>The jobs of the data layer, through AndroidDataService as the app creates it, against the route web service stand-in.</summary>
    [Collection("service")]
    public class DataServiceTests
    {
        const string Password = "secret";
        readonly PrilavexService.Service server;

        public DataServiceTests(ServiceFixture fixture) { server = fixture.Service; }

        static AndroidDataService Open() { return new Phone().Open(); }

        static string NewAccount()
        {
            string email = Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.example";
            Assert.Equal("OK", Open().CreateAccount(email, Password, false, "Visser", "Anna").Result);
            return email;
        }

        void WhileDown(Action action)
        {
            server.Stop();
            try { action(); }
            finally { server.Listen(); }
        }

        [Fact]
        public void RouteListsByDistanceAndByPriceForOneRegionAndForAll()
        {
            var ds = Open();
            Assert.Equal(new[] { "15", "12" }, ds.GetRouteListByDistance("region4").Select(r => r.RouteId));
            Assert.Equal(new[] { "12", "21", "15" }, ds.GetRouteListByPrice("").Select(r => r.RouteId));
            Assert.Equal(new[] { "15", "12", "21" }, ds.GetRouteListByDistance("").Select(r => r.RouteId));
            var schouwen = ds.GetRouteListByPrice("region2").Single();
            Assert.Equal(51.65, schouwen.StartLat, 4);
            Assert.Equal("1.99", schouwen.Price);
            Assert.Equal(new[] { "12" }, Open().GetRouteListByDistance("region4", null, true).Select(r => r.RouteId));
        }

        [Fact]
        public void RoutesChangedSinceALocalTimeOnAPhoneInTheDutchTimeZone()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Amsterdam");
            TimeZoneInfo.ClearCachedData();
            try
            {
                // route 15 changed on 1 April 2014 at 00:00 UTC, 02:00 summer time
                Assert.Equal(new[] { "15", "21" }, Open().GetRouteListByDistance("", new DateTime(2014, 4, 1, 2, 0, 0)).Select(r => r.RouteId));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void RouteDetailsAreStoredAndReadBackWithTheServerStopped()
        {
            var ds = Open();
            ds.GetRouteListByDistance("");
            var fetched = ds.GetRouteDetails("15");
            Assert.Equal(4, fetched.RoutePoints.Count);
            Assert.Equal("Veere harbour", fetched.SpecialPoints[1].Title);
            Assert.Equal("6.56", fetched.SpecialPoints[0].DistanceToNextnode);

            RouteDetail stored = null;
            WhileDown(() => stored = ds.GetRouteDetails("15"));
            Assert.Equal(fetched.Content, stored.Content);
            Assert.Equal(fetched.RoutePoints.Select(p => p.Latitude), stored.RoutePoints.Select(p => p.Latitude));
            Assert.Equal(new[] { "Abbey", "Veere harbour" }, stored.SpecialPoints.Select(p => p.Title));
            Assert.Equal(2, stored.Pictures.Count);
            byte[] picture = new WebClient().DownloadData(stored.Pictures[0]);
            Assert.Equal(0x89, picture[0]);
        }

        [Fact]
        public void PoisOfARouteAPoiByIdPoiDetailsAndPoiTypeSettings()
        {
            var ds = Open();
            Assert.Equal(new[] { 101, 102 }, ds.GetPOIList("12").Select(p => p.poiID).OrderBy(i => i));
            var cafe = ds.GetPoiByID(101, "12");
            Assert.Equal("Westkapelle", cafe.poiAddressTown);
            Assert.Equal("10:00 - 18:00", cafe.poiDay1OpeningAndClosing);
            Assert.Equal("", cafe.poiDay3OpeningAndClosing);
            Assert.Equal("2014-10-31", cafe.EndTimestamp);
            Assert.Equal("Free coffee", cafe.offerTitle);
            Assert.EndsWith("/files/sound.wav", cafe.SoundFragment);
            Assert.Equal("Bike shop", ds.GetPoiByID(103, "15").poiTitle);

            Assert.Equal("Middelburg", ds.GetPOIDetails(103).poiAddressTown);
            POIDetail stored = null;
            WhileDown(() => stored = ds.GetPOIDetails(103));
            Assert.Equal("4,5", stored.poiType);
            Assert.Equal("Ten percent off", stored.offerTitle);

            var types = ds.GetSettings();
            Assert.Equal(Enumerable.Range(1, 8).Reverse(), types.Select(t => t.Id));
            Assert.All(types, t => Assert.True(t.Status));
            var ferry = types.Single(t => t.Id == 7);
            Assert.Equal("icon_ferry.png", ferry.ImagePath);
            ferry.Status = false;
            ds.UpdateSettings(ferry);
            Assert.Equal(new[] { 7 }, ds.GetSettings().Where(t => !t.Status).Select(t => t.Id));
        }

        [Fact]
        public void RouteNodesAndTheAdjacentNodesOfANode()
        {
            var ds = Open();
            var nodes = ds.GetRouteNodes();
            Assert.Equal(9, nodes.Count);
            Assert.Equal(new[] { "1", "2", "7", "8" }, nodes.Single(n => n.RouteNodeId == "3").AdjacentNodes.OrderBy(s => s));

            var adjacent = ds.GetAdjacentRouteNodes("3");
            Assert.Equal(new[] { "1", "2", "7", "8" }, adjacent.Select(a => a.NodeID).OrderBy(s => s));
            var veere = adjacent.Single(a => a.NodeID == "8");
            Assert.Equal(51.4988, veere.StartPoint.Latitude, 4);
            Assert.Equal(3.666, veere.EndPoint.Longitude, 4);
            Assert.Equal(3, veere.AdjacentNodes.Count);
            Assert.Equal("6.56", veere.Distance);
        }

        [Fact]
        public void CreateAccountTwiceAndGetItWithTheRightAndAWrongPassword()
        {
            string email = Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.example";
            var created = Open().CreateAccount(email, Password, true, "Visser", "Anna");
            Assert.Equal("OK", created.Result);
            Assert.True(created.UserId > 0);
            var refused = Open();
            Assert.Equal("USEREXISTS", refused.CreateAccount(email, "other", false, "Bakker", "Piet").Error);
            Assert.Null(refused.GetAccount(email, "other"));

            var account = Open().GetAccount(email, Password);
            Assert.Equal(created.UserId, account.UserID);
            Assert.Equal("Anna", account.FirstName);
            Assert.True(account.Newsletter);
            Assert.Null(Open().GetAccount(email, "wrong"));
        }

        [Fact]
        public void AnAccountKeepsAPlusInItsEmailAndAnAmpersandInItsNameAndPassword()
        {
            string email = "anna+" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.example";
            Assert.Equal("OK", Open().CreateAccount(email, "ge&heim", false, "Jansen & Zn", "Anna").Result);

            var account = Open().GetAccount(email, "ge&heim");
            Assert.Equal(email, account.Email);
            Assert.Equal("Jansen & Zn", account.Name);
            Assert.Null(Open().GetAccount(email, "ge"));
        }

        [Fact]
        public void FavouritesAndFavouritePoisSetRemoveAndSynchronizeAfterLogIn()
        {
            string email = NewAccount();
            var ds = Open();
            Assert.Equal("OK", ds.SetFavourites(email, Password, "12").Status);
            ds.SetFavourites(email, Password, "21");
            Assert.Equal(new[] { "12", "21" }, ds.GetRemoteFavourites(email, Password).Select(f => f.RouteId));
            ds.RemoveFavorite(email, Password, "12");
            Assert.False(ds.IsFavorite("12"));
            Assert.Equal(new[] { "21" }, ds.GetRemoteFavourites(email, Password).Select(f => f.RouteId));
            ds.SetFavouritePOIs(email, Password, 101);
            ds.SetFavouritePOIs(email, Password, 104);
            ds.RemoveFavoritePOI(email, Password, 101);
            Assert.Equal(new[] { 104 }, ds.GetRemoteFavouritePOI(email, Password).Select(f => f.PoiID));

            var other = Open();
            other.SetFavourites("", "", "15");
            other.SetFavouritePOIs("", "", 103);
            other.Synchronize(email, Password);
            Assert.Equal(new[] { "15", "21" }, other.GetRemoteFavourites(email, Password).Select(f => f.RouteId).OrderBy(s => s));
            Assert.Equal(new[] { "15", "21" }, other.GetLocalFavourites().Select(f => f.RouteId).OrderBy(s => s));
            Assert.Equal(new[] { 103, 104 }, other.GetRemoteFavouritePOI(email, Password).Select(f => f.PoiID).OrderBy(i => i));

            string empty = NewAccount();
            other.Synchronize(empty, Password);
            Assert.Equal(new[] { "15", "21" }, other.GetRemoteFavourites(empty, Password).Select(f => f.RouteId).OrderBy(s => s));
            Assert.Equal(new[] { 103, 104 }, other.GetRemoteFavouritePOI(empty, Password).Select(f => f.PoiID).OrderBy(i => i));
        }

        [Fact]
        public void HistorySetGetJoinedToRoutesAndRemove()
        {
            string email = NewAccount();
            var ds = Open();
            ds.GetRouteListByDistance("");
            Assert.Equal("OK", ds.SetHistory(email, Password, new HistoryElement { RouteId = "21", Timestamp = "5/1/2014" }).Status);
            ds.SetHistory(email, Password, new HistoryElement { RouteId = "12", Timestamp = "6/1/2014" });

            var other = Open();
            other.GetRouteListByDistance("");
            var history = other.GetHistory(email, Password);
            Assert.Equal("Dunes of Schouwen", history.Single(h => h.RouteId == "21").Route.Title);
            Assert.Equal("6/1/2014", history.Single(h => h.RouteId == "12").Timestamp);

            ds.RemoveHistory(email, Password, "21");
            Assert.Equal(new[] { "12" }, ds.GetLocalHistory().Select(h => h.RouteId));
            Assert.Equal(new[] { "12" }, ds.GetRemoteHistory(email, Password).Select(h => h.RouteId));
        }

        [Fact]
        public void MyRoutesBuyListAndRemove()
        {
            string email = NewAccount();
            var ds = Open();
            ds.GetRouteListByDistance("");
            Assert.Empty(ds.GetMyRouteList());
            Assert.True(ds.BuyRoute("15").IsBought);
            Assert.Equal(new[] { "15" }, ds.GetMyRouteList().Select(r => r.RouteId));
            ds.SetFavourites(email, Password, "15");

            ds.RemoveRoute("15", email, Password);
            Assert.Empty(ds.GetMyRouteList());
            Assert.False(ds.GetRouteDetails("15").IsBought);
            Assert.False(ds.IsFavorite("15"));
            Assert.Empty(ds.GetRemoteFavourites(email, Password));
        }

        [Fact]
        public void WithTheServerDownASetIsQueuedAndRepeatedOnceTheServerIsUp()
        {
            string email = NewAccount();
            var ds = Open();
            WhileDown(() =>
            {
                Assert.Null(ds.SetFavourites(email, Password, "12"));
                Assert.True(ds.IsFavorite("12"));
            });
            Assert.Empty(ds.GetRemoteFavourites(email, Password));

            ds.RepeatRequest();
            Assert.Equal(new[] { "12" }, ds.GetRemoteFavourites(email, Password).Select(f => f.RouteId));
        }

        // error paths the jobs rest on

        [Fact]
        public void TheQueueIsKeptAcrossARestartOfTheApp()
        {
            string email = NewAccount();
            var phone = new Phone();
            var ds = phone.Open();
            WhileDown(() => ds.SetHistory(email, Password, new HistoryElement { RouteId = "12", Timestamp = "7/1/2014" }));
            ds.SaveFifo();
            ds.Close();

            var restarted = phone.Open();
            restarted.ReadFifo();
            restarted.GetRouteListByDistance("");
            Assert.Equal(new[] { "12" }, restarted.GetRemoteHistory(email, Password).Select(h => h.RouteId));
        }

        [Fact]
        public void AnAccountCreatedWhileTheServerIsDownIsCreatedOnceItIsUp()
        {
            string email = Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.example";
            var ds = Open();
            WhileDown(() =>
            {
                ds.CreateAccount(email, Password, false, "Jansen", "Els");
                Assert.Equal("Els", ds.GetAccount(email, Password).FirstName);
            });
            Assert.Null(Open().GetAccount(email, Password));

            ds.RepeatRequest();
            Assert.Equal("Els", Open().GetAccount(email, Password).FirstName);
        }

        [Fact]
        public void FavouritePoisAndHistorySetBeforeTheirAccountIsCreatedReachItOnceItIs()
        {
            string email = Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.example";
            var ds = Open();
            WhileDown(() =>
            {
                ds.CreateAccount(email, Password, false, "Jansen", "Els");
                ds.SetFavouritePOIs(email, Password, 101);
                ds.SetHistory(email, Password, new HistoryElement { RouteId = "12", Timestamp = "8/1/2014" });
            });

            ds.RepeatRequest(); // the account is created after the favourite POIs and the history are refused
            ds.RepeatRequest();
            Assert.Equal(new[] { 101 }, ds.GetRemoteFavouritePOI(email, Password).Select(f => f.PoiID));
            Assert.Equal(new[] { "12" }, ds.GetRemoteHistory(email, Password).Select(h => h.RouteId));
        }

        [Fact]
        public void APasswordChangedWhileTheServerIsDownIsChangedOnceItIsUp()
        {
            string email = Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.example";
            var ds = Open();
            int id = ds.CreateAccount(email, Password, false, "Visser", "Anna").UserId;
            WhileDown(() => ds.ModifyAccount(id, email, Password, false, "changed"));

            ds.RepeatRequest();
            Assert.NotNull(Open().GetAccount(email, "changed"));
        }

        [Fact]
        public void WithTheServerDownAndNothingStoredReadsComeBackEmpty()
        {
            var ds = Open();
            WhileDown(() =>
            {
                Assert.Empty(ds.GetRouteListByDistance(""));
                Assert.Null(ds.GetRouteDetails("12"));
                Assert.Empty(ds.GetPOIList("12"));
                Assert.Null(ds.GetAccount("nobody@mail.example", Password));
            });
            Assert.Null(ds.GetRouteDetails("999"));
        }

        [Fact]
        public void ADatabaseOfTheSameVersionIsKeptAndAnOlderOneIsRebuilt()
        {
            var phone = new Phone();
            var ds = phone.Open();
            ds.GetRouteListByDistance("");
            ds.Close();
            Assert.NotNull(phone.Open().GetRouteById("12"));

            using (var db = new SQLite.SQLiteConnection(Path.Combine(phone.DataDir, "databases", "prilavex.db")))
                db.Execute("PRAGMA user_version = 27");
            var upgraded = phone.Open();
            Assert.Null(upgraded.GetRouteById("12"));
            Assert.Equal(3, upgraded.GetRouteListByDistance("").Count);

            using (var db = new SQLite.SQLiteConnection(Path.Combine(phone.DataDir, "mapped.db")))
            {
                db.CreateTable<Favourite>();
                db.CreateTable<POIFavourite>();
            }
        }

        [Fact]
        public void ClearingTheRoutesTakesTheirDetailsOffThePhone()
        {
            var phone = new Phone();
            var ds = phone.Open();
            ds.GetRouteListByDistance("");
            ds.GetRouteDetails("15");
            ds.Close();
            var repository = new AndroidDataRepository(phone);
            repository.Open();
            repository.ClearRoute();
            repository.Close();

            WhileDown(() => Assert.Null(phone.Open().GetRouteDetails("15")));
        }

        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        [Fact]
        public void ClosingTheDataServiceClosesItsDatabaseFile()
        {
            var phone = new Phone();
            var ds = phone.Open();
            ds.Open();
            ds.Close();

            string file = Path.Combine(phone.DataDir, "databases", "prilavex.db");
            var buffer = new byte[4096];
            Assert.DoesNotContain(Directory.GetFiles("/proc/self/fd"), fd =>
            {
                int n = readlink(fd, buffer, buffer.Length);
                return n > 0 && Encoding.UTF8.GetString(buffer, 0, n) == file;
            });
        }
    }
}

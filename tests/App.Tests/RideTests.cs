using System;
using System.Linq;
using Android.App;
using Android.Locations;
using Device;
using Prilavex.Android.Activities;
using TwitterService;
using Xunit;

namespace App.Tests
{
    // Rides of the route web service stand-in's routes: Walcheren coast (12) with the special points Vlissingen boulevard,
    // Zoutelande and Domburg and the POIs Dune cafe (a bike cafe with an offer) and Lighthouse (a sight); Middelburg ring
    // (15) with two special points, Abbey and Veere harbour.
    [Collection("Phone")]
    public class RideTests
    {
        const string Vlissingen = "gps 51.4426 3.5736", Zoutelande = "gps 51.5020 3.4830", Domburg = "gps 51.5630 3.4975";
        const string DuneCafe = "gps 51.5290 3.4480", Abbey = "gps 51.4988 3.6136", Veere = "gps 51.5480 3.6660";
        readonly PhoneFixture fixture;

        public RideTests(PhoneFixture fixture) { this.fixture = fixture; }

        /// <summary>The ride of a favourite route, started from its route screen.</summary>
        Phone Ride(string routeId, string title)
        {
            var phone = fixture.FavouriteRouteScreen(routeId, title);
            phone.Run("tap start");
            return phone;
        }

        /// <summary>The line under the view with this id (a sign's title).</summary>
        static string Under(string screen, string id)
        {
            var lines = screen.Split('\n');
            return lines[Array.FindIndex(lines, l => l.Contains("#" + id)) + 1].Trim();
        }

        [Fact]
        public void Ride_FixesMoveTheSignsAndAddUpKm_AndTheEndComesAtTheLastPoint()
        {
            var phone = Ride("12", "Walcheren coast");
            string s = phone.Run("screen");
            Assert.Contains("#pointCurrent \"Vlissingen boulevard\"", s);
            Assert.Equal("TextView #sign_title \"Zoutelande\"", Under(s, "pointAfter"));
            Assert.Contains("#distanceNext \"9.11\"", s);
            Assert.Contains("#routeValue \"31.5\"", s);
            Assert.Contains("polylines 4 points", s);

            phone.Run(Vlissingen);
            phone.Run("gps 51.4790 3.5120");
            Assert.Contains("#routeCurrentValue \"5.9\"", phone.Run("screen"));

            phone.Run(Zoutelande);
            s = phone.Run("screen");
            Assert.Equal("TextView #sign_title \"Vlissingen boulevard\"", Under(s, "pointBefore"));
            Assert.Contains("#pointCurrent \"Zoutelande\"", s);
            Assert.Equal("TextView #sign_title \"Domburg\"", Under(s, "pointAfter"));
            Assert.Contains("#distanceCurrent \"9.11\"", s);
            Assert.Contains("#distanceNext \"6.86\"", s);
            Assert.DoesNotContain("dialog", s);

            phone.Run(Domburg);
            s = phone.Run("screen");
            Assert.Contains("#pointCurrent \"Domburg\"", s);
            Assert.Contains("dialog \"Einde van de route\"", s);
            phone.Run("dialog positive");
            Assert.Contains("#routename \"Walcheren coast\"", phone.Run("screen"));
            Assert.Null(phone.Crash);
        }

        [Fact]
        public void Ride_OnlyTheNextSpecialPointCounts()
        {
            var phone = Ride("12", "Walcheren coast");
            phone.Run(Vlissingen);
            phone.Run(Domburg);

            string s = phone.Run("screen");
            Assert.Contains("#pointCurrent \"Vlissingen boulevard\"", s);
            Assert.DoesNotContain("dialog", s);
        }

        [Fact]
        public void Ride_OfTwoSpecialPoints_EndsAtTheSecond()
        {
            var phone = Ride("15", "Middelburg ring");
            phone.Run(Abbey);
            phone.Run(Veere);

            string s = phone.Run("screen");
            Assert.Null(phone.Crash);
            Assert.Equal("TextView #sign_title \"Abbey\"", Under(s, "pointBefore"));
            Assert.Contains("#pointCurrent \"Veere harbour\"", s);
            Assert.Contains("#distanceCurrent \"6.56\"", s);
            Assert.Contains("dialog \"Einde van de route\"", s);
            phone.Run("dialog negative");
            s = phone.Run("screen");
            Assert.Contains("#map_container_layout", s);
            Assert.DoesNotContain("#circleBar", s);
        }

        [Fact]
        public void MenuStop_AsksFirst_ThenEndsTheRide_StartedFromMoreInfo()
        {
            var phone = fixture.FavouriteRouteScreen("12", "Walcheren coast");
            phone.Run("tap moreinfo");
            phone.Run("tap startButton");
            phone.Run("tap LinearLayout03");
            phone.Run("tap StopRouteButton");
            string s = phone.Run("screen");
            Assert.Contains("#PopupStopButton \"Stop route\"", s);
            Assert.Contains("#map_container_layout", s);

            phone.Run("tap PopupCancelrButton");
            Assert.DoesNotContain("#PopupStopButton", phone.Run("screen"));
            phone.Run("tap StopRouteButton");
            phone.Run("tap PopupStopButton");
            Assert.Contains("#startButton \"Start route\"", phone.Run("screen"));
        }

        [Fact]
        public void MenuStop_TurnsTheGpsOff()
        {
            var phone = Ride("12", "Walcheren coast");
            Assert.True(LocationManager.GpsOn);
            phone.Run("tap LinearLayout03");
            phone.Run("tap StopRouteButton");
            phone.Run("tap PopupStopButton");

            Assert.Contains("#routename \"Walcheren coast\"", phone.Run("screen"));
            Assert.False(LocationManager.GpsOn);
        }

        [Fact]
        public void PoiInRange_PlaysItsSoundAndShowsItsOffer_WhichOpensThePoi_AndItsStarAddsAndRemovesTheFavourite()
        {
            var phone = Ride("12", "Walcheren coast");
            phone.Run("gps 51.5295 3.4480");
            string s = phone.Run("screen");
            Assert.DoesNotContain("sound ", s);
            Assert.DoesNotContain("#offerLayout", s);

            phone.Run(DuneCafe);
            s = phone.Run("screen");
            Assert.Contains("sound " + fixture.Routes.Url + "files/sound.wav", s);
            Assert.Contains("#offerTitle \"Free coffee\"", s);
            Assert.Contains("#offerDescription \"A free coffee with every pie.\"", s);

            phone.Run("tap offerLayout");
            s = phone.Run("screen");
            Assert.Contains("#moreinfo_title \"Dune cafe\"", s);
            Assert.Contains("#poitelephone \"0118-000001\"", s);
            Assert.Contains("#poiaddress \"Duinweg 12\\n4361 AA Westkapelle\\nNetherlands\"", s);
            Assert.Contains("#openday1 \"10:00 - 18:00\"", s);
            Assert.DoesNotContain("#openday3", s);
            Assert.Contains("#poiwebsite \"cafe.example\"", s);
            Assert.Contains("#moreinfo_description \"A cafe for cyclists behind the dunes.\"", s);
            Assert.Contains("#offertext \"A free coffee with every pie.\"", s);
            Assert.Contains("sound " + fixture.Routes.Url + "files/sound.wav", s);

            var data = ((BaseActivity)ActivityThread.Current).DataService;
            phone.Run("tap Poiinfo_favoritebtn");
            phone.Run("screen");
            Assert.True(data.IsFavoritePOI(101));
            phone.Run("tap Poiinfo_favoritebtn");
            phone.Run("screen");
            Assert.False(data.IsFavoritePOI(101));
        }

        [Fact]
        public void PoisInRangeOneAfterTheOther_EachPlaysItsSound()
        {
            var phone = Ride("12", "Walcheren coast");
            phone.Run(DuneCafe);
            Assert.Contains("sound " + fixture.Routes.Url + "files/sound.wav", phone.Run("screen"));

            phone.Run("gps 51.5300 3.4400");
            Assert.Contains("sound " + fixture.Routes.Url + "files/sound.wav", phone.Run("screen"));
        }

        [Fact]
        public void PoiMarker_ItsInfoWindowOpensThePoi_AndTheMapButtonReturnsToTheRide()
        {
            var phone = Ride("12", "Walcheren coast");
            phone.Run("marker Lighthouse");
            Assert.Contains("marker \"Lighthouse\" (51.53, 3.44) \"102\" [info window]", phone.Run("screen"));
            phone.Run("marker Lighthouse");
            string s = phone.Run("screen");
            Assert.Contains("#moreinfo_title \"Lighthouse\"", s);
            Assert.DoesNotContain("#poitelephone", s);
            Assert.DoesNotContain("#offertext", s);

            phone.Run("tap poicenterback");
            Assert.Contains("#map_container_layout", phone.Run("screen"));
        }

        [Fact]
        public void RideSettings_ATypeTurnedOff_HidesItsMarkersOnTheRide_NotInTheSavedSettings()
        {
            var phone = Ride("12", "Walcheren coast");
            phone.Run("tap LinearLayout03");
            phone.Run("tap SettingsButton");
            string s = phone.Run("screen");
            int sights = s.Split('\n').Where(l => l.Contains("#row_poi_name")).ToList().FindIndex(l => l.Contains("\"Sights\""));
            phone.Run("tap show_poi " + sights);
            phone.Run("tap fragment_app_settings_done");

            s = phone.Run("screen");
            Assert.Contains("marker \"Dune cafe\"", s);
            Assert.DoesNotContain("Lighthouse", s);

            phone.Run("tap LinearLayout03");
            phone.Run("tap StopRouteButton");
            phone.Run("tap PopupStopButton");
            phone.Run("tap Instellingen");
            s = phone.Run("screen");
            Assert.Contains("#row_poi_name \"Sights\"\n          ToggleButton #show_poi [checked]", s.Replace("\r", ""));
        }

        [Fact]
        public void History_TheRideIsListed_AndEditRemovesIt()
        {
            var phone = Ride("12", "Walcheren coast");
            phone.Run("tap LinearLayout03");
            phone.Run("tap StopRouteButton");
            phone.Run("tap PopupStopButton");

            phone.Run("tap Historie");
            Assert.Contains("#generalListTitle \"Walcheren coast\"", phone.Run("screen"));
            phone.Run("tap Edit");
            phone.Run("tap routerListItemRemoveImage");
            phone.Run("tap routerListItemRemoveButton");
            string s = phone.Run("screen");
            Assert.DoesNotContain("Walcheren coast", s);
            Assert.Contains("#emptyElement \"U heeft nog geen routes gefietst.\"", s);
        }

        [Fact]
        public void FollowOnFacebook_SignsIn_PostsTheRoute_AndSaysSo()
        {
            var phone = Ride("12", "Walcheren coast");
            phone.Run("tap followOnFacebook");
            Assert.Contains("dialog \"Facebook\"", phone.Run("screen"));
            phone.Run("dialog positive");

            string s = phone.Run("screen");
            Assert.Contains("facebook POST me/feed", s);
            Assert.Contains("link=" + fixture.Routes.Url + "files/route.png", s);
            Assert.Contains("dialog \"Gedeeld\": \"Uw route is gedeeld.", s);
        }

        [Fact]
        public void FollowOnTwitter_TweetsTheRoute_OnceAsTheStandInTakesNoDuplicate()
        {
            using (var twitter = fixture.StartTwitter())
            {
                var phone = Ride("12", "Walcheren coast");
                phone.Run("tap followOnTwitter");
                string s = phone.Run("screen");
                Assert.Equal("Ik fiets deze route: " + fixture.Routes.Url + "files/route.png via de fietsapp", twitter.Statuses.Single().Text);
                Assert.Contains("popup TwitterPopup (closed)", s);

                phone.Run("tap followOnTwitter");
                phone.Run("screen");
                Assert.Single(twitter.Statuses);
                Assert.Null(phone.Crash);
                Environment.SetEnvironmentVariable("TWITTER_API_URL", null);
            }
        }
    }
}

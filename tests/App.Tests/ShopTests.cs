using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Gms.Maps;
using Android.Net;
using Com.Android.Vending.Billing;
using Device;
using Prilavex.Android;
using Prilavex.Android.Activities;
using Prilavex.Android.Billing;
using Prilavex.Model;
using TwitterService;
using Xunit;

namespace App.Tests
{
    // The shop tab: the region map, the route lists, the route screen with its more info, favourite, download, purchase
    // and sharing; each on the routes of the route web service stand-in (12 free, 15 and 21 paid).
    [Collection("Phone")]
    public class ShopTests
    {
        readonly PhoneFixture fixture;

        public ShopTests(PhoneFixture fixture) { this.fixture = fixture; }

        Phone OpenShopRoute(string title)
        {
            var phone = fixture.Start();
            phone.Run("tap Winkel");
            phone.Run("tap shop_all_routes_button");
            phone.Tap(title);
            return phone;
        }

        static GoogleMap Map(Phone phone) { return phone.Visible().OfType<MapView>().Single().Map; }

        [Fact]
        public void RegionMap_TapOnAnArea_OpensTheRoutesOfThatRegion_TitledWithItsName()
        {
            var phone = fixture.Start();
            phone.Run("tap Winkel");

            phone.Run("tap shop_map_image 60 300");
            string walcheren = phone.Run("screen");
            Assert.Contains("#allroutelist_title \"Walcheren\"", walcheren);
            Assert.Contains("\"Walcheren coast\"", walcheren);
            Assert.DoesNotContain("Dunes of Schouwen", walcheren);

            phone.Run("back");
            phone.Run("tap shop_map_image 60 100");
            string schouwen = phone.Run("screen");
            Assert.Contains("#allroutelist_title \"Schouwen-Duiveland\"", schouwen);
            Assert.Contains("\"Dunes of Schouwen\"", schouwen);
            Assert.DoesNotContain("Walcheren coast", schouwen);
        }

        [Fact]
        public void RegionMap_TapOutsideEveryArea_StaysOnTheMap()
        {
            var phone = fixture.Start();
            phone.Run("tap Winkel");

            phone.Run("tap shop_map_image 420 100");
            phone.Run("tap shop_map_image 5 5");

            Assert.Contains("#shop_map_image", phone.Run("screen"));
            Assert.Null(phone.Crash);
        }

        [Fact]
        public void RegionMap_FingerReleasedBesideTheMap_StaysOnTheMap()
        {
            var phone = fixture.Start();
            phone.Run("tap Winkel");

            phone.Run("tap shop_map_image 500 300");

            Assert.Null(phone.Crash);
            Assert.Contains("#shop_map_image", phone.Run("screen"));
        }

        [Fact]
        public void AllRoutes_WithoutConnection_TheRetryButtonOpensAllRoutes()
        {
            var phone = fixture.Start();
            phone.Run("tap Winkel");
            ConnectivityManager.Connected = false;
            try
            {
                phone.Run("tap shop_all_routes_button");
                Assert.Contains("dialog: \"Er is geen internetverbinding.\" [negative: OK] [positive: Opnieuw]", phone.Run("screen"));
            }
            finally
            {
                ConnectivityManager.Connected = true;
            }
            phone.Run("dialog positive");

            string screen = phone.Run("screen");
            Assert.Contains("#allroutelist_title \"Alle routes\"", screen);
            Assert.Contains("\"Walcheren coast\"", screen);
            Assert.Contains("\"Dunes of Schouwen\"", screen);
        }

        [Fact]
        public void AllRoutes_AreSortedByLength_ThenByPrice_WithTheFreeRouteAsGratis()
        {
            var phone = fixture.Start();
            phone.Run("tap Winkel");

            phone.Run("tap shop_all_routes_button");
            string byLength = phone.Run("screen");
            Assert.True(byLength.IndexOf("\"24.0 km\"") < byLength.IndexOf("\"31.5 km\"") && byLength.IndexOf("\"31.5 km\"") < byLength.IndexOf("\"42.8 km\""), byLength);

            phone.Run("tap allroutelist_pricesortbutton");
            string byPrice = phone.Run("screen");
            Assert.Contains("#allroutelist_pricesortbutton \"Prijs\" [selected]", byPrice);
            int free = byPrice.IndexOf("#generallistoption \"Gratis\""), cheap = byPrice.IndexOf("\"€1.99\""), dear = byPrice.IndexOf("\"€2.99\"");
            Assert.True(free >= 0 && free < cheap && cheap < dear, byPrice);
        }

        [Fact]
        public void RouteInfo_ShowsTheRoute_AndItsMapWithLineAndPoints_FittedToTheRoute()
        {
            var phone = OpenShopRoute("Walcheren coast");

            string info = phone.Run("screen");
            Assert.Contains("#routename \"Walcheren coast\"", info);
            Assert.Contains("#description \"Along the dunes from Vlissingen to Domburg.\"", info);
            Assert.Contains("#region \"Walcheren\"", info);
            Assert.Contains("#Route_distance \"31.5 kilometer\"", info);
            Assert.Contains("#Route_price \"Gratis\"", info);
            Assert.Contains("ViewPager #imagepager", info);
            Assert.DoesNotContain("#mapcontent", info);

            phone.Run("tap switchmap");
            Assert.Contains("#switchmap \"Kaart\" [selected]", phone.Run("screen"));
            var map = Map(phone);
            Assert.Equal(4, map.Polylines.Single().Points.Count);
            Assert.Equal(5, map.Markers.Count); // three special points, two POIs
            var target = map.CameraPosition.Target;
            Assert.InRange(target.Latitude, 51.4426, 51.563);
            Assert.InRange(target.Longitude, 3.44, 3.5736);
        }

        [Fact]
        public void RouteInfo_MapLeavesOutThePoisOfATypeSwitchedOff()
        {
            var phone = fixture.Start();
            phone.Run("tap Instellingen");
            phone.Run("tap show_poi 6"); // Sights: the lighthouse of route 12
            phone.Run("tap Winkel");
            phone.Run("tap shop_all_routes_button");
            phone.Tap("Walcheren coast");
            phone.Run("tap switchmap");

            Assert.Equal(4, Map(phone).Markers.Count);
            Assert.DoesNotContain(Map(phone).Markers, m => m.Position.Latitude == 51.53 && m.Position.Longitude == 3.44);
        }

        [Fact]
        public void RouteInfo_APictureThatCouldNotBeFetched_IsFetchedAndKeptOnTheNextVisit()
        {
            var phone = fixture.Start();
            var data = ((BaseActivity)ActivityThread.Current).DataService;
            data.AddRoute(new Route { RouteId = "12", Title = "Walcheren coast", Distance = "31.5", Region = "region4" });
            data.AddRouteDetail(new RouteDetail { RouteId = "12", Title = "Walcheren coast", Distance = "31.5", Region = "region4", SpecialPoints = new List<SpecialNodeLocation>(),
                RoutePoints = new List<NodeLocation>(), Pictures = new List<string>(), PicturesRetina = new List<string> { fixture.Routes.Url + "files/route.png" } });
            data.SetFavourites(null, null, "12");
            phone.Run("tap Favorieten");
            fixture.Routes.Stop();
            try { phone.Tap("Walcheren coast"); phone.Run("screen"); }
            finally { fixture.Routes.Listen(); }

            phone.Run("back");
            phone.Tap("Walcheren coast");
            phone.Run("screen");

            string path = ((PrilavexApplication)ActivityThread.Application).PreferencesManager.GetImagePath("icon_route_12_0");
            Assert.True(path != null && File.Exists(path), path);
        }

        [Fact]
        public void MoreInfo_ShowsTheTitleAndLongDescription_AndStartsTheRoute()
        {
            var phone = fixture.FavouriteRouteScreen("12", "Walcheren coast");

            phone.Run("tap moreinfo");
            string screen = phone.Run("screen");
            Assert.Contains("#moreinfo_title \"Walcheren coast\"", screen);
            Assert.Matches("#moreinfo_description \".+\"", screen);
            Assert.Contains("#startButton", screen);
        }

        [Fact]
        public void Favourite_TheStarsOfTheRouteScreenAndMoreInfo_RemoveAndAddTheRoute()
        {
            var phone = fixture.FavouriteRouteScreen("12", "Walcheren coast");
            var dataService = ((BaseActivity)ActivityThread.Current).DataService;
            Assert.Contains("#favorite", phone.Run("screen"));
            Assert.True(dataService.IsFavorite("12"));

            phone.Run("tap favorite");
            Assert.False(dataService.IsFavorite("12"));

            phone.Run("tap moreinfo");
            phone.Run("tap Moreinfo_favoritebtn");
            Assert.True(dataService.IsFavorite("12"));

            phone.Run("back");
            phone.Run("back");
            Assert.Contains("#title \"Walcheren coast\"", phone.Run("screen"));
        }

        [Fact]
        public void FreeRoute_Gratis_DownloadsAndStoresTheRoute()
        {
            var phone = OpenShopRoute("Walcheren coast");

            phone.Run("tap gratis_button");

            string screen = phone.Run("screen");
            Assert.Contains("#downloaded_button", screen);
            Assert.DoesNotContain("#gratis_button", screen);
            Assert.Contains(((BaseActivity)ActivityThread.Current).DataService.GetMyRouteList(), r => r.RouteId == "12");
        }

        [Fact]
        public void PaidRoute_Buy_TheMarketAnswersUnpaid_AndTheRouteStaysUnbought()
        {
            var phone = OpenShopRoute("Dunes of Schouwen");
            Assert.Contains("#Route_price \"€1.99\"", phone.Run("screen"));

            phone.Run("tap buy_button");

            string screen = phone.Run("screen");
            Assert.Contains("#buy_button", screen);
            Assert.DoesNotContain("#downloaded_button", screen);
            Assert.DoesNotContain(((BaseActivity)ActivityThread.Current).DataService.GetMyRouteList(), r => r.RouteId == "21");
        }

        [Fact]
        public void PaidRoute_Buy_WhenTheMarketAnswersPaid_DownloadsTheRoute()
        {
            var phone = OpenShopRoute("Dunes of Schouwen");
            MarketBillingService.Paid = true;
            try { phone.Run("tap buy_button"); }
            finally { MarketBillingService.Paid = false; }

            Assert.Contains("#downloaded_button", phone.Run("screen"));
            Assert.Contains(((BaseActivity)ActivityThread.Current).DataService.GetMyRouteList(), r => r.RouteId == "21");
        }

        [Fact]
        public void RestoreRoutes_AsksTheMarket_WhichHasNothingToRestore()
        {
            var phone = fixture.Start();
            phone.Run("tap Winkel");

            phone.Run("tap shop_restore_routes_button");

            Assert.Null(phone.Crash);
            Assert.Equal(0, new PurchaseDatabase(ActivityThread.Current).QueryAllPurchasedItems().Count);
            Assert.Empty(((BaseActivity)ActivityThread.Current).DataService.GetMyRouteList());
        }

        [Fact]
        public void Twitter_SignsInWithAPin_AndTweetsTheRoute_AndTheSameTweetAgainIsADuplicate()
        {
            var phone = OpenShopRoute("Walcheren coast");
            using (var twitter = fixture.StartTwitter())
            {
                phone.Run("tap twitter");
                phone.Run("screen");
                Assert.StartsWith("Ik fiets deze route: ", twitter.Statuses.Single().Text);

                phone.Run("tap twitter");
                string screen = phone.Run("screen");
                Assert.Single(twitter.Statuses);
                Assert.DoesNotContain("dialog", screen);
                Assert.Null(phone.Crash);
            }
        }

        [Fact]
        public void Twitter_SignInRefused_ShowsThatSharingFailed()
        {
            var phone = OpenShopRoute("Walcheren coast");
            using (var twitter = fixture.StartTwitter())
            {
                twitter.SignedIn = false;

                phone.Run("tap twitter");

                Assert.Contains("dialog \"Delen niet gelukt\"", phone.Run("screen"));
                Assert.Empty(twitter.Statuses);
            }
        }

        [Fact]
        public void Facebook_SignInDialog_ThenTheRouteIsPostedToTheFeed()
        {
            var phone = OpenShopRoute("Walcheren coast");
            int before = Com.Facebook.Android.Facebook.Posts.Count;

            phone.Run("tap facebook");
            Assert.Contains("dialog \"Facebook\"", phone.Run("screen"));
            phone.Run("dialog positive");
            phone.Run("screen");

            Assert.Equal("POST me/feed", Com.Facebook.Android.Facebook.Posts.Skip(before).Single().Key);
        }
    }
}

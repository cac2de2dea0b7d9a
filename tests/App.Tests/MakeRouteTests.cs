using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Widget;
using Device;
using Prilavex.Android;
using Prilavex.Android.Activities;
using Prilavex.Model;
using Xunit;

namespace App.Tests
{
    // Making a route on the junction graph of the route web service stand-in (nodes 1..9; 8 Veere and 9 Zanddijk share a grid
    // cell), renaming it, and the list of the routes on the phone.
    [Collection("Phone")]
    public class MakeRouteTests
    {
        readonly PhoneFixture fixture;

        public MakeRouteTests(PhoneFixture fixture) { this.fixture = fixture; }

        static string Node(string id, string lat, string lng, bool enabled)
        {
            return string.Format("marker \"{0}\" ({1}, {2}) \"{3}\"", id, lat, lng, enabled ? "true" : "false");
        }

        /// <summary>Makes a route through the given nodes from Home and saves it; the route screen is left open.</summary>
        static void MakeRoute(Phone phone, string name, params string[] nodes)
        {
            phone.Run("tap buttonMakeRoute");
            foreach (var node in nodes)
                phone.Run("marker " + node);
            phone.Run("tap nextButton");
            phone.Run("type editName " + name);
            phone.Run("tap nextNameButton");
        }

        static List<Route> RoutesOnThePhone()
        {
            return ((BaseActivity)ActivityThread.Current).DataService.GetMyRouteList();
        }

        [Fact]
        public void MakeRoute_DrawsTheNodes_AddsAdjacentOnes_AndSavesTheRouteOpeningItsScreen()
        {
            var phone = fixture.Start();
            phone.Run("tap buttonMakeRoute");
            string screen = phone.Run("screen");
            Assert.Contains(Node("1", "51.4426", "3.5736", true), screen);
            Assert.Contains("marker \"\" (51.545, 3.659) \"false\"", screen);
            Assert.DoesNotContain("marker \"8\"", screen);

            phone.Run("marker 1");
            screen = phone.Run("screen");
            Assert.Contains(Node("2", "51.482", "3.554", true), screen);
            Assert.Contains(Node("4", "51.502", "3.483", false), screen);
            phone.Run("marker 2");
            screen = phone.Run("screen");
            Assert.Contains("#distance \"5\"", screen);
            Assert.Contains(Node("4", "51.502", "3.483", true), screen);
            Assert.Contains("polylines 3 points", screen);

            phone.Run("tap nextButton");
            phone.Run("tap nextNameButton");
            Assert.Contains("dialog \"Opgelet\": \"Geef uw route een naam.\"", phone.Run("screen"));
            phone.Run("dialog positive");
            phone.Run("back");
            screen = phone.Run("screen");
            Assert.Contains("#nextButton", screen);
            Assert.DoesNotContain("#editName", screen);

            phone.Run("tap nextButton");
            phone.Run("type editName Rondje Koudekerke");
            phone.Run("type editDescription Kort");
            phone.Run("tap nextNameButton");
            screen = phone.Run("screen");
            Assert.Contains("#routename \"Rondje Koudekerke\"", screen);
            Assert.Contains("#Route_distance \"5 kilometer\"", screen);
            var route = RoutesOnThePhone().Single();
            Assert.Equal(new object[] { "Rondje Koudekerke", "Kort", "5", 1 }, new object[] { route.Title, route.Description, route.Distance, route.Local });
            Assert.Null(phone.Crash);
        }

        [Fact]
        public void MakeRoute_JunctionsCloseTogetherInNeighbouringCells_ShowAsOneMarker()
        {
            var phone = fixture.Start();
            // The junctions on the phone: two in the corners of the 10 x 10 grid (cells of 0.04 degrees), and two 0.001 degrees
            // apart on either side of the border between two cells.
            using (var db = new SQLite.SQLiteConnection(Path.Combine(fixture.DataRoot, "prilavex.android", "databases", "prilavex.db")))
                foreach (var node in new[] { new[] { 52.0, 4.0 }, new[] { 52.4, 4.4 }, new[] { 52.1995, 4.21 }, new[] { 52.2005, 4.21 } })
                    db.Insert(new RouteNodesSQL { RouteNodeId = (db.Table<RouteNodesSQL>().Count() + 1).ToString(), Title = "Knooppunt", Latitude = node[0], Longitude = node[1] });

            phone.Run("tap buttonMakeRoute");

            string screen = phone.Run("screen");
            Assert.Contains("marker \"\" (52.2, 4.21) \"false\"", screen);
            Assert.DoesNotContain("marker \"3\"", screen);
            Assert.Contains("marker \"2\" (52.4, 4.4)", screen);
        }

        [Fact]
        public void MakeRoute_OnlyAnAdjacentNodeFollows_AndTappingTheLastNodeAgainUndoesIt()
        {
            var phone = fixture.Start();
            phone.Run("tap buttonMakeRoute");
            phone.Run("marker 1");
            phone.Run("marker 4");
            string screen = phone.Run("screen");
            Assert.Contains("#distance \"0\"", screen);
            Assert.Contains(Node("4", "51.502", "3.483", false), screen);

            phone.Run("marker 2");
            phone.Run("marker 2");
            screen = phone.Run("screen");
            Assert.Contains("#distance \"0\"", screen);
            Assert.Contains(Node("4", "51.502", "3.483", false), screen);
            Assert.DoesNotContain("polylines", screen);

            phone.Run("marker 1");
            screen = phone.Run("screen");
            Assert.DoesNotContain("#distance", screen);
            Assert.Contains("toast \"Kies het eerste punt op de kaart.\"", screen);
            Assert.Contains(Node("4", "51.502", "3.483", true), screen);
        }

        [Fact]
        public void MakeRoute_TheFirstNodeClosesTheLoop_AndTappingItAgainOpensIt()
        {
            var phone = fixture.Start();
            phone.Run("tap buttonMakeRoute");
            foreach (var node in new[] { "1", "2", "3" })
                phone.Run("marker " + node);
            Assert.Contains("#distance \"9\"", phone.Run("screen"));

            phone.Run("marker 1");
            string screen = phone.Run("screen");
            Assert.Contains("#distance \"16\"", screen);
            Assert.Contains("polylines 3 points, 3 points, 4 points", screen);
            Assert.Contains(Node("1", "51.4426", "3.5736", true), screen);
            Assert.Contains(Node("3", "51.4988", "3.6136", false), screen);

            phone.Run("marker 1");
            screen = phone.Run("screen");
            Assert.Contains("#distance \"9\"", screen);
            Assert.Contains(Node("7", "51.548", "3.596", true), screen);
        }

        [Fact]
        public void MakeRoute_NextWithFewerThanTwoPoints_AsksForMore()
        {
            var phone = fixture.Start();
            phone.Run("tap buttonMakeRoute");
            foreach (var marker in new[] { null, "1" })
            {
                if (marker != null)
                    phone.Run("marker " + marker);
                phone.Run("tap nextButton");
                string screen = phone.Run("screen");
                Assert.Contains("dialog \"Opgelet\": \"Kies ten minste twee punten op de kaart.\"", screen);
                Assert.DoesNotContain("#editName", screen);
                phone.Run("dialog positive");
            }
        }

        [Fact]
        public void RenameRoute_FromTheNameOnTheScreenOfAMadeRoute_ShowsTheNewNameInMijnRoutes()
        {
            var phone = fixture.Start();
            MakeRoute(phone, "Rondje", "1", "2");

            phone.Run("tap routename");
            phone.Run("type fragment_route_name_route_name Kustrondje");
            phone.Run("type fragment_route_name_description Langs de kust");
            phone.Run("tap fragment_route_name_next");
            string screen = phone.Run("screen");
            Assert.Contains("#routename \"Kustrondje\"", screen);
            Assert.Contains("#description \"Langs de kust\"", screen);

            for (int i = 0; i < 4; i++)
                phone.Run("back");
            phone.Run("tap buttonRoute");
            screen = phone.Run("screen");
            Assert.Contains("#route_title \"Kustrondje\"", screen);
            Assert.DoesNotContain("\"Rondje\"", screen);
        }

        [Fact]
        public void AMadeRoute_DoesNotKeepTheShopsRoutesOut_OfAlleRoutes()
        {
            var phone = fixture.Start();
            MakeRoute(phone, "Rondje", "1", "2");
            phone.Run("back");
            phone.Run("back");

            phone.Run("tap Winkel");
            phone.Run("tap shop_all_routes_button");
            string shop = phone.Run("screen");
            foreach (var title in new[] { "Middelburg ring", "Walcheren coast", "Dunes of Schouwen" })
                Assert.Contains("\"" + title + "\"", shop);
            Assert.DoesNotContain("\"Rondje\"", shop);

            phone.Run("tap Home");
            phone.Run("tap buttonRoute");
            Assert.Contains("#route_title \"Rondje\"", phone.Run("screen"));
        }

        [Fact]
        public void MijnRoutes_ListsTheRoutesOnThePhone_ARowOpensItsRoute_AndARemovedRouteStaysOutAfterARestart()
        {
            var phone = fixture.Start();
            ((BaseActivity)ActivityThread.Current).DataService.AddRoute(new Route { RouteId = "12", Title = "Walcheren coast", Distance = "31.5", Region = "region4", IsBought = true });
            MakeRoute(phone, "Rondje", "1", "2");
            phone.Run("back");
            phone.Run("back");

            phone.Run("tap buttonRoute");
            string screen = phone.Run("screen");
            Assert.Contains("#route_descripton \"Walcheren, 31.5 km\"", screen);
            Assert.Contains("#route_title \"Rondje\"", screen);
            phone.Run("tap route_title 1");
            Assert.Contains("#routename \"Rondje\"", phone.Run("screen"));
            phone.Run("back");

            phone.Run("tap fragment_route_list_edit_button");
            phone.Run("tap route_remove_image 0");
            phone.Run("tap route_remove_button 0");
            Assert.DoesNotContain("Walcheren coast", phone.Run("screen"));

            phone = Phone.Start(typeof(PrilavexApplication).Assembly);
            phone.Run("tap buttonRoute");
            screen = phone.Run("screen");
            Assert.DoesNotContain("Walcheren coast", screen);
            Assert.Contains("#route_title \"Rondje\"", screen);
            Assert.Null(phone.Crash);
        }

        [Fact]
        public void MijnRoutes_AfterARemoval_TheRowOfTheNextRouteShowsNoPictureOfTheRemovedOne_AndOneTapOpensItsConfirmButton()
        {
            var phone = fixture.Start();
            var dataService = ((BaseActivity)ActivityThread.Current).DataService;
            dataService.AddRoute(new Route { RouteId = "12", Title = "Walcheren coast", Distance = "31.5", Region = "region4", IsBought = true, Picture = fixture.Routes.Url + "files/route.png" });
            dataService.AddRoute(new Route { RouteId = "made-A", Title = "Rondje A", Distance = "5", IsBought = true, Local = 1 });
            System.Func<ImageView> firstIcon = () => phone.Visible().OfType<ImageView>().First(v => Phone.IdName(v) == "route_icon");
            phone.Run("tap buttonRoute");
            Assert.NotNull(firstIcon().ImageUri);

            phone.Run("tap fragment_route_list_edit_button");
            phone.Run("tap route_remove_image 0");
            phone.Run("tap route_remove_button 0");
            Assert.Contains("#route_title \"Rondje A\"", phone.Run("screen"));
            Assert.Null(firstIcon().ImageUri);
            phone.Run("tap route_remove_image 0");
            Assert.Contains("#route_remove_button", phone.Run("screen"));
        }

        [Fact]
        public void MijnRoutes_TwoRemovalsInOneVisit_TakeOutEachTappedRoute_AndARowStillOpensItsOwnRoute()
        {
            var phone = fixture.Start();
            var dataService = ((BaseActivity)ActivityThread.Current).DataService;
            foreach (var name in new[] { "A", "B", "C" })
            {
                dataService.AddRoute(new Route { RouteId = "made-" + name, Title = "Rondje " + name, Distance = "5", IsBought = true, Local = 1 });
                dataService.AddRouteDetail(new RouteDetail { RouteId = "made-" + name, Title = "Rondje " + name, Distance = "5", IsBought = true,
                    SpecialPoints = new List<SpecialNodeLocation>(), RoutePoints = new List<NodeLocation>(), Pictures = new List<string>(), PicturesRetina = new List<string>() });
            }
            phone.Run("tap buttonRoute");
            phone.Run("tap fragment_route_list_edit_button");
            phone.Run("tap route_remove_image 0");
            phone.Run("tap route_remove_button 0");
            Assert.DoesNotContain("#route_remove_button", phone.Run("screen"));
            phone.Run("tap route_remove_image 1");
            Assert.Single(phone.Run("screen").Split('\n'), line => line.Contains("#route_remove_button"));
            phone.Run("tap route_remove_button 0");
            Assert.Equal(new[] { "Rondje B" }, RoutesOnThePhone().Select(r => r.Title));

            phone.Run("tap fragment_route_list_edit_button");
            phone.Run("tap route_title 0");
            Assert.Contains("#routename \"Rondje B\"", phone.Run("screen"));
        }
    }
}

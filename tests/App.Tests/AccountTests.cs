using System.Linq;
using System.Net;
using System.Threading;
using Android.App;
using Device;
using Newtonsoft.Json.Linq;
using Prilavex.Android;
using Prilavex.Android.Activities;
using Prilavex.Lib.Android;
using Xunit;

namespace App.Tests
{
    // The account screens of Instellingen (log in, register, logged in) and the Favorieten tab, against accounts of the route
    // web service stand-in.
    [Collection("Phone")]
    public class AccountTests
    {
        static int accounts;
        readonly PhoneFixture fixture;

        public AccountTests(PhoneFixture fixture) { this.fixture = fixture; }

        JToken Post(string method, string form)
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return JToken.Parse(client.UploadString(fixture.Routes.Url + method, form));
            }
        }

        /// <summary>A new account of Piet Bakker on the route web service; returns its email (password "fiets1").</summary>
        string NewAccount()
        {
            string email = "piet" + Interlocked.Increment(ref accounts) + "@example.nl";
            Post("createAccount", "email=" + email + "&password=fiets1&newsletter=0&name=Bakker&firstname=Piet");
            return email;
        }

        JToken Account(string method, string email, string form = "")
        {
            return Post(method, form + "email=" + email + "&password=fiets1");
        }

        static DataService DataService { get { return ((BaseActivity)ActivityThread.Current).DataService; } }

        static bool LoggedIn { get { return ((PrilavexApplication)ActivityThread.Application).PreferencesManager.IsLoggedIn(); } }

        static string LogIn(Phone phone, string email, string password)
        {
            phone.Run("tap Instellingen");
            phone.Run("tap social_media_row");
            phone.Run("type app_settings_login_account_edittext " + email);
            phone.Run("type app_settings_login_password_edittext " + password);
            phone.Run("tap Inloggen");
            return phone.Run("screen");
        }

        /// <summary>The seed's routes and the POIs of route 12 (Dune cafe, Lighthouse) on the phone, as the route screens load them.</summary>
        static void LoadRoutesAndPois()
        {
            DataService.GetRouteList();
            DataService.GetPOIList("12");
        }

        [Fact]
        public void LogIn_WithTheRightPassword_OpensTheLoggedInView_AndSynchronisesFavouritesAndHistory()
        {
            string email = NewAccount();
            Account("setFavouritePOIs", email, "setFavouritePOIs=101&");
            Account("setHistory", email, "setHistory=[{\"routeId\":\"15\",\"date\":\"1700000000\"}]&");
            var phone = fixture.Start();
            DataService.SetFavourites(null, null, "12");

            string screen = LogIn(phone, email, "fiets1");

            Assert.Contains("#app_settings_logged_in_first_name_textview \"Piet\"", screen);
            Assert.True(LoggedIn);
            Assert.Equal(new[] { "12" }, Account("getFavourites", email).Select(t => (string)t));
            Assert.Equal(new[] { 101 }, DataService.GetLocalFavouritePOI().Select(f => f.PoiID));
            Assert.Equal(new[] { "15" }, DataService.GetLocalHistory().Select(h => h.RouteId));
        }

        [Fact]
        public void LogIn_RefusesEmptyFields_AndAWrongPassword()
        {
            string email = NewAccount();
            var phone = fixture.Start();

            Assert.Contains("\"Vul alle velden in.\"", LogIn(phone, email, ""));
            phone.Run("dialog positive");
            phone.Run("type app_settings_login_password_edittext fout");
            phone.Run("tap Inloggen");

            string screen = phone.Run("screen");
            Assert.Contains("\"Het e-mailadres of wachtwoord is onjuist.\"", screen);
            Assert.Contains("#app_settings_login_account_login_button", screen);
            Assert.False(LoggedIn);
        }

        static void FillRegister(Phone phone, string email)
        {
            phone.Run("type firstname Anna");
            phone.Run("type lastname Jansen");
            phone.Run("type email " + email);
            phone.Run("type password geheim");
        }

        [Fact]
        public void Register_ANewAccount_IsCreatedLoggedInAndShown()
        {
            var phone = fixture.Start();
            phone.Run("tap Instellingen");
            phone.Run("tap social_media_row");
            phone.Run("tap Registreren");
            FillRegister(phone, "anna@example.nl");
            phone.Run("tap newsletterswitch");

            phone.Run("tap registerbutton");

            string screen = phone.Run("screen");
            Assert.Contains("#app_settings_logged_in_last_name_textview \"Jansen\"", screen);
            Assert.Contains("#app_settings_logged_in_email_textview \"anna@example.nl\"", screen);
            Assert.True(LoggedIn);
            var account = Post("getAccount", "email=anna@example.nl&password=geheim");
            Assert.Equal("Anna", (string)account["firstname"]);
            Assert.True((bool)account["newsletter"]);
        }

        [Fact]
        public void Register_RefusesEmptyFields_ABadEmail_AndAnExistingAccount()
        {
            string existing = NewAccount();
            var phone = fixture.Start();
            phone.Run("tap Instellingen");
            phone.Run("tap social_media_row");
            phone.Run("tap Registreren");

            phone.Run("tap registerbutton");
            Assert.Contains("\"Vul alle velden in.\"", phone.Run("screen"));
            phone.Run("dialog positive");
            FillRegister(phone, "anna-at-example");
            phone.Run("tap registerbutton");
            Assert.Contains("\"Het e-mailadres is ongeldig.\"", phone.Run("screen"));
            phone.Run("dialog positive");
            phone.Run("type email " + existing);
            phone.Run("tap registerbutton");

            string screen = phone.Run("screen");
            Assert.Contains("\"Er bestaat al een account met dit e-mailadres.\"", screen);
            Assert.Contains("#registerbutton", screen);
            Assert.False(LoggedIn);
            Assert.Equal("Piet", (string)Account("getAccount", existing)["firstname"]);
        }

        [Fact]
        public void LoggedIn_ShowsTheAccount_LogOutClearsIt_AndMijnAccountThenOpensTheLogin()
        {
            string email = NewAccount();
            var phone = fixture.Start();
            string screen = LogIn(phone, email, "fiets1");
            Assert.Contains("#app_settings_logged_in_first_name_textview \"Piet\"", screen);
            Assert.Contains("#app_settings_logged_in_last_name_textview \"Bakker\"", screen);
            Assert.Contains("#app_settings_logged_in_email_textview \"" + email + "\"", screen);

            phone.Run("tap Afmelden");

            Assert.Contains("\"U bent afgemeld.\"", phone.Run("screen"));
            Assert.False(LoggedIn);
            phone.Run("dialog positive");
            phone.Run("back");
            phone.Run("tap social_media_row");
            screen = phone.Run("screen");
            Assert.Contains("#app_settings_login_account_login_button", screen);
            Assert.Null(phone.Crash);
        }

        [Fact]
        public void Favourites_ListRoutesAndPois_AndARowOpensItsScreen()
        {
            var phone = fixture.Start();
            LoadRoutesAndPois();
            DataService.SetFavourites(null, null, "12");
            DataService.SetFavouritePOIs(null, null, 102);

            phone.Run("tap Favorieten");
            Assert.Contains("#title \"Walcheren coast\"", phone.Run("screen"));
            phone.Run("tap title");
            Assert.Contains("#routename \"Walcheren coast\"", phone.Run("screen"));
            phone.Run("back");
            phone.Run("tap Punten");
            string screen = phone.Run("screen");
            Assert.Contains("#generalListTitle \"Lighthouse\"", screen);
            Assert.DoesNotContain("Walcheren coast", screen);

            phone.Run("tap Lighthouse");
            Assert.Contains("#moreinfo_title \"Lighthouse\"", phone.Run("screen"));
            Assert.Null(phone.Crash);
        }

        [Fact]
        public void Favourites_RemoveWhenLoggedIn_TakesTheEntryOutOnThePhoneAndOnTheAccount()
        {
            string email = NewAccount();
            Account("setFavourites", email, "setFavourites=12,15&");
            Account("setFavouritePOIs", email, "setFavouritePOIs=101,102&");
            var phone = fixture.Start();
            LoadRoutesAndPois();
            LogIn(phone, email, "fiets1");
            phone.Run("tap Favorieten");

            phone.Run("tap Wijzig");
            phone.Run("tap imgRouteRemove 0");
            phone.Run("tap button_remove");
            string screen = phone.Run("screen");
            Assert.DoesNotContain("Walcheren coast", screen);
            Assert.Contains("#title \"Middelburg ring\"", screen);
            Assert.Equal(new[] { "15" }, Account("getFavourites", email).Select(t => (string)t));

            phone.Run("tap Punten");
            phone.Run("tap Wijzig");
            phone.Run("tap routerListItemRemoveImage 1");
            phone.Run("tap routerListItemRemoveButton");
            screen = phone.Run("screen");
            Assert.Contains("#generalListTitle \"Dune cafe\"", screen);
            Assert.DoesNotContain("Lighthouse", screen);
            Assert.Equal(new[] { 101 }, Account("getFavouritePOIs", email).Children<JProperty>().Select(p => (int)p.Value));
            Assert.Null(phone.Crash);
        }

        [Fact]
        public void Favourites_RemoveWhenLoggedOut_TakesTheEntryOutOnThePhone()
        {
            var phone = fixture.Start();
            LoadRoutesAndPois();
            DataService.SetFavourites(null, null, "12");
            phone.Run("tap Favorieten");

            phone.Run("tap Wijzig");
            phone.Run("tap imgRouteRemove");
            phone.Run("tap button_remove");

            Assert.Contains("#emptyElement \"U heeft nog geen favorieten.\"", phone.Run("screen"));
            Assert.Empty(DataService.GetLocalFavourites());
        }

        [Fact]
        public void Tabs_AfterOpeningRegister_TheNextTabTappedShowsItsScreen()
        {
            var phone = fixture.Start();
            phone.Run("tap Instellingen");
            phone.Run("tap social_media_row");
            phone.Run("tap Registreren");

            phone.Run("tap Favorieten");

            string screen = phone.Run("screen");
            Assert.Contains("#emptyElement \"U heeft nog geen favorieten.\"", screen);
            Assert.DoesNotContain("#registerbutton", screen);
        }
    }
}

using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Galnolio.SocialSharing.Engine;
using Galnolio.SocialSharing.Twitter;
using TwitterService;
using Xunit;

namespace SocialSharing.Tests
{
    /// <summary>The Twitter API stand-in on a free loopback port, with TWITTER_API_URL pointing at it.</summary>
    public class StandIn : IDisposable
    {
        public const string Key = "app-key", Secret = "app-secret";
        public readonly TwitterServer Server;

        public StandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = TwitterServer.Start(port, Key, Secret);
            Environment.SetEnvironmentVariable("TWITTER_API_URL", Server.Url);
        }

        public void Dispose() { Server.Dispose(); }
    }

    public class TwitterSharingTests : IClassFixture<StandIn>
    {
        readonly TwitterServer server;
        static readonly byte[] Image = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 1, 2, 3, 255, 45, 45 };

        public TwitterSharingTests(StandIn standIn) { server = standIn.Server; server.SignedIn = true; }

        static T Await<T>(TaskCompletionSource<T> done)
        {
            Assert.True(done.Task.Wait(15000), "no answer");
            return done.Task.Result;
        }

        // Runs the sign-in as SharingHelper does; answers which event came and its status.
        static Tuple<string, SharingStatus> SignIn(TwitterSharing twitter)
        {
            var done = new TaskCompletionSource<Tuple<string, SharingStatus>>();
            twitter.OnGetTokenCompleted += (s, status) => done.TrySetResult(Tuple.Create("token", status));
            twitter.OnPrepareForAuthCompleted += (s, status) => done.TrySetResult(Tuple.Create("auth", status));
            twitter.PrepareForAuth(new Activity(), 480, 800);
            return Await(done);
        }

        static TwitterSharing SignedIn()
        {
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            Assert.Equal(Tuple.Create("token", SharingStatus.SUCCEED), SignIn(twitter));
            return twitter;
        }

        static SharingStatus Post(TwitterSharing twitter, Func<TwitterSharing, bool> post)
        {
            var done = new TaskCompletionSource<SharingStatus>();
            twitter.OnPostCompleted += (s, status) => done.TrySetResult(status);
            Assert.True(post(twitter));
            return Await(done);
        }

        [Fact]
        public void Sign_in_reads_the_pin_from_the_page_and_gets_the_access_token()
        {
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            Assert.Equal(Tuple.Create("token", SharingStatus.Completed), SignIn(twitter));
            Assert.Matches(@"^\d{7}$", twitter.Pin);
            Assert.NotNull(twitter.Tokens.Oauth_token);
            Assert.DoesNotContain(PopupWindow.Showing, p => p is TwitterPopup);
        }

        [Fact]
        public void Posting_a_text_succeeds_and_the_same_text_again_is_a_duplicate()
        {
            var tokens = SignedIn().Tokens;
            string text = "Route 12 along the river http://example.org/r/12 " + Guid.NewGuid().ToString("N");
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            Assert.Equal(SharingStatus.SUCCEED, Post(twitter, t => t.Post(tokens.Oauth_token, tokens.Oauth_token_secret, text)));
            Assert.Equal(text, server.Statuses.Last().Text);
            Assert.Equal(SharingStatus.DUPLICATE, Post(twitter, t => t.Post(text)));
            Assert.Single(server.Statuses, s => s.Text == text);
        }

        [Fact]
        public void Posting_an_image_stores_it()
        {
            var tokens = SignedIn().Tokens;
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            Assert.Equal(SharingStatus.SUCCEED, Post(twitter, t => t.Post(Image, "route.png", tokens.Oauth_token, tokens.Oauth_token_secret, "image/png")));
            var status = server.Statuses.Last();
            Assert.Equal(Image, status.Media);
            Assert.Equal("route.png", status.FileName);
            Assert.Equal("image/png", status.ContentType);
        }

        [Fact]
        public void Posting_an_image_with_a_text_stores_both()
        {
            var tokens = SignedIn().Tokens;
            string text = "My ride today " + Guid.NewGuid().ToString("N");
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            Assert.Equal(SharingStatus.SUCCEED, Post(twitter, t => t.Post(Image, "ride.jpg", tokens.Oauth_token, tokens.Oauth_token_secret, "image/jpeg", text)));
            var status = server.Statuses.Last();
            Assert.Equal(text, status.Text);
            Assert.Equal(Image, status.Media);
            Assert.Equal("image/jpeg", status.ContentType);
        }

        [Fact]
        public void Posting_an_image_with_a_text_outside_latin_2_keeps_the_text()
        {
            var tokens = SignedIn().Tokens;
            string text = "Rit langs de Дніпро 🚴 " + Guid.NewGuid().ToString("N");
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            Assert.Equal(SharingStatus.SUCCEED, Post(twitter, t => t.Post(Image, "ride.jpg", tokens.Oauth_token, tokens.Oauth_token_secret, "image/jpeg", text)));
            Assert.Equal(text, server.Statuses.Last().Text);
        }

        [Fact]
        public void Posts_signed_with_wrong_tokens_fail()
        {
            var tokens = SignedIn().Tokens;
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            int stored = server.Statuses.Count;
            Assert.Equal(SharingStatus.FAILED, Post(twitter, t => t.Post("1-unknown", "secret", "never stored")));
            Assert.Equal(SharingStatus.FAILED, Post(twitter, t => t.Post(Image, "a.png", tokens.Oauth_token, "wrong-secret", "image/png")));
            Assert.Equal(SharingStatus.FAILED, Post(twitter, t => t.Post(Image, "a.png", "1-unknown", tokens.Oauth_token_secret, "image/png", "never stored")));
            Assert.Equal(stored, server.Statuses.Count);
        }

        [Fact]
        public void Sign_in_with_a_wrong_consumer_secret_fails()
        {
            var twitter = new TwitterSharing(StandIn.Key, "not-the-secret");
            Assert.Equal(Tuple.Create("auth", SharingStatus.Failed), SignIn(twitter));
            Assert.Null(twitter.Tokens);
        }

        [Fact]
        public void Sign_in_page_that_asks_to_sign_in_again_is_interrupted()
        {
            server.SignedIn = false;
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            Assert.Equal(Tuple.Create("auth", SharingStatus.NotCompleted), SignIn(twitter));
            Assert.Null(twitter.Tokens);
        }

        [Fact]
        public void Access_token_with_a_wrong_pin_fails()
        {
            var twitter = new TwitterSharing(StandIn.Key, StandIn.Secret);
            var request = twitter.PrepareForAuth();
            Assert.NotNull(request.Oauth_token);
            var done = new TaskCompletionSource<SharingStatus>();
            twitter.OnGetTokenCompleted += (s, status) => done.TrySetResult(status);
            twitter.GetToken(request.Oauth_token, request.Oauth_token_secret, "0000000");
            Assert.Equal(SharingStatus.FAILED, Await(done));
            Assert.Null(twitter.Tokens);
        }
    }
}

// Stand-in of the Twitter API that Galnolio.SocialSharing calls: OAuth 1.0a request token, the sign-in page that shows a PIN, access token,
// status update and update with media, each request's OAuth (HMAC-SHA1) signature checked against the consumer and token
// secrets. One registered app and one user; the user at the sign-in page is signed in and allows the app, unless
// SignedIn is false. The access tokens issued are kept in TOKENFILE, when one is given, so that they outlast a restart
// (as Twitter keeps them). Run: TwitterService PORT CONSUMER_KEY CONSUMER_SECRET [TOKENFILE]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace TwitterService
{
    public class TwitterServer : IDisposable
    {
        public class Status
        {
            public string Text;
            public byte[] Media;
            public string FileName;
            public string ContentType;
        }

        class RequestToken
        {
            public string Secret, Pin;
        }

        readonly HttpListener listener = new HttpListener();
        readonly string consumerKey, consumerSecret, tokenFile;
        readonly Dictionary<string, RequestToken> requestTokens = new Dictionary<string, RequestToken>();
        readonly Dictionary<string, string> accessTokens = new Dictionary<string, string>();
        readonly Random random = new Random();

        /// <summary>The statuses posted, oldest first.</summary>
        public readonly List<Status> Statuses = new List<Status>();
        /// <summary>Whether the user at the sign-in page is signed in (else the page asks to sign in).</summary>
        public bool SignedIn = true;
        public string Url { get; private set; }

        TwitterServer(int port, string consumerKey, string consumerSecret, string tokenFile)
        {
            this.consumerKey = consumerKey;
            this.consumerSecret = consumerSecret;
            this.tokenFile = tokenFile;
            if (tokenFile != null && File.Exists(tokenFile))
                foreach (var line in File.ReadAllLines(tokenFile).Select(l => l.Split(' ')).Where(l => l.Length == 2))
                    accessTokens[line[0]] = line[1];
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
        }

        /// <summary>Starts the stand-in; the access tokens it issues are kept in tokenFile when one is given.</summary>
        public static TwitterServer Start(int port, string consumerKey, string consumerSecret, string tokenFile = null)
        {
            var server = new TwitterServer(port, consumerKey, consumerSecret, tokenFile);
            server.listener.Start();
            new Thread(server.Serve) { IsBackground = true }.Start();
            return server;
        }

        public static void Main(string[] args)
        {
            if (args.Length != 3 && args.Length != 4)
            {
                Console.Error.WriteLine("usage: TwitterService PORT CONSUMER_KEY CONSUMER_SECRET [TOKENFILE]");
                Environment.Exit(2);
            }
            using (var server = Start(int.Parse(args[0]), args[1], args[2], args.Length == 4 ? args[3] : null))
            {
                Console.WriteLine("Twitter API stand-in listening on " + server.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            int code = 200;
            string body, type = "application/json";
            try
            {
                lock (this)
                    body = Answer(request, response, ref code, ref type);
            }
            catch (Exception e)
            {
                code = 500;
                body = "{\"errors\":[{\"code\":131,\"message\":\"Internal error\"}]}";
                Console.Error.WriteLine(e);
            }
            response.StatusCode = code;
            response.ContentType = type + "; charset=utf-8";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            try { response.OutputStream.Write(bytes, 0, bytes.Length); response.Close(); }
            catch (Exception) { }
        }

        string Answer(HttpListenerRequest request, HttpListenerResponse response, ref int code, ref string type)
        {
            string path = request.Url.AbsolutePath;
            byte[] content;
            using (var memory = new MemoryStream()) { request.InputStream.CopyTo(memory); content = memory.ToArray(); }
            var form = new NameValueCollection();
            if ((request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
                form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(content));

            if (request.HttpMethod == "GET" && path == "/oauth/authorize")
            {
                type = "text/html";
                return AuthorizePage(request, response, ref code);
            }
            if (request.HttpMethod != "POST")
                return Error(ref code, 404, 34, "Sorry, that page does not exist.");

            var oauth = ParseAuthorization(request.Headers["Authorization"]);
            if (oauth == null || oauth["oauth_consumer_key"] != consumerKey)
                return Error(ref code, 401, 32, "Could not authenticate you.");
            string token = oauth["oauth_token"];

            switch (path)
            {
                case "/oauth/request_token":
                    if (!Signed(request, oauth, form, "") || oauth["oauth_callback"] == null)
                        return Error(ref code, 401, 32, "Could not authenticate you.");
                    string newToken = NewKey(), newSecret = NewKey();
                    requestTokens[newToken] = new RequestToken { Secret = newSecret };
                    type = "text/plain";
                    return "oauth_token=" + newToken + "&oauth_token_secret=" + newSecret + "&oauth_callback_confirmed=true";

                case "/oauth/access_token":
                    RequestToken requestToken;
                    if (token == null || !requestTokens.TryGetValue(token, out requestToken) || !Signed(request, oauth, form, requestToken.Secret))
                        return Error(ref code, 401, 89, "Invalid or expired token.");
                    if (requestToken.Pin == null || oauth["oauth_verifier"] != requestToken.Pin)
                        return Error(ref code, 401, 32, "Could not authenticate you.");
                    requestTokens.Remove(token);
                    string accessToken = "1-" + NewKey(), accessSecret = NewKey();
                    accessTokens[accessToken] = accessSecret;
                    if (tokenFile != null)
                        File.AppendAllText(tokenFile, accessToken + " " + accessSecret + "\n");
                    type = "text/plain";
                    return "oauth_token=" + accessToken + "&oauth_token_secret=" + accessSecret + "&user_id=1&screen_name=standin";

                case "/1.1/statuses/update.json":
                case "/1.1/statuses/update_with_media.json":
                    string secret;
                    if (token == null || !accessTokens.TryGetValue(token, out secret) || !Signed(request, oauth, form, secret))
                        return Error(ref code, 401, 89, "Invalid or expired token.");
                    var status = path.EndsWith("update.json") ? new Status { Text = form["status"] } : ReadMultipart(request.ContentType, content);
                    if (status == null || (status.Text == null && status.Media == null) || (path.EndsWith("media.json") && status.Media == null))
                        return Error(ref code, 400, 170, "Missing required parameter.");
                    status.Text = (status.Text ?? "").Trim();
                    if (status.Text.Length > 0 && Statuses.Any(s => s.Text == status.Text))
                        return Error(ref code, 403, 187, "Status is a duplicate.");
                    Statuses.Add(status);
                    Console.WriteLine("status " + Statuses.Count + ": \"" + status.Text + "\"" + (status.Media == null ? "" : ", " + status.FileName + " (" + status.ContentType + ", " + status.Media.Length + " bytes)"));
                    return "{\"id\":" + Statuses.Count + ",\"text\":\"" + HttpUtility.JavaScriptStringEncode(status.Text) + "\"}";
            }
            return Error(ref code, 404, 34, "Sorry, that page does not exist.");
        }

        // The link from the app carries the request token: the user signs in and allows the app, and the answer is a redirect
        // to the result page, which shows the PIN for the token kept in a cookie.
        string AuthorizePage(HttpListenerRequest request, HttpListenerResponse response, ref int code)
        {
            string token = request.QueryString["oauth_token"];
            if (token != null)
            {
                code = 302;
                response.Headers.Add("Set-Cookie", "oauth_token=" + HttpUtility.UrlEncode(token) + "; path=/");
                response.Headers.Add("Location", request.Url.GetLeftPart(UriPartial.Authority) + "/oauth/authorize");
                return "";
            }
            var cookie = request.Cookies["oauth_token"];
            RequestToken requestToken;
            if (cookie == null || !requestTokens.TryGetValue(HttpUtility.UrlDecode(cookie.Value), out requestToken))
                return "<html><body><h2>Whoa there!</h2><p>The request token for this page is invalid.</p></body></html>";
            if (!SignedIn)
                return "<html><body><form action=\"/oauth/authorize\" method=\"post\"><input name=\"username_or_email\">" +
                    "<input type=\"password\" name=\"password\"><input type=\"submit\" value=\"Authorize app\"></form></body></html>";
            requestToken.Pin = requestToken.Pin ?? random.Next(1000000, 10000000).ToString();
            return "<html><body><div id=\"oauth_pin\"><p>Next, return to the app and enter this PIN to complete the authorization process:" +
                "<kbd><code>" + requestToken.Pin + "</code></kbd></p></div></body></html>";
        }

        static string Error(ref int code, int status, int errorCode, string message)
        {
            code = status;
            return "{\"errors\":[{\"code\":" + errorCode + ",\"message\":\"" + message + "\"}]}";
        }

        string NewKey()
        {
            var bytes = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        // The OAuth values of an Authorization header: OAuth k="v", ...
        static NameValueCollection ParseAuthorization(string header)
        {
            if (header == null || !header.StartsWith("OAuth ", StringComparison.OrdinalIgnoreCase))
                return null;
            var values = new NameValueCollection();
            foreach (Match m in Regex.Matches(header.Substring(6), @"([\w.~%-]+)=""([^""]*)"""))
                values[Uri.UnescapeDataString(m.Groups[1].Value)] = Uri.UnescapeDataString(m.Groups[2].Value);
            return values;
        }

        // Checks oauth_signature (HMAC-SHA1, RFC 5849): method, base URL, and the query, form and OAuth values, sorted.
        bool Signed(HttpListenerRequest request, NameValueCollection oauth, NameValueCollection form, string tokenSecret)
        {
            if (oauth["oauth_signature_method"] != "HMAC-SHA1" || oauth["oauth_signature"] == null)
                return false;
            var pairs = new List<string[]>();
            foreach (var source in new[] { request.QueryString, form, oauth })
                foreach (string key in source.AllKeys)
                    if (key != null && key != "oauth_signature" && key != "realm")
                        foreach (string value in source.GetValues(key))
                            pairs.Add(new[] { Encode(key), Encode(value) });
            string parameters = string.Join("&", pairs.OrderBy(p => p[0], StringComparer.Ordinal)
                .ThenBy(p => p[1], StringComparer.Ordinal).Select(p => p[0] + "=" + p[1]));
            var url = request.Url;
            string baseUrl = url.Scheme + "://" + url.Authority.ToLowerInvariant() + url.AbsolutePath;
            string signatureBase = request.HttpMethod + "&" + Encode(baseUrl) + "&" + Encode(parameters);
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Encode(consumerSecret) + "&" + Encode(tokenSecret))))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase))) == oauth["oauth_signature"];
        }

        static string Encode(string value)
        {
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value))
            {
                char c = (char)b;
                if (char.IsLetterOrDigit(c) && c < 128 || "-._~".IndexOf(c) >= 0) sb.Append(c);
                else sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        // A multipart/form-data body: the "status" part is the text, the "media[]" or "media" part the image.
        static Status ReadMultipart(string contentType, byte[] body)
        {
            var boundary = Regex.Match(contentType ?? "", @"boundary=""?([^"";]+)""?");
            if (!boundary.Success)
                return null;
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary.Groups[1].Value);
            var status = new Status();
            int at = IndexOf(body, delimiter, 0);
            while (at >= 0)
            {
                int start = at + delimiter.Length;
                int next = IndexOf(body, delimiter, start);
                if (next < 0 || body.Length >= start + 2 && body[start] == '-' && body[start + 1] == '-')
                    break;
                int headersEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                if (headersEnd < 0 || headersEnd > next)
                    return null;
                string headers = Encoding.UTF8.GetString(body, start, headersEnd - start);
                int dataStart = headersEnd + 4, dataEnd = next;
                if (dataEnd - 2 >= dataStart && body[dataEnd - 2] == '\r' && body[dataEnd - 1] == '\n')
                    dataEnd -= 2;
                byte[] data = new byte[dataEnd - dataStart];
                Array.Copy(body, dataStart, data, 0, data.Length);
                string name = Regex.Match(headers, @"[;\s]name=""([^""]*)""").Groups[1].Value;
                if (name == "status")
                    status.Text = Encoding.UTF8.GetString(data);
                else if (name == "media[]" || name == "media")
                {
                    status.Media = data;
                    status.FileName = Regex.Match(headers, @"filename=""([^""]*)""").Groups[1].Value;
                    status.ContentType = Regex.Match(headers, @"Content-Type:\s*(\S+)", RegexOptions.IgnoreCase).Groups[1].Value;
                }
                at = next;
            }
            return status;
        }

        static int IndexOf(byte[] hay, byte[] needle, int start)
        {
            for (int i = start; i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j]) j++;
                if (j == needle.Length) return i;
            }
            return -1;
        }
    }
}

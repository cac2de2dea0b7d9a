// Stand-in of the route web service that WSDescriptor (Prilavex.Lib.Android) calls: a small HTTP server on 127.0.0.1 serving the
// 16 methods that DataService uses, with routes, POIs, POI types and the junction graph from seed.json beside it,
// files (pictures, sounds) from files/, and accounts with their favourites, favourite POIs and history in memory
// (and in a store file, when one is given, so that they outlast a restart of the program).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrilavexService
{
    public sealed class Service : IDisposable
    {
        class Account
        {
            public int UserId;
            public string Email, Password, Name, FirstName;
            public bool Newsletter;
            public List<string> Favourites = new List<string>();
            public List<int> FavouritePois = new List<int>();
            public JArray History = new JArray();
        }

        static readonly string[] Methods = {
            "getRouteList", "getRouteDetails", "getPoiTypes", "getRouteNodes", "getAdjacentRouteNodes", "getPoiList",
            "getPoiDetails", "getFavourites", "getFavouritePOIs", "getHistory", "setFavourites", "setFavouritePOIs",
            "setHistory", "getAccount", "createAccount", "modifyAccount" };

        readonly JObject seed;
        readonly string filesDir;
        readonly string storeFile;
        readonly List<Account> accounts = new List<Account>();
        HttpListener listener;

        /// <summary>Starts the service on 127.0.0.1:port (a free port when 0); the accounts are kept in storeFile when one is given.</summary>
        public static Service Start(int port = 0, string storeFile = null)
        {
            var service = new Service(port == 0 ? FreePort() : port, storeFile);
            service.Listen();
            return service;
        }

        Service(int port, string storeFile)
        {
            string dir = Path.GetDirectoryName(typeof(Service).Assembly.Location);
            seed = JObject.Parse(File.ReadAllText(Path.Combine(dir, "seed.json")));
            filesDir = Path.Combine(dir, "files");
            Port = port;
            this.storeFile = storeFile;
            if (storeFile != null && File.Exists(storeFile))
                accounts = JsonConvert.DeserializeObject<List<Account>>(File.ReadAllText(storeFile));
        }

        public int Port { get; }

        /// <summary>The address to give PRILAVEX_SERVICE_URL.</summary>
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Listens (again, after Stop) on the same port; the accounts stay.</summary>
        public void Listen()
        {
            lock (this)
            {
                if (listener != null)
                    return;
                listener = new HttpListener();
                listener.Prefixes.Add(Url);
                listener.Start();
                new Thread(Loop) { IsBackground = true }.Start(listener);
            }
        }

        /// <summary>Stops listening, as a server that is down; the accounts stay.</summary>
        public void Stop()
        {
            lock (this)
            {
                if (listener != null)
                    listener.Close();
                listener = null;
            }
        }

        public void Dispose() { Stop(); }

        void Loop(object state)
        {
            var l = (HttpListener)state;
            while (true)
            {
                HttpListenerContext context;
                try { context = l.GetContext(); }
                catch (Exception) { return; }
                try { Handle(context); }
                catch (Exception e) { Console.Error.WriteLine("PrilavexService: " + e.Message); }
            }
        }

        void Handle(HttpListenerContext context)
        {
            var segments = context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(Uri.UnescapeDataString).ToList();
            int i = segments.FindIndex(s => s == "files" || Methods.Contains(s));
            byte[] body = null;
            string type = "application/json";
            if (i >= 0 && segments[i] == "files" && i + 1 < segments.Count)
            {
                string path = Path.Combine(filesDir, Path.GetFileName(segments[i + 1]));
                if (File.Exists(path))
                {
                    body = File.ReadAllBytes(path);
                    type = path.EndsWith(".png") ? "image/png" : path.EndsWith(".wav") ? "audio/wav" : "application/octet-stream";
                }
            }
            else if (i >= 0)
            {
                var form = new Dictionary<string, string>();
                if (context.Request.HasEntityBody)
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        form = ParseForm(reader.ReadToEnd());
                JToken result;
                lock (accounts)
                {
                    result = Call(segments[i], segments.Skip(i + 1).ToList(), form, BaseUrl(context.Request.Url));
                    if (storeFile != null && (segments[i].StartsWith("set") || segments[i].EndsWith("Account")))
                        File.WriteAllText(storeFile, JsonConvert.SerializeObject(accounts));
                }
                body = Encoding.UTF8.GetBytes(result.ToString(Formatting.None));
            }
            var response = context.Response;
            response.KeepAlive = false;
            response.StatusCode = body == null ? 404 : 200;
            response.ContentType = type;
            body = body ?? Encoding.UTF8.GetBytes("not found");
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        /// <summary>An application/x-www-form-urlencoded body: name=value pairs joined by '&', each name and value URL-encoded.</summary>
        static Dictionary<string, string> ParseForm(string body)
        {
            var form = new Dictionary<string, string>();
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    form[WebUtility.UrlDecode(pair.Substring(0, eq))] = WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return form;
        }

        static string BaseUrl(Uri url)
        {
            return url.GetLeftPart(UriPartial.Authority) + "/files/";
        }

        JToken Call(string method, List<string> args, Dictionary<string, string> form, string files)
        {
            string arg = args.Count > 0 ? args[0] : null;
            switch (method)
            {
                case "getRouteList": return RouteList(arg, args.Count > 1 ? args[1] : null, args.Count > 2 ? args[2] : null, files);
                case "getRouteDetails": return RouteDetails(arg, files);
                case "getPoiTypes":
                    var types = new JObject();
                    int id = 0;
                    foreach (var title in seed["poiTypes"])
                        types[(++id).ToString()] = new JObject { ["id"] = id, ["title"] = title };
                    return types;
                case "getRouteNodes": return RouteNodes();
                case "getAdjacentRouteNodes": return AdjacentNodes(arg);
                case "getPoiList":
                    var pois = new JObject();
                    foreach (var p in Pois().Where(p => p["routes"].Any(r => (string)r == arg)))
                        pois[(string)p["poiId"]] = PoiJson(p, files);
                    return pois;
                case "getPoiDetails":
                    var poi = Pois().FirstOrDefault(p => (string)p["poiId"] == arg);
                    if (poi == null)
                        return NotOk("NOPOI");
                    var detail = PoiJson(poi, files);
                    detail["typeId"] = string.Join(",", poi["typeId"].Select(t => (string)t));
                    return detail;
                case "createAccount": return CreateAccount(form);
            }

            var account = SignIn(form);
            if (account == null)
                return NotOk("WRONGLOGIN");
            switch (method)
            {
                case "getAccount":
                    return new JObject { ["result"] = "OK", ["userId"] = account.UserId, ["email"] = account.Email, ["name"] = account.Name,
                        ["firstname"] = account.FirstName, ["newsletter"] = account.Newsletter };
                case "modifyAccount":
                    if (arg != account.UserId.ToString())
                        return NotOk("WRONGUSER");
                    account.Newsletter = Value(form, "newsletter") == "1";
                    if (!string.IsNullOrEmpty(Value(form, "newPassword")))
                        account.Password = form["newPassword"];
                    return new JObject { ["result"] = "OK", ["userid"] = account.UserId };
                case "getFavourites": return new JArray(account.Favourites);
                case "getFavouritePOIs":
                    var favourites = new JObject();
                    for (int n = 0; n < account.FavouritePois.Count; n++)
                        favourites[n.ToString()] = account.FavouritePois[n];
                    return favourites;
                case "getHistory": return new JArray(account.History.Select(h => (JToken)h.DeepClone()));
                case "setFavourites":
                    var ids = Ids(Value(form, "setFavourites"));
                    account.Favourites = ids.Where(r => Routes().Any(x => (string)x["routeId"] == r)).ToList();
                    return Saved(account.Favourites.Count, ids.Count);
                case "setFavouritePOIs":
                    var poiIds = Ids(Value(form, "setFavouritePOIs"));
                    account.FavouritePois = poiIds.Where(p => Pois().Any(x => (string)x["poiId"] == p)).Select(int.Parse).ToList();
                    return Saved(account.FavouritePois.Count, poiIds.Count);
                case "setHistory":
                    JArray list;
                    try { list = JArray.Parse(Value(form, "setHistory") ?? "[]"); }
                    catch (JsonException) { return NotOk("BADHISTORY"); }
                    account.History = new JArray(list
                        .Where(h => Routes().Any(x => (string)x["routeId"] == (string)h["routeId"]))
                        .Select(h => new JObject { ["routeId"] = h["routeId"], ["date"] = h["date"] }));
                    return Saved(account.History.Count, list.Count);
            }
            return NotOk("UNKNOWN");
        }

        static string Value(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : null;
        }

        static JObject NotOk(string error) { return new JObject { ["result"] = "NOTOK", ["error"] = error }; }

        static JObject Saved(int saved, int sent) { return new JObject { ["result"] = "OK", ["saved"] = saved, ["skipped"] = sent - saved }; }

        static List<string> Ids(string list)
        {
            return (list ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Distinct().ToList();
        }

        Account SignIn(Dictionary<string, string> form)
        {
            string email = Value(form, "email"), password = Value(form, "password");
            return accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase) && a.Password == password);
        }

        JObject CreateAccount(Dictionary<string, string> form)
        {
            string email = Value(form, "email"), password = Value(form, "password");
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
                return NotOk("EMPTY");
            if (accounts.Any(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)))
                return NotOk("USEREXISTS");
            var account = new Account { UserId = accounts.Count + 1, Email = email, Password = password, Name = Value(form, "name"),
                FirstName = Value(form, "firstname"), Newsletter = Value(form, "newsletter") == "1" };
            accounts.Add(account);
            return new JObject { ["result"] = "OK", ["userid"] = account.UserId };
        }

        IEnumerable<JObject> Routes() { return seed["routes"].Cast<JObject>(); }
        IEnumerable<JObject> Pois() { return seed["pois"].Cast<JObject>(); }

        /// <summary>Routes of one region ("0" or none: all), changed since a unix time, standard or not.</summary>
        JObject RouteList(string region, string since, string standard, string files)
        {
            double time;
            bool byTime = double.TryParse((since ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out time) && time > 0;
            var list = new JObject();
            foreach (var r in Routes())
            {
                if (!string.IsNullOrEmpty(region) && region != "0" && (string)r["region"] != region)
                    continue;
                if (byTime && (double)r["updated"] < time)
                    continue;
                if (standard != null && ((bool)r["standard"] ? "1" : "0") != standard)
                    continue;
                list[(string)r["routeId"]] = RouteJson(r, files);
            }
            return list;
        }

        static JObject RouteJson(JObject r, string files)
        {
            var start = (JArray)r["route"][0];
            return new JObject {
                ["routeId"] = r["routeId"], ["title"] = r["title"], ["description"] = r["description"], ["distance"] = r["distance"],
                ["region"] = r["region"], ["picture"] = files + r["pictures"][0], ["pictureRetina"] = files + r["picturesRetina"][0],
                ["price"] = r["price"], ["appleId"] = r["appleId"], ["startLat"] = start[0], ["startLng"] = start[1] };
        }

        JObject RouteDetails(string routeId, string files)
        {
            var r = Routes().FirstOrDefault(x => (string)x["routeId"] == routeId);
            if (r == null)
                return NotOk("NOROUTE");
            var detail = RouteJson(r, files);
            detail["content"] = r["content"];
            detail["url"] = files + r["pictures"][0];
            detail["pictures"] = new JArray(r["pictures"].Select(p => files + p));
            detail["picturesRetina"] = new JArray(r["picturesRetina"].Select(p => files + p));
            detail["route"] = Points(r["route"].Select(p => (JArray)p));
            var special = (JArray)r["specialPoints"];
            var points = new JObject();
            for (int i = 0; i < special.Count; i++)
            {
                var p = special[i];
                double next = i + 1 < special.Count ? Km((double)p["lat"], (double)p["long"], (double)special[i + 1]["lat"], (double)special[i + 1]["long"]) : 0;
                points[i.ToString()] = new JObject { ["lat"] = p["lat"], ["long"] = p["long"], ["title"] = p["title"],
                    ["distanceToNextNode"] = next.ToString("0.00", CultureInfo.InvariantCulture) };
            }
            detail["specialPoints"] = points;
            return detail;
        }

        static JObject Points(IEnumerable<JArray> points)
        {
            var o = new JObject();
            int i = 0;
            foreach (var p in points)
                o[(i++).ToString()] = new JObject { ["lat"] = p[0], ["long"] = p[1] };
            return o;
        }

        static JObject PoiJson(JObject p, string files)
        {
            var poi = (JObject)p.DeepClone();
            poi.Remove("routes");
            foreach (string name in new[] { "image", "imageRetina", "soundFragment" })
                poi[name] = files + (string)p[name];
            return poi;
        }

        IEnumerable<JObject> Nodes() { return seed["nodes"].Cast<JObject>(); }

        JArray RouteNodes()
        {
            var nodes = new JArray();
            foreach (var n in Nodes())
            {
                string id = (string)n["id"];
                var adjacent = seed["segments"].Where(s => (string)s["from"] == id || (string)s["to"] == id)
                    .Select(s => (string)s["from"] == id ? s["to"] : s["from"]);
                nodes.Add(new JObject { ["id"] = id, ["title"] = n["title"], ["lat"] = n["lat"], ["long"] = n["long"], ["adjacent"] = new JArray(adjacent) });
            }
            return nodes;
        }

        /// <summary>The junctions next to a node, each with the way there: its points from junction to junction, then the start and the end point.</summary>
        JArray AdjacentNodes(string id)
        {
            var result = new JArray();
            var from = Nodes().FirstOrDefault(n => (string)n["id"] == id);
            if (from == null)
                return result;
            foreach (var s in seed["segments"].Where(s => (string)s["from"] == id || (string)s["to"] == id))
            {
                bool forward = (string)s["from"] == id;
                var to = Nodes().First(n => (string)n["id"] == (string)(forward ? s["to"] : s["from"]));
                var way = s["points"].Select(p => (JArray)p).ToList();
                if (!forward)
                    way.Reverse();
                var ends = new[] { new JArray(from["lat"], from["long"]), new JArray(to["lat"], to["long"]) };
                var all = new[] { ends[0] }.Concat(way).Concat(new[] { ends[1] }).ToList();
                double km = 0;
                for (int i = 1; i < all.Count; i++)
                    km += Km((double)all[i - 1][0], (double)all[i - 1][1], (double)all[i][0], (double)all[i][1]);
                result.Add(new JObject { ["id"] = to["id"], ["title"] = to["title"], ["lat"] = to["lat"], ["long"] = to["long"],
                    ["distance"] = km.ToString("0.00", CultureInfo.InvariantCulture), ["route"] = Points(all.Concat(ends)) });
            }
            return result;
        }

        static double Km(double lat1, double lng1, double lat2, double lng2)
        {
            double r = Math.PI / 180, dLat = (lat2 - lat1) * r, dLng = (lng2 - lng1) * r;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }

    public static class Program
    {
        /// <summary>PrilavexService.exe PORT [STOREFILE]: serves until it is stopped.</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            var service = Service.Start(port, args.Length > 1 ? args[1] : null);
            Console.WriteLine("PrilavexService listening on " + service.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

// Stand-in of Android.Webkit.WebView: loads pages over HTTP (with cookies, following redirects) on a worker thread and
// tells its WebViewClient on the UI thread. A "javascript:" URL may call an object registered with AddJavascriptInterface,
// with arguments made of string literals and the page's HTML; that call runs on a worker thread, as Android's bridge does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public partial class WebView : ViewGroup
    {
        static readonly CookieContainer cookies = new CookieContainer();
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();
        WebViewClient client;

        public WebView(Context context) : base(context) { Settings = new WebSettings(); }

        public WebSettings Settings { get; private set; }
        public string Url { get; private set; }
        /// <summary>The HTML of the page shown now.</summary>
        public string Html { get; private set; }

        public void SetWebViewClient(WebViewClient client) { this.client = client; }

        public void AddJavascriptInterface(Java.Lang.Object obj, string name) { interfaces[name] = obj; }

        public void LoadUrl(string url)
        {
            if (url.StartsWith("javascript:", StringComparison.Ordinal))
            {
                if (Settings.JavaScriptEnabled)
                    Task.Run(() => RunScript(url.Substring("javascript:".Length)));
                return;
            }
            Task.Run(() =>
            {
                string finalUrl = url, html;
                try { html = Fetch(ref finalUrl); }
                catch (WebException e) { html = "<html><body>" + WebUtility.HtmlEncode(e.Message) + "</body></html>"; }
                OnUiThread(() =>
                {
                    Url = finalUrl;
                    Html = html;
                    if (client != null)
                        client.OnPageFinished(this, finalUrl);
                });
            });
        }

        void OnUiThread(Action action)
        {
            var activity = Context as Android.App.Activity;
            if (activity != null) activity.RunOnUiThread(action); else action();
        }

        static string Fetch(ref string url)
        {
            for (int hop = 0; ; hop++)
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.AllowAutoRedirect = false;
                request.CookieContainer = cookies;
                HttpWebResponse response;
                try { response = (HttpWebResponse)request.GetResponse(); }
                catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
                using (response)
                {
                    string location = response.Headers["Location"];
                    if ((int)response.StatusCode / 100 == 3 && location != null && hop < 10)
                    {
                        url = new Uri(new Uri(url), location).ToString();
                        continue;
                    }
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        return reader.ReadToEnd();
                }
            }
        }

        // Runs a script of the form [window.]NAME.METHOD(ARG, ...) where each ARG joins with '+' string literals and
        // document.getElementsByTagName('html')[0].innerHTML.
        void RunScript(string script)
        {
            var call = Regex.Match(script.Trim(), @"^(?:window\.)?(\w+)\.(\w+)\((.*)\);?$", RegexOptions.Singleline);
            Java.Lang.Object target;
            if (!call.Success || !interfaces.TryGetValue(call.Groups[1].Value, out target))
                throw new NotSupportedException("script: " + script);
            var method = target.GetType().GetMethods().FirstOrDefault(m =>
                m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null &&
                (m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name ?? m.Name) == call.Groups[2].Value);
            if (method == null)
                throw new MissingMethodException(call.Groups[1].Value, call.Groups[2].Value);
            var args = Split(call.Groups[3].Value, ',').Where(a => a.Trim().Length > 0)
                .Select(a => (object)string.Concat(Split(a, '+').Select(Evaluate))).ToArray();
            method.Invoke(target, args);
        }

        string Evaluate(string term)
        {
            term = term.Trim();
            if (term.Length >= 2 && (term[0] == '\'' || term[0] == '"') && term[term.Length - 1] == term[0])
                return Regex.Unescape(term.Substring(1, term.Length - 2));
            if (Regex.IsMatch(term, @"^document\.getElementsByTagName\(['""]html['""]\)\[0\]\.innerHTML$"))
            {
                var html = Regex.Match(Html ?? "", @"<html[^>]*>(.*)</html>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                return html.Success ? html.Groups[1].Value : Html;
            }
            throw new NotSupportedException("script term: " + term);
        }

        // Splits at each separator outside quotes and brackets.
        static IEnumerable<string> Split(string text, char separator)
        {
            int depth = 0, start = 0;
            char quote = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quote != '\0') { if (c == '\\') i++; else if (c == quote) quote = '\0'; }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '(' || c == '[') depth++;
                else if (c == ')' || c == ']') depth--;
                else if (c == separator && depth == 0) { yield return text.Substring(start, i - start); start = i + 1; }
            }
            yield return text.Substring(start);
        }
    }
}

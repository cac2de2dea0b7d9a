/*
 * Builds the OAuth 1.0a (HMAC-SHA1) Authorization header for a request whose body is not signed,
 * such as a multipart upload. The values are set by name without the "oauth_" prefix:
 * consumer_key, consumer_secret, token, token_secret.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Galnolio.SocialSharing.Engine
{
	/// <summary>
	/// OAuth 1.0a header builder.
	/// </summary>
	public class Manager
	{
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public Manager()
		{
			values["signature_method"] = "HMAC-SHA1";
			values["version"] = "1.0";
		}

		public string this[string name]
		{
			get { string v; return values.TryGetValue(name, out v) ? v : null; }
			set { values[name] = value; }
		}

		/// <summary>
		/// Signs the request (the query of url included) with a new nonce and timestamp and returns
		/// the header value.
		/// </summary>
		public string GenerateAuthzHeader(string url, string method)
		{
			values["nonce"] = Guid.NewGuid().ToString("N");
			values["timestamp"] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();

			var oauth = values.Where(p => p.Key != "consumer_secret" && p.Key != "token_secret" && !string.IsNullOrEmpty(p.Value))
				.Select(p => new KeyValuePair<string, string>("oauth_" + p.Key, p.Value)).ToList();
			var uri = new Uri(url);
			var signed = new List<KeyValuePair<string, string>>(oauth);
			foreach (string pair in uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split(new[] { '=' }, 2);
				signed.Add(new KeyValuePair<string, string>(Uri.UnescapeDataString(kv[0]), kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : ""));
			}
			string parameters = string.Join("&", signed.Select(p => new[] { Encode(p.Key), Encode(p.Value) })
				.OrderBy(p => p[0], StringComparer.Ordinal).ThenBy(p => p[1], StringComparer.Ordinal).Select(p => p[0] + "=" + p[1]));
			string baseUrl = uri.Scheme + "://" + uri.Authority.ToLowerInvariant() + uri.AbsolutePath;
			string signatureBase = method.ToUpperInvariant() + "&" + Encode(baseUrl) + "&" + Encode(parameters);
			string key = Encode(this["consumer_secret"] ?? "") + "&" + Encode(this["token_secret"] ?? "");
			using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)))
				oauth.Add(new KeyValuePair<string, string>("oauth_signature",
					Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase)))));

			return "OAuth " + string.Join(", ", oauth.Select(p => Encode(p.Key) + "=\"" + Encode(p.Value) + "\""));
		}

		/// <summary>
		/// Percent-encodes as OAuth asks (RFC 3986): all but letters, digits and -._~
		/// </summary>
		private static string Encode(string value)
		{
			var sb = new StringBuilder();
			foreach (byte b in Encoding.UTF8.GetBytes(value))
			{
				char c = (char)b;
				if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
					sb.Append(c);
				else
					sb.Append('%').Append(b.ToString("X2"));
			}
			return sb.ToString();
		}
	}
}

/*
 * Sends requests to the map web service and wraps the UTF-8 reply text in a WSResponse. The URL is
 * the base address, then the request's method, then its parameters as slash-separated path
 * segments. GET and POST share the same URL building, content type and 15-second timeouts, and
 * POST also writes the body as UTF-8. Any failure after the Uri is built, including timeouts,
 * error statuses and a null reply, is replaced by a ResponseException with its default message.
 */
using System.Net;
using System.Text;
using System.IO;
using Android.Util;
using Android.App;

using Prilavex.Model;
using System;

namespace Prilavex.Lib.Android
{
    public class WSDescriptor
    {
		/// <summary>
		/// Read once when the class is initialized, from the environment variable if it is set; the
		/// method name is appended with no separator, so the base must end with a slash.
		/// </summary>
		static readonly string RequestURL = Environment.GetEnvironmentVariable("PRILAVEX_SERVICE_URL") ?? "http://maps.example/l/routes/mapservice/";


		private static WSResponse DoSendGetRequest(WSRequest request)
		{
            // For method "list" with parameters "a" and "b" this gives base + "list/a/b". The Uri
            // is built outside the try, so a malformed URL surfaces as UriFormatException, not
            // ResponseException.
            string url = RequestURL + request.Method + request.ToString();

            Uri uri = new Uri(url);
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);

                req.Method = "GET";
                req.ContentType = "application/x-www-form-urlencoded";
                req.Timeout = 15000;
                req.ReadWriteTimeout = 15000;

                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                {
                    // read the response stream into a message parameter
                    using (Stream stream = resp.GetResponseStream())
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        return new WSResponse(request.Method, reader.ReadToEnd());
                    }
                }
            }
            catch (Exception e)
            {
            }
            throw new ResponseException();
		}

		private static WSResponse DoSendPostRequest(WSRequest request, string body)
		{
            string url = RequestURL + request.Method + request.ToString();

            Uri uri = new Uri(url);

            byte[] formData = Encoding.UTF8.GetBytes(body);
            try
            {

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);

                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.Timeout = 15000;
                req.ReadWriteTimeout = 15000;

                using (Stream requestStream = req.GetRequestStream())
                {
                    requestStream.Write(formData, 0, formData.Length);
                }

                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                {
                    // read the response stream into a message parameter
                    using (Stream stream = resp.GetResponseStream())
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        return new WSResponse(request.Method, reader.ReadToEnd());
                    }
                }
            }
            catch (Exception e)
            {
            }
            throw new ResponseException();
		}

		public static WSResponse SendGetRequest(WSRequest request)
		{
			return DoSendGetRequest(request);
		}

		public static WSResponse SendPostRequest(WSRequest request, string body)
		{
			return DoSendPostRequest(request, body);
		}

    }
}

/*
 * Exception whose Message is a fixed connection-failure text by default, or the text given to the
 * constructor.
 */
using System;

namespace Prilavex.Lib.Android
{
	public class ResponseException : Exception
	{
		string mMessage;

		public ResponseException()
		{
			mMessage = "Unable to connect to remote host";
		}
		public ResponseException (string message)
		{
			mMessage = message;
		}
		public override string Message {
			get {
				return mMessage;
			}
		}
	}
}

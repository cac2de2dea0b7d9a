namespace Prilavex.Android.Helpers.Enums
{
	public enum MessageType
	{
		Error,
		Info
	}
}

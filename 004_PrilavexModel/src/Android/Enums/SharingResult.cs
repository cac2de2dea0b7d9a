namespace Prilavex.Model.Android.Enums
{
    public enum SharingResult
    {
        SUCCESS_TWITTER, 
        ERROR_TWITTER, 
        SUCCESS_FACEBOOK, 
        ERROR_FACEBOOK, 
        TWITTER_DUPLICATE, 
        INTERRUPTED,
        FACEBOOK_INTERRUPTED
    }
}

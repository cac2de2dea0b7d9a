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
        FACEBOOK_INTERRUPTED,
        // the names the app uses: the results SharingHelper gives, and those the route screens show a message for
        NoInternetConnection, BitmapNotExist, TwitterNotInstalled, FacebookNotInstalled, Empty, SharingNotAvailable,
        Success = SUCCESS_TWITTER, Failed = ERROR_TWITTER, SuccessFacebook = SUCCESS_FACEBOOK, FacebookError = ERROR_FACEBOOK,
        SuccessTwit = TWITTER_DUPLICATE, Cancel = INTERRUPTED, Interrupt = FACEBOOK_INTERRUPTED,
        Unknown = ERROR_TWITTER, Canceled = INTERRUPTED, Error = ERROR_FACEBOOK, Declined = FACEBOOK_INTERRUPTED, Confirmed = SUCCESS_FACEBOOK
    }
}

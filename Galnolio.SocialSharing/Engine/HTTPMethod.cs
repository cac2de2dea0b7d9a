namespace Galnolio.SocialSharing.Engine
{
    /// <summary>
    /// Enumerator for the HTTP Methods.
    /// </summary>
    public enum HTTPMethod
    {
        /// <summary>
        /// Gets the specified URL.
        /// </summary>
        GET,
        /// <summary>
        /// Posts the specified URL.
        /// </summary>
        POST,
        /// <summary>
        /// Deletes the specified URL.
        /// </summary>
        DELETE
    }
}

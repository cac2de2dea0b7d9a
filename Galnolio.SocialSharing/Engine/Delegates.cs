namespace Galnolio.SocialSharing.Engine
{
	/// <summary>
	/// Raised with the outcome of a post.
	/// </summary>
	public delegate void PostCompleted(object sender, SharingStatus status);

	/// <summary>
	/// Raised with the outcome of a sign-in step.
	/// </summary>
	public delegate void PrepareForAuthCompleted(object sender, SharingStatus status);
}

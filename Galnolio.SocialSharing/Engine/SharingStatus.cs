namespace Galnolio.SocialSharing.Engine
{
	/// <summary>
	/// Sharing status.
	/// </summary>
	public enum SharingStatus
	{
		/// <summary>
		/// Called when posting is succeeded.
		/// </summary>
		SUCCEED,
		/// <summary>
		/// Called when posting is failed.
		/// </summary>
		FAILED,
		/// <summary>
		/// Called when the posting is duplicated (content was posted recently).
		/// </summary>
		DUPLICATE,
		/// <summary>
		/// Called when the posting is interrupted , canceled.
		/// </summary>
		INTERRUPTED,
		Completed = SUCCEED,
		Failed = FAILED,
		AccessDenied = DUPLICATE,
		NotCompleted = INTERRUPTED
	}
}

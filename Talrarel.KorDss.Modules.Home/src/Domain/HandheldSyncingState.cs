namespace Talrarel.KorDss.Modules.Home.Domain
{
	/// <summary>
	/// Defines the 'in progress' state
	/// </summary>
	public enum HandheldSyncingState
	{
		/// <summary>The not started property</summary>
		NotStarted,

		/// <summary>The in progress property</summary>
		InProgress,

		/// <summary>The complete property</summary>
		Complete,

		/// <summary>The timeout  property</summary>
		Timeout,

		/// <summary>The canceled property</summary>
		Canceled
	}
}

namespace SolreTec.Common.Internal.Middleware
{
	/// <summary>
	/// Holder for MwBetStatus types
	/// </summary>
	public enum MwBetStatus
	{
		/// <summary>
		/// Default type when bet status is unspecified
		/// </summary>
		Unspecified = 0,
		/// <summary>
		/// Values are explicit, so reordering members keeps their numbers.
		/// </summary>
		Accept = 1,
		Cancel = 2,
		Win = 3,
		Lose = 4
	}
}

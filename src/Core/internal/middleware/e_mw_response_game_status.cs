namespace SolreTec.Common.Internal.Middleware
{
	/// <summary>
	/// Holder for response game status
	/// </summary>
	public enum MwResponseGameStatus
	{
		/// <summary>
		/// Default type when game status is unspecified
		/// </summary>
		Unspecified = 0,
		Ok = 1,
		Error = 2,
		ErrorInsufficientBalance = 3,
		ErrorMoreOneBet = 4,
		ErrorWrongState = 5,
		ErrorWrongBetState = 6,
		/// <summary>
		/// These numbers match PSplitPilotStatus, except ErrorStateNotReady at 7, which that enum
		/// lacks.
		/// </summary>
		ErrorStateNotReady = 7,
		ErrorAuth = 50,
		Event = 199
	}

}

namespace SolreTec.Common.SystemSrc
{
	/// <summary>
	/// Holds system type
	/// </summary>
	public enum ESystemType
	{
		/// <summary>
		/// Values step by ten; Undefined is zero and is the default.
		/// </summary>
		Undefined = 0,
		Win = 10,
		Lin = 20,
		Mac = 30,
		N200 = 40,
		Android = 50,
		WebGL = 60,
	}
}

/*
 * Protobuf enum for a day of the week. It is numbered like System.DayOfWeek, with Sunday as 0 and
 * Saturday as 6. Any, at 7, stands for no particular day.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{

	#region Enums
	/// <summary>
	/// Current day ID enumeration
	/// </summary>
	public enum PDayOfWeek 
	{
		[pbr::OriginalName("P_DAY_OF_WEEK_SUNDAY")] Sunday = 0,
		[pbr::OriginalName("P_DAY_OF_WEEK_MONDAY")] Monday = 1,
		[pbr::OriginalName("P_DAY_OF_WEEK_TUESDAY")] Tuesday = 2,
		[pbr::OriginalName("P_DAY_OF_WEEK_WEDNESDAY")] Wednesday = 3,
		[pbr::OriginalName("P_DAY_OF_WEEK_THURSDAY")] Thursday = 4,
		[pbr::OriginalName("P_DAY_OF_WEEK_FRIDAY")] Friday = 5,
		[pbr::OriginalName("P_DAY_OF_WEEK_SATURDAY")] Saturday = 6,
		[pbr::OriginalName("P_DAY_OF_WEEK_ANY")] Any = 7
	}
	#endregion
}

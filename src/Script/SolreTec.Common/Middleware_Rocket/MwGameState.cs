/*
 * Holds a round state built by ConvertState, with unsigned counters cast to long; Freestyle stays
 * null unless the converter finds freestyle data and a state together.
 */
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.Middleware
{
  public class MwGameState
  {
    public MwFreestyle Freestyle;

    public long Id;
    public PEventGameState Status;
    public long Tick;
    public long KfValue;

    public long TickInterval;

    public long StartTime;
    public long CurrentTime;
    public long EndTime;
    public long UniqueId;
    public bool IsTurbo;

    public string StateName;
  }

  public class MwFreestyle
  {
    public long StartTime;
    public long CurrentTime;
    public long EndTime;
    public long FreestyleFinalValue;
  }
}

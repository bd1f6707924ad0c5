using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Tools.CacheDeviceNames
{
  /// <summary>
  /// Identifies which device's name is being asked for.
  /// </summary>
  public class DeviceNameRequest
  {
    /// <summary>
    /// Тип девайса [player/bot]
    /// </summary>
    public PClient Client;
    
    /// <summary>
    /// Id девайса (при кэшировании)
    /// </summary>
    public ulong Id;
  }
}

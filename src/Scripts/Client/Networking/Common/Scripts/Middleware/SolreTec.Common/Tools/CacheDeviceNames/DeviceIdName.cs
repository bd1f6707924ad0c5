/*
 * Serializable cache entry that pairs a device's client type and id with its nickname, plus a
 * timestamp refreshed on creation and on every SetName.
 */
using System;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Tools.CacheDeviceNames
{
  [Serializable]
  public class DeviceIdName
  {
    /// <summary>
    /// Тип устройства
    /// </summary>
    public PClient ClientType;

    /// <summary>
    /// id устройства
    /// </summary>
    public ulong DeviceId;

    /// <summary>
    /// ник устройства
    /// </summary>
    public string DeviceName;

    /// <summary>
    /// Время последнего изменения (добавления)
    /// </summary>
    public long CreatedTime;

    /// <summary>
    /// Lets serializers create an empty entry, in which case CreatedTime stays 0.
    /// </summary>
    public DeviceIdName()
    {
    }

    public DeviceIdName(PClient client, ulong deviceId)
    {
      ClientType = client;
      DeviceId = deviceId;
      // ToFileTimeUtc yields a count of 100-nanosecond intervals since 1601. DeviceName stays null
      // until SetName is called.
      CreatedTime = DateTime.Now.ToFileTimeUtc();
    }

    public void SetName(string name)
    {
      DeviceName = name;
      CreatedTime = DateTime.Now.ToFileTimeUtc();
    }

    public override string ToString()
    {
      return $"ClientType: {ClientType}, DeviceId: {DeviceId}, DeviceName: {DeviceName}, CreatedTime: {CreatedTime}";
    }
  }
}

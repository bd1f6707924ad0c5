/*
 * Helpers for request identity. They supply a random trx for requests without one and build the
 * auth block sent with requests. They also keep a device key that is generated once and then
 * reused from disk.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Google.Protobuf;
using SolreTec;
using SolreTec.Common;
using SolreTec.Common.SystemSrc;
using ZalmeNo.Internal.Proto.Cylarel;

namespace org.ElvoMex.Tools.Internal
{
    // Request ids: a new random trx for every request that has none.
    public static class InternalUtils
    {
        /// <summary>
        /// A GUID's 16 bytes serve as a random trx.
        /// </summary>
        public static ByteString CreateTrx() => ByteString.CopyFrom(Guid.NewGuid().ToByteArray());

        /// <summary>
        /// A trx that is already set is kept unchanged; a null or empty one gets a new trx.
        /// </summary>
        public static ByteString CheckAndGetTrx(this ByteString trx) => trx == null || trx.IsEmpty ? CreateTrx() : trx;
    }

    // The client's identity sent with requests.
    public static class RequestUtils
    {
        public static PAuth GetDefaultAuth(string tcpIp)
        {
            var auth = GetShortAuth();
            // Unknown system types map to the unspecified OS value.
            auth.Os = SystemUtils.GetSystemType() switch
            {
                ESystemType.Win => POS.PPilotOsWindows,
                ESystemType.Lin => POS.PPilotOsLinux,
                ESystemType.Mac => POS.PPilotOsMac,
                ESystemType.N200 => POS.PPilotOsN200,
                _ => POS.PPilotOsUnspecified
            };
            // Protobuf string fields reject null, hence the fallback to an empty string, as for
            // Version below.
            auth.Ip = tcpIp ?? "";
            return auth;
        }

        public static PAuth GetShortAuth() => new PAuth {ClientId = CommonUtils.GetClientId(), Version = Cfg.GetCorrectVersion() ?? ""};
    }

    // The device key (the cabinet's token), kept in the info folder; removed when the device binding fails.
    public static class KeyUtils
    {
        private static string KeyPath => Path.Combine(Cfg.PathInfoFolder, "device.key");

        public static byte[] GetOrGenerateDeviceKey()
        {
            if (File.Exists(KeyPath))
            {
                // Trim drops a trailing newline. Text that is not even-length hex makes
                // FromHexString throw FormatException.
                return File.ReadAllText(KeyPath).Trim().StringToByteArray();
            }

            // A new key is 16 random bytes, stored as 32 lower-case hex characters that read back
            // to the same bytes.
            var key = RandomNumberGenerator.GetBytes(16);
            Directory.CreateDirectory(Cfg.PathInfoFolder);
            File.WriteAllText(KeyPath, KeyGenUtils.ToKeyString(ByteString.CopyFrom(key)));
            return key;
        }

        public static void RemoveDeviceKey()
        {
            if (File.Exists(KeyPath))
            {
                File.Delete(KeyPath);
            }
        }
    }
}

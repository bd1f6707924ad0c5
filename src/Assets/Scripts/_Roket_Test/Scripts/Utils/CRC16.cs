/*
 * Computes a 16-bit CRC with a 256-entry lookup table built once in the static constructor, over
 * raw bytes or over a hex string parsed into bytes, and can brute-force a byte sequence of given
 * length whose CRC matches a target. The checksum starts at 0xFFFF, processes bits
 * least-significant first and applies no final XOR.
 */
using System.Linq;

namespace RocketGame.Tools
{
public class CRC16
    {
        private static readonly ushort[] crc16Table;

        // CRC-16 parameters
        private const ushort polynomial = 0xA001;

        static CRC16()
        {
            // Precompute table for quick calculation
            crc16Table = new ushort[256];
            for (ushort i = 0; i < crc16Table.Length; ++i)
            {
                ushort crc = 0;
                ushort remainder = i;
                for (byte j = 0; j < 8; ++j)
                {
                    // Bits are taken least-significant first, which is why the reflected
                    // polynomial is paired with right shifts.
                    if (((crc ^ remainder) & 1) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ polynomial);
                    }
                    else
                    {
                        crc >>= 1;
                    }
                    remainder >>= 1;
                }
                crc16Table[i] = crc;
            }
        }
        public static byte[] HexStringToByteArray(string hex)
        {
            
            // Reads two hex digits per byte from each even index, so "0A1F" gives {0x0A, 0x1F}; an
            // odd-length string throws when the last Substring runs past the end.
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => System.Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
        }


        public static ushort ComputeChecksum(string str)
        {
            return  ComputeChecksum(HexStringToByteArray(str));
        }
        
        
        public static ushort ComputeChecksum(byte[] bytes)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in bytes)
            {
                // The low byte of the running CRC combined with the input byte selects the table
                // entry; an empty input returns 0xFFFF unchanged.
                byte index = (byte)((crc ^ b) & 0xFF);
                crc = (ushort)((crc >> 8) ^ crc16Table[index]);
            }
            return crc;
        }
        public static byte[] FindOriginalBytes(ushort targetCrc, int byteLength, byte[] possibleValues)
        {
            byte[] bytes = new byte[byteLength];
            if (TryFindOriginalBytes(bytes, 0, targetCrc, possibleValues))
            {
                return bytes;
            }
            return null; // CRC not found
        }

        /// <summary>
        /// Depth-first search filling positions from 0: tries every value in order at each index
        /// and checks the CRC only when all positions are set, so 3 values over 4 bytes cost up to
        /// 81 checksums, and the first match in that order wins.
        /// </summary>
        private static bool TryFindOriginalBytes(byte[] bytes, int index, ushort targetCrc, byte[] possibleValues)
        {
            if (index >= bytes.Length)
            {
                return ComputeChecksum(bytes) == targetCrc;
            }
            foreach (byte value in possibleValues)
            {
                bytes[index] = value;
                if (TryFindOriginalBytes(bytes, index + 1, targetCrc, possibleValues))
                {
                    return true;
                }
            }
            return false;
        }
    }
}

/*
 * Hex conversion for keys: lower-case text out, either case accepted in, and null gives "".
 */
using System;
using Google.Protobuf;

namespace org.ElvoMex.Tools
{
    // Keys as hex text and back.
    public static class KeyGenUtils
    {
        public static string ToKeyString(this ByteString key) => key == null ? "" : Convert.ToHexString(key.ToByteArray()).ToLowerInvariant();

        public static byte[] StringToByteArray(this string hex) => Convert.FromHexString(hex);
    }
}

#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  #region Messages

  #region Enums
  /// <summary>
  /// компресия пакета
  /// </summary>
  public enum PPacketCompressType {
    /// <summary>
    /// без компресии
    /// </summary>
    [pbr::OriginalName("P_PACKET_TYPE_UNCOMPRESSED")]
    PPacketTypeUncompressed = 0,
    /// <summary>
    /// компресия по gz
    /// </summary>
    [pbr::OriginalName("P_PACKET_TYPE_COMPRESSED_GZ")]
    PPacketTypeCompressedGz = 1,
  }

  /// <summary>
  /// шифрование для дата поля
  /// </summary>
  public enum PPacketEncryptedType {
    /// <summary>
    /// без шифрования
    /// </summary>
    [pbr::OriginalName("P_PACKET_TYPE_PLAIN")]
    PPacketTypePlain = 0,
    /// <summary>
    /// шифрование сообщения по RSA.
    /// </summary>
    [pbr::OriginalName("P_PACKET_TYPE_ENCRYPTED_RSA")]
    PPacketTypeEncryptedRsa = 1,
    /// <summary>
    /// шифрование сообщения по AES.
    /// </summary>
    [pbr::OriginalName("P_PACKET_TYPE_ENCRYPTED_AES")]
    PPacketTypeEncryptedAes = 2,
    /// <summary>
    /// шифрование сообщения по DES.
    /// </summary>
    [pbr::OriginalName("P_PACKET_TYPE_ENCRYPTED_DES")]
    PPacketTypeEncryptedDes = 3,
  }

  #endregion

  #endregion

}

#endregion Designer generated code

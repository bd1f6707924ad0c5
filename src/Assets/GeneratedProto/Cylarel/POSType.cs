/*
 * Declares the operating-system kinds as a protobuf enum. The values run contiguously from 0 to 5.
 */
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
  /// Перечисление типов ОС
  /// </summary>
  public enum POS {
    /// <summary>
    /// Zero is the proto3 default, so a message that omits the OS field decodes to this value.
    /// </summary>
    [pbr::OriginalName("P_PILOT_OS_UNSPECIFIED")] PPilotOsUnspecified = 0,
    [pbr::OriginalName("P_PILOT_OS_WINDOWS")] PPilotOsWindows = 1,
    [pbr::OriginalName("P_PILOT_OS_LINUX")] PPilotOsLinux = 2,
    [pbr::OriginalName("P_PILOT_OS_MAC")] PPilotOsMac = 3,
    [pbr::OriginalName("P_PILOT_OS_N200")] PPilotOsN200 = 4,
    [pbr::OriginalName("P_PILOT_OS_BOX")] PPilotOsBox = 5,
  }

  #endregion

  #endregion

}

#endregion Designer generated code

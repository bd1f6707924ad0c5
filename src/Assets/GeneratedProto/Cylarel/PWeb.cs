/*
 * Declares a three-value protobuf status enum, running from None at 0 through Ok to AnyErrors.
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
  public enum PWebStatus {
    /// <summary>
    /// None is the proto3 default, so an absent status decodes to it.
    /// </summary>
    [pbr::OriginalName("P_WEB_STATUS_NONE")] None = 0,
    [pbr::OriginalName("P_WEB_STATUS_OK")] Ok = 1,
    [pbr::OriginalName("P_WEB_STATUS_ANY_ERRORS")] AnyErrors = 2,
  }

  #endregion

  #endregion

}

#endregion Designer generated code

/*
 * Defines PHiLoGameResponse, a protobuf message pairing a byte string Trx with three optional
 * nested messages: a PHiLoInfo, a PHiLoResult and a PEventJackpots. Each field is written only
 * when set, meaning Trx when non-empty and the messages when non-null, in field-number order
 * followed by unknown fields. Reading parses each nested message through that type's own
 * InternalMergeFrom, so PHiLoInfo's wire rules apply inside tag 18. Merging overwrites Trx only
 * with a non-empty value and merges nested messages into existing ones rather than replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>
  /// Every field here is singular, so a repeated tag on the wire either replaces Trx or merges into
  /// the existing nested message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PHiLoGameResponse : pb::IMessage<PHiLoGameResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<PHiLoGameResponse> _parser = new pb::MessageParser<PHiLoGameResponse>(() => new PHiLoGameResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PHiLoGameResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in CylarelHiloReflection's message list; it must match this message's position
      // there.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelHiloReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoGameResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoGameResponse(PHiLoGameResponse other) : this() {
      // Trx is shared rather than copied, and because ByteString is immutable neither the copy nor
      // the source can alter it for the other. The nested messages are cloned so they can be
      // changed independently.
      trx_ = other.trx_;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      result_ = other.result_ != null ? other.result_.Clone() : null;
      jackpots_ = other.jackpots_ != null ? other.jackpots_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoGameResponse Clone() {
      return new PHiLoGameResponse(this);
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 1;
    /// <summary>
    /// Starts as the empty ByteString rather than null. Since the setter rejects null, Trx.Length
    /// is read throughout without a null check.
    /// </summary>
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; assign ByteString.Empty to clear the
        // field instead.
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 2;
    /// <summary>
    /// Null means absent, as it does for result_ and jackpots_: not written, not sized and not
    /// hashed.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PHiLoInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PHiLoInfo Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 3;
    private global::ZalmeNo.Internal.Proto.Cylarel.PHiLoResult result_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PHiLoResult Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    /// <summary>Field number for the "jackpots" field.</summary>
    public const int JackpotsFieldNumber = 4;
    private global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots jackpots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots Jackpots {
      get { return jackpots_; }
      set {
        jackpots_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PHiLoGameResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PHiLoGameResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString's != compares contents, so two separately built byte strings with the same
      // bytes count as equal.
      if (Trx != other.Trx) return false;
      if (!object.Equals(Info, other.Info)) return false;
      if (!object.Equals(Result, other.Result)) return false;
      if (!object.Equals(Jackpots, other.Jackpots)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // An empty Trx is skipped so it hashes like an unset one. With only Info set, the hash is 1
      // ^ Info.GetHashCode().
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (result_ != null) hash ^= Result.GetHashCode();
      if (jackpots_ != null) hash ^= Jackpots.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty Trx is treated as unset and not written, so an empty value and a never-set one
      // produce identical bytes.
      if (Trx.Length != 0) {
        // 10 is field 1 with wire type 2, so the bytes follow with a length prefix.
        output.WriteRawTag(10);
        output.WriteBytes(Trx);
      }
      if (info_ != null) {
        // Tags 18, 26 and 34 are fields 2, 3 and 4, each length-delimited. WriteMessage prefixes
        // the nested message's size, taken from that message's CalculateSize.
        output.WriteRawTag(18);
        output.WriteMessage(Info);
      }
      if (result_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Result);
      }
      if (jackpots_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Jackpots);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Trx.Length != 0) {
        // One tag byte plus ComputeBytesSize, which counts the length varint and the bytes. For a
        // 16-byte Trx: 1 + 1 + 16 = 18.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (info_ != null) {
        // Each nested message costs one tag byte plus its length prefix and body. This must mirror
        // InternalWriteTo exactly, or an enclosing length prefix would be wrong.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (result_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Result);
      }
      if (jackpots_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Jackpots);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PHiLoGameResponse other) {
      if (other == null) {
        return;
      }
      // Only a non-empty Trx in other overwrites this one, so merging cannot clear Trx back to
      // empty.
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      // Nested messages merge field by field into an existing instance, which is created empty
      // first if this one has none. A null one in other changes nothing.
      if (other.info_ != null) {
        if (info_ == null) {
          Info = new global::ZalmeNo.Internal.Proto.Cylarel.PHiLoInfo();
        }
        Info.MergeFrom(other.Info);
      }
      if (other.result_ != null) {
        if (result_ == null) {
          Result = new global::ZalmeNo.Internal.Proto.Cylarel.PHiLoResult();
        }
        Result.MergeFrom(other.Result);
      }
      if (other.jackpots_ != null) {
        if (jackpots_ == null) {
          Jackpots = new global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots();
        }
        Jackpots.MergeFrom(other.Jackpots);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input or at the end of the enclosing
      // length limit.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are kept so they are written back out later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A later tag 10 replaces an earlier Trx.
            Trx = input.ReadBytes();
            break;
          }
          case 18: {
            // If tag 18 appears twice, the second body merges into the Info already read rather
            // than replacing it. Tags 26 and 34 behave the same way.
            if (info_ == null) {
              Info = new global::ZalmeNo.Internal.Proto.Cylarel.PHiLoInfo();
            }
            input.ReadMessage(Info);
            break;
          }
          case 26: {
            if (result_ == null) {
              Result = new global::ZalmeNo.Internal.Proto.Cylarel.PHiLoResult();
            }
            input.ReadMessage(Result);
            break;
          }
          case 34: {
            if (jackpots_ == null) {
              Jackpots = new global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots();
            }
            input.ReadMessage(Jackpots);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Defines a message with bytes, enum, string, repeated 64-bit integer and three nested-message
 * fields, and handles its binary encoding, copying, merging and value comparison. Serialization
 * goes through WriteTo into InternalWriteTo, which writes only fields that differ from their
 * defaults, and CalculateSize must count exactly the same bytes. Parsing goes through
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on wire tags and keeps
 * unrecognised fields in _unknownFields so they are written back out unchanged. Equals,
 * GetHashCode, Clone and MergeFrom(other) all visit the same field set plus the unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.Cylarel {

#region Messages
/// <summary>
/// Field numbers are not contiguous (2, 3, 6, 9, 10, 12, 23, 24), so each field's wire tag is
/// computed as (field number &lt;&lt; 3) | wire type; for example, State is field 6 with
/// length-delimited type 2, which gives 50.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class PSplitPilotGameResponse : pb::IMessage<PSplitPilotGameResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// A single shared parser whose factory creates an empty instance for every parse, so parsed
  /// messages never share state.
  /// </summary>
  private static readonly pb::MessageParser<PSplitPilotGameResponse> _parser = new pb::MessageParser<PSplitPilotGameResponse>(() => new PSplitPilotGameResponse());
  /// <summary>
  /// Holds fields read from input whose tags match no known case; it stays null until one is seen.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PSplitPilotGameResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 selects this message's entry in the containing file descriptor's message list, so it
    // depends on declaration order in that schema.
    get { return global::SolreTec.Internal.Proto.Cylarel.CylarelPilotSplitReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PSplitPilotGameResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PSplitPilotGameResponse(PSplitPilotGameResponse other) : this() {
    // Immutable ByteString and string values are shared by reference, while nested messages and
    // the history list get their own copies.
    trx_ = other.trx_;
    status_ = other.status_;
    // Null checks keep an unset nested message unset in the copy, rather than creating an empty
    // one, which would then be serialized.
    state_ = other.state_ != null ? other.state_.Clone() : null;
    history_ = other.history_.Clone();
    statusDescription_ = other.statusDescription_;
    name_ = other.name_;
    take_ = other.take_ != null ? other.take_.Clone() : null;
    info_ = other.info_ != null ? other.info_.Clone() : null;
    // The unknown fields are cloned too, so the copy re-serializes to the same bytes as the
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PSplitPilotGameResponse Clone() {
    return new PSplitPilotGameResponse(this);
  }

  /// <summary>Field number for the "trx" field.</summary>
  public const int TrxFieldNumber = 2;
  /// <summary>
  /// Starts as empty bytes, never null, which lets size, write and hash code read Length without a
  /// null check.
  /// </summary>
  private pb::ByteString trx_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pb::ByteString Trx {
    get { return trx_; }
    set {
      // A null assignment throws ArgumentNullException; assign ByteString.Empty to clear the field
      // instead.
      trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 3;
  /// <summary>
  /// Unspecified is the default value and is never written to the wire, so it cannot be told apart
  /// from an absent field.
  /// </summary>
  private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus status_ = global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus.Unspecified;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 6;
  /// <summary>
  /// Null means absent; unlike the string and bytes fields, the setter accepts null, and that
  /// clears the field.
  /// </summary>
  private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotState state_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotState State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  /// <summary>Field number for the "history" field.</summary>
  public const int HistoryFieldNumber = 9;
  /// <summary>
  /// Tag 74 is (9 &lt;&lt; 3) | 2, so the codec writes history in packed form: one tag, one length,
  /// then every value as a varint.
  /// </summary>
  private static readonly pb::FieldCodec<long> _repeated_history_codec
      = pb::FieldCodec.ForInt64(74);
  /// <summary>
  /// Read-only reference, so callers change the list's contents but cannot replace it; Clone and
  /// MergeFrom rely on it never being null.
  /// </summary>
  private readonly pbc::RepeatedField<long> history_ = new pbc::RepeatedField<long>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<long> History {
    get { return history_; }
  }

  /// <summary>Field number for the "statusDescription" field.</summary>
  public const int StatusDescriptionFieldNumber = 10;
  /// <summary>
  /// Empty string is the default and is skipped on write, so an empty description and a missing one
  /// are equivalent.
  /// </summary>
  private string statusDescription_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string StatusDescription {
    get { return statusDescription_; }
    set {
      // Null is rejected here just as for Name; use "" to clear the field.
      statusDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 12;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "take" field.</summary>
  public const int TakeFieldNumber = 23;
  /// <summary>
  /// Field 23 is at least 16, so its tag needs two varint bytes; see InternalWriteTo and
  /// CalculateSize.
  /// </summary>
  private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake take_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake Take {
    get { return take_; }
    set {
      take_ = value;
    }
  }

  /// <summary>Field number for the "info" field.</summary>
  public const int InfoFieldNumber = 24;
  private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo info_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo Info {
    get { return info_; }
    set {
      info_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PSplitPilotGameResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PSplitPilotGameResponse other) {
    // A null argument, including a non-matching type passed through Equals(object), compares
    // unequal.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // ByteString compares by content, so two separately built buffers with the same bytes are
    // equal here.
    if (Trx != other.Trx) return false;
    if (Status != other.Status) return false;
    if (!object.Equals(State, other.State)) return false;
    // Compares the lists element by element in order, so [1, 2] and [2, 1] differ.
    if(!history_.Equals(other.history_)) return false;
    if (StatusDescription != other.StatusDescription) return false;
    if (Name != other.Name) return false;
    if (!object.Equals(Take, other.Take)) return false;
    if (!object.Equals(Info, other.Info)) return false;
    // Unknown fields count as well, so two messages with the same known fields can still be
    // unequal if one carried extra input fields.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Fields at their default value are skipped, so a default field and an absent one give the
    // same hash, in line with Equals.
    int hash = 1;
    if (Trx.Length != 0) hash ^= Trx.GetHashCode();
    if (Status != global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus.Unspecified) hash ^= Status.GetHashCode();
    if (state_ != null) hash ^= State.GetHashCode();
    // Always mixed in, even when empty, since the list object always exists.
    hash ^= history_.GetHashCode();
    if (StatusDescription.Length != 0) hash ^= StatusDescription.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (take_ != null) hash ^= Take.GetHashCode();
    if (info_ != null) hash ^= Info.GetHashCode();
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
    // Routes through the buffer-based writer below, which does the actual field-by-field encoding.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field-number order, each only when it is not at its default,
    // matching the conditions in CalculateSize.
    if (Trx.Length != 0) {
      output.WriteRawTag(18);
      output.WriteBytes(Trx);
    }
    if (Status != global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus.Unspecified) {
      output.WriteRawTag(24);
      output.WriteEnum((int) Status);
    }
    if (state_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(State);
    }
    // Writes nothing when the list is empty; otherwise writes tag 74, the total byte length, then
    // each varint.
    history_.WriteTo(ref output, _repeated_history_codec);
    if (StatusDescription.Length != 0) {
      output.WriteRawTag(82);
      output.WriteString(StatusDescription);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(98);
      output.WriteString(Name);
    }
    if (take_ != null) {
      // Tag value 186 = (23 << 3) | 2 does not fit one varint byte, so it is split into 0xBA and
      // 0x01; Info at 194 is encoded the same way.
      output.WriteRawTag(186, 1);
      output.WriteMessage(Take);
    }
    if (info_ != null) {
      output.WriteRawTag(194, 1);
      output.WriteMessage(Info);
    }
    // Unknown fields go last, after all known fields, preserving data this type does not
    // understand.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Must give the exact number of bytes InternalWriteTo will produce, because nested messages
    // are written with this value as their length prefix.
    int size = 0;
    if (Trx.Length != 0) {
      // One tag byte, then a length varint and the bytes; for example, 3 bytes of Trx take 1 + 1 +
      // 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
    }
    if (Status != global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus.Unspecified) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (state_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(State);
    }
    // For history [1, 300] this is 1 tag byte, 1 length byte, then 1 + 2 bytes of varints, giving
    // 5; an empty list adds 0.
    size += history_.CalculateSize(_repeated_history_codec);
    if (StatusDescription.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusDescription);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (take_ != null) {
      // Two tag bytes, because field numbers 16 and above need a two-byte varint tag (186 becomes
      // 0xBA 0x01).
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Take);
    }
    if (info_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Info);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PSplitPilotGameResponse other) {
    // Merging null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Scalar and string fields are overwritten only when the source holds a non-default value, so
    // a default in the source never erases data here.
    if (other.Trx.Length != 0) {
      Trx = other.Trx;
    }
    if (other.Status != global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus.Unspecified) {
      Status = other.Status;
    }
    // Nested messages are merged recursively instead of replaced; an empty target instance is
    // created first so it owns its own copy.
    if (other.state_ != null) {
      if (state_ == null) {
        State = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotState();
      }
      State.MergeFrom(other.State);
    }
    // Repeated values are appended, not replaced; merging [1] into [1] yields [1, 1].
    history_.Add(other.history_);
    if (other.StatusDescription.Length != 0) {
      StatusDescription = other.StatusDescription;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.take_ != null) {
      if (take_ == null) {
        Take = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake();
      }
      Take.MergeFrom(other.Take);
    }
    if (other.info_ != null) {
      if (info_ == null) {
        Info = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo();
      }
      Info.MergeFrom(other.Info);
    }
    // Combines both unknown-field sets; the result stays null if both are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Delegates to the ref-based InternalMergeFrom below, so it merges into the current values
    // rather than resetting them first.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current length limit, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are stored rather than skipped, so a later WriteTo re-emits them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 18: {
          Trx = input.ReadBytes();
          break;
        }
        case 24: {
          Status = (global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus) input.ReadEnum();
          break;
        }
        case 50: {
          // A repeated occurrence of a nested-message field merges into the existing instance, as
          // the format requires, instead of replacing it.
          if (state_ == null) {
            State = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotState();
          }
          input.ReadMessage(State);
          break;
        }
        // Accepts both the packed (74) and unpacked (72 = (9 << 3) | 0) wire forms of history, so
        // input written either way parses.
        case 74:
        case 72: {
          history_.AddEntriesFrom(ref input, _repeated_history_codec);
          break;
        }
        case 82: {
          StatusDescription = input.ReadString();
          break;
        }
        case 98: {
          Name = input.ReadString();
          break;
        }
        // The case labels use the decoded tag value, so the two-byte encoding 0xBA 0x01 arrives
        // here as 186.
        case 186: {
          if (take_ == null) {
            Take = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake();
          }
          input.ReadMessage(Take);
          break;
        }
        case 194: {
          if (info_ == null) {
            Info = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo();
          }
          input.ReadMessage(Info);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion

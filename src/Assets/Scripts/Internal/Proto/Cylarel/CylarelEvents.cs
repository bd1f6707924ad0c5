/*
 * Defines two protobuf message classes for event configuration: one holds a jackpot group (a name,
 * a list of PEventJackpot entries, two string keys, a timeframe and a PModule value), and one
 * holds a prize group (a name and a list of PEventPrize entries). Both follow the same cycle.
 * Parsing reads wire tags in a loop and stores each known field through its property.
 * Serialization writes only fields that differ from their default, then re-emits any unrecognized
 * fields kept from parsing. Merging overwrites scalars only when the source value is non-default,
 * and it appends to lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {
#region Messages
/// <summary>
/// Message holding one jackpot group; fields 1 to 6 map to the properties below, and CalculateSize
/// must stay in step with InternalWriteTo.
/// </summary>
public sealed class PEventConfigurationJackpot : pb::IMessage<PEventConfigurationJackpot>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser that builds each instance through the parameterless constructor, then fills it
  /// by merging from the input.
  /// </summary>
  private static readonly pb::MessageParser<PEventConfigurationJackpot> _parser = new pb::MessageParser<PEventConfigurationJackpot>(() => new PEventConfigurationJackpot());
  /// <summary>
  /// Stays null until a tag with no matching case is parsed or merged in; every later null check
  /// depends on that.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PEventConfigurationJackpot> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position (14) in the file descriptor's message
    // list, so that index must match this message's order in the schema.
    get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PEventConfigurationJackpot() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PEventConfigurationJackpot(PEventConfigurationJackpot other) : this() {
    jackpotGroupName_ = other.jackpotGroupName_;
    jackpots_ = other.jackpots_.Clone();
    jpKey_ = other.jpKey_;
    remoteKey_ = other.remoteKey_;
    timeframe_ = other.timeframe_;
    module_ = other.module_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PEventConfigurationJackpot Clone() {
    return new PEventConfigurationJackpot(this);
  }

  /// <summary>Field number for the "jackpot_group_name" field.</summary>
  public const int JackpotGroupNameFieldNumber = 1;
  /// <summary>
  /// Proto3 default is the empty string, never null; the Length checks elsewhere rely on this.
  /// </summary>
  private string jackpotGroupName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string JackpotGroupName {
    get { return jackpotGroupName_; }
    set {
      // Rejects null with an ArgumentNullException, which keeps the non-null invariant that
      // serialization and hashing depend on.
      jackpotGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "jackpots" field.</summary>
  public const int JackpotsFieldNumber = 2;
  /// <summary>
  /// Codec for field 2 with tag 18, which is (2 &lt;&lt; 3) | 2, meaning length-delimited. Each
  /// PEventJackpot is written as its own tagged, length-prefixed entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot> _repeated_jackpots_codec
      = pb::FieldCodec.ForMessage(18, global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot.Parser);
  /// <summary>
  /// Readonly with a getter only: callers change the contents in place, and the list instance
  /// itself is never replaced.
  /// </summary>
  private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot> jackpots_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot> Jackpots {
    get { return jackpots_; }
  }

  /// <summary>Field number for the "jp_key" field.</summary>
  public const int JpKeyFieldNumber = 3;
  private string jpKey_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string JpKey {
    get { return jpKey_; }
    set {
      jpKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "remote_key" field.</summary>
  public const int RemoteKeyFieldNumber = 4;
  private string remoteKey_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string RemoteKey {
    get { return remoteKey_; }
    set {
      remoteKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "timeframe" field.</summary>
  public const int TimeframeFieldNumber = 5;
  /// <summary>
  /// Zero is the default and is treated as "not set": it is neither written nor merged.
  /// </summary>
  private ulong timeframe_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Timeframe {
    get { return timeframe_; }
    set {
      timeframe_ = value;
    }
  }

  /// <summary>Field number for the "module" field.</summary>
  public const int ModuleFieldNumber = 6;
  /// <summary>
  /// PGamesUnknownOrAll is the default value, so a Module equal to it is skipped on write, size,
  /// hash and merge.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.Cylarel.PModule module_ = global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::ZalmeNo.Internal.Proto.Cylarel.PModule Module {
    get { return module_; }
    set {
      module_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PEventConfigurationJackpot);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PEventConfigurationJackpot other) {
    // Null is never equal; the same instance short-circuits to true before any field is compared.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (JackpotGroupName != other.JackpotGroupName) return false;
    // RepeatedField equality compares element by element in order, so the same jackpots in a
    // different order are not equal.
    if(!jackpots_.Equals(other.jackpots_)) return false;
    if (JpKey != other.JpKey) return false;
    if (RemoteKey != other.RemoteKey) return false;
    if (Timeframe != other.Timeframe) return false;
    if (Module != other.Module) return false;
    // Unknown fields take part in equality, so two messages with identical known fields can still
    // differ.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // XORs the hashes of non-default fields only, so a field left at its default adds nothing; the
    // result matches Equals for equal messages.
    int hash = 1;
    if (JackpotGroupName.Length != 0) hash ^= JackpotGroupName.GetHashCode();
    hash ^= jackpots_.GetHashCode();
    if (JpKey.Length != 0) hash ^= JpKey.GetHashCode();
    if (RemoteKey.Length != 0) hash ^= RemoteKey.GetHashCode();
    if (Timeframe != 0UL) hash ^= Timeframe.GetHashCode();
    if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) hash ^= Module.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the buffer-based writer, which calls InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 10 is field 1 with wire type 2. Empty strings are skipped, so a default message writes
    // no bytes for this field.
    if (JackpotGroupName.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(JackpotGroupName);
    }
    // An empty list writes nothing; otherwise each element gets its own tag 18.
    jackpots_.WriteTo(ref output, _repeated_jackpots_codec);
    if (JpKey.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(JpKey);
    }
    if (RemoteKey.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(RemoteKey);
    }
    if (Timeframe != 0UL) {
      // Tag 40 is field 5 with wire type 0 (varint).
      output.WriteRawTag(40);
      output.WriteUInt64(Timeframe);
    }
    if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
      // Tag 48 is field 6 as a varint; the enum is written as its underlying int.
      output.WriteRawTag(48);
      output.WriteEnum((int) Module);
    }
    // Unknown fields go last, so they survive a parse-then-write round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Every tag here is below 128, so each costs 1 byte, hence the "1 +". For example,
    // JackpotGroupName "abc" adds 1 + (1 length byte + 3) = 5 bytes.
    int size = 0;
    if (JackpotGroupName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(JackpotGroupName);
    }
    size += jackpots_.CalculateSize(_repeated_jackpots_codec);
    if (JpKey.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(JpKey);
    }
    if (RemoteKey.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RemoteKey);
    }
    if (Timeframe != 0UL) {
      // Timeframe 300 is a 2-byte varint, so it adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Timeframe);
    }
    if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Module);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PEventConfigurationJackpot other) {
    // Merging from null does nothing.
    if (other == null) {
      return;
    }
    // A non-empty source value overwrites the current one, while an empty one keeps it; a merge
    // can never clear a field back to its default.
    if (other.JackpotGroupName.Length != 0) {
      JackpotGroupName = other.JackpotGroupName;
    }
    // Lists are concatenated, not replaced, so merging the same source twice duplicates its
    // jackpots.
    jackpots_.Add(other.jackpots_);
    if (other.JpKey.Length != 0) {
      JpKey = other.JpKey;
    }
    if (other.RemoteKey.Length != 0) {
      RemoteKey = other.RemoteKey;
    }
    if (other.Timeframe != 0UL) {
      Timeframe = other.Timeframe;
    }
    if (other.Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
      Module = other.Module;
    }
    // Combines both unknown-field sets; the result may still be null when neither side had any.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads through the buffer-based parser, which ends up in InternalMergeFrom.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop; fields already set stay set, so
    // parsing works as a merge into the current values.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Tags with no case, including known field numbers sent with an unexpected wire type,
          // are kept as unknown fields instead of being dropped.
          default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
          case 10: {
            // A repeated occurrence of a scalar tag overwrites the earlier value, so the last one
            // on the wire wins.
            JackpotGroupName = input.ReadString();
            break;
          }
          case 18: {
            // Appends the parsed entries to the existing list rather than clearing it first.
            jackpots_.AddEntriesFrom(ref input, _repeated_jackpots_codec);
            break;
          }
          case 26: {
            JpKey = input.ReadString();
            break;
          }
          case 34: {
            RemoteKey = input.ReadString();
            break;
          }
          case 40: {
            Timeframe = input.ReadUInt64();
            break;
          }
          case 48: {
            // The int is cast without a range check, so a number with no named PModule member is
            // still stored and written back unchanged.
            Module = (global::ZalmeNo.Internal.Proto.Cylarel.PModule) input.ReadEnum();
            break;
          }
      }
    }
  }

}

/// <summary>
/// Message holding a named prize group and its list of PEventPrize entries; it follows the same
/// write, size, merge and parse pattern as the jackpot message, with only fields 1 and 2.
/// </summary>
public sealed class PEventConfigurationPrize : pb::IMessage<PEventConfigurationPrize>, pb::IBufferMessage {
  private static readonly pb::MessageParser<PEventConfigurationPrize> _parser = new pb::MessageParser<PEventConfigurationPrize>(() => new PEventConfigurationPrize());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PEventConfigurationPrize> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 15 in the same file descriptor's message list.
    get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[15]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PEventConfigurationPrize() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PEventConfigurationPrize(PEventConfigurationPrize other) : this() {
    prizeGroupName_ = other.prizeGroupName_;
    // The list is cloned so that changing the copy's prizes leaves the original's list untouched.
    prizes_ = other.prizes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PEventConfigurationPrize Clone() {
    return new PEventConfigurationPrize(this);
  }

  /// <summary>Field number for the "prize_group_name" field.</summary>
  public const int PrizeGroupNameFieldNumber = 1;
  private string prizeGroupName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string PrizeGroupName {
    get { return prizeGroupName_; }
    set {
      prizeGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "prizes" field.</summary>
  public const int PrizesFieldNumber = 2;
  private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize> _repeated_prizes_codec
      = pb::FieldCodec.ForMessage(18, global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize.Parser);
  private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize> prizes_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize> Prizes {
    get { return prizes_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PEventConfigurationPrize);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PEventConfigurationPrize other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PrizeGroupName != other.PrizeGroupName) return false;
    // Order matters: the two prize lists must hold equal entries at the same positions.
    if(!prizes_.Equals(other.prizes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (PrizeGroupName.Length != 0) hash ^= PrizeGroupName.GetHashCode();
    hash ^= prizes_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (PrizeGroupName.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(PrizeGroupName);
    }
    // Writes each prize as a separate length-delimited entry with tag 18; an empty list adds no
    // bytes.
    prizes_.WriteTo(ref output, _repeated_prizes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (PrizeGroupName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PrizeGroupName);
    }
    // Each prize contributes its tag byte, its length prefix and its own encoded size.
    size += prizes_.CalculateSize(_repeated_prizes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PEventConfigurationPrize other) {
    if (other == null) {
      return;
    }
    if (other.PrizeGroupName.Length != 0) {
      PrizeGroupName = other.PrizeGroupName;
    }
    // Appends the source prizes to the current list; existing entries are not replaced.
    prizes_.Add(other.prizes_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads until ReadTag returns 0; tag 10 sets the name, tag 18 adds one prize per occurrence,
    // and any other tag goes to the unknown fields.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
          case 10: {
            PrizeGroupName = input.ReadString();
            break;
          }
          // Each tag-18 record adds one PEventPrize, so prizes accumulate in wire order.
          case 18: {
            prizes_.AddEntriesFrom(ref input, _repeated_prizes_codec);
            break;
          }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

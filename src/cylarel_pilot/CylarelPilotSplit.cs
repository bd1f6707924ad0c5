/*
 * Holds one PSplitPilotState message of thirteen fields, including a nested PSplitPilotBet, and
 * encodes it in the protobuf binary format. WriteTo and MergeFrom(CodedInputStream) hand off to
 * the library, which calls back into InternalWriteTo and InternalMergeFrom. CalculateSize must
 * agree byte for byte with what InternalWriteTo emits. Fields at their default value (zero, empty
 * string, Unknown or null) are skipped when writing, hashing and merging, so a default field and
 * an absent one cannot be told apart. Tags the parser does not recognise are kept in
 * _unknownFields and written back out, so they survive a read-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.Cylarel {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed partial class PSplitPilotState : pb::IMessage<PSplitPilotState>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh empty instance, so parsed messages never
  /// share field state.
  /// </summary>
  private static readonly pb::MessageParser<PSplitPilotState> _parser = new pb::MessageParser<PSplitPilotState>(() => new PSplitPilotState());
  /// <summary>
  /// Holds fields read from the wire whose tags this class does not match. It stays null until the
  /// first such field arrives, and each method that uses it checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PSplitPilotState> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 picks the third message type declared in the file descriptor held by
    // CylarelPilotSplitReflection, so it depends on the declaration order there.
    get { return global::SolreTec.Internal.Proto.Cylarel.CylarelPilotSplitReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PSplitPilotState() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PSplitPilotState(PSplitPilotState other) : this() {
    // Scalar and string fields are copied as values. Strings are immutable, so sharing name_ with
    // the source is harmless.
    id_ = other.id_;
    tick_ = other.tick_;
    value_ = other.value_;
    tickInterval_ = other.tickInterval_;
    placeId_ = other.placeId_;
    gameState_ = other.gameState_;
    name_ = other.name_;
    startTime_ = other.startTime_;
    endTime_ = other.endTime_;
    currentTime_ = other.currentTime_;
    uniqueId_ = other.uniqueId_;
    multiAccel_ = other.multiAccel_;
    // The nested message is cloned so that later changes to the copy's Bet do not reach the
    // original. A null Bet stays null.
    bet_ = other.bet_ != null ? other.bet_.Clone() : null;
    // Unknown fields are carried into the copy as well, so it writes back the same unrecognised
    // data as the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PSplitPilotState Clone() {
    return new PSplitPilotState(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private ulong id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "tick" field.</summary>
  public const int TickFieldNumber = 3;
  private ulong tick_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Tick {
    get { return tick_; }
    set {
      tick_ = value;
    }
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 4;
  private ulong value_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Value {
    get { return value_; }
    set {
      value_ = value;
    }
  }

  /// <summary>Field number for the "tick_interval" field.</summary>
  public const int TickIntervalFieldNumber = 6;
  private ulong tickInterval_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong TickInterval {
    get { return tickInterval_; }
    set {
      tickInterval_ = value;
    }
  }

  /// <summary>Field number for the "place_id" field.</summary>
  public const int PlaceIdFieldNumber = 7;
  private uint placeId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint PlaceId {
    get { return placeId_; }
    set {
      placeId_ = value;
    }
  }

  /// <summary>Field number for the "game_state" field.</summary>
  public const int GameStateFieldNumber = 8;
  /// <summary>
  /// Defaults to Unknown, the value treated as unset in hashing, writing and merging. A parsed
  /// number with no matching enum member is still stored as cast.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState gameState_ = global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Unknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState GameState {
    get { return gameState_; }
    set {
      gameState_ = value;
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 9;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Name {
    get { return name_; }
    set {
      // Null is rejected with an exception, so name_ is never null and Name.Length can be read
      // elsewhere without a check.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "start_time" field.</summary>
  public const int StartTimeFieldNumber = 10;
  private long startTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long StartTime {
    get { return startTime_; }
    set {
      startTime_ = value;
    }
  }

  /// <summary>Field number for the "end_time" field.</summary>
  public const int EndTimeFieldNumber = 11;
  private long endTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long EndTime {
    get { return endTime_; }
    set {
      endTime_ = value;
    }
  }

  /// <summary>Field number for the "current_time" field.</summary>
  public const int CurrentTimeFieldNumber = 12;
  private long currentTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long CurrentTime {
    get { return currentTime_; }
    set {
      currentTime_ = value;
    }
  }

  /// <summary>Field number for the "unique_id" field.</summary>
  public const int UniqueIdFieldNumber = 14;
  private ulong uniqueId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong UniqueId {
    get { return uniqueId_; }
    set {
      uniqueId_ = value;
    }
  }

  /// <summary>Field number for the "multi_accel" field.</summary>
  public const int MultiAccelFieldNumber = 15;
  /// <summary>
  /// Encoded on the wire as a fixed four-byte float, not as a varint.
  /// </summary>
  private float multiAccel_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public float MultiAccel {
    get { return multiAccel_; }
    set {
      multiAccel_ = value;
    }
  }

  /// <summary>Field number for the "bet" field.</summary>
  public const int BetFieldNumber = 17;
  /// <summary>
  /// Null means the field is absent. Merge and parse create an empty PSplitPilotBet here before
  /// merging into it.
  /// </summary>
  private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet bet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet Bet {
    get { return bet_; }
    set {
      bet_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // An argument that is not a PSplitPilotState becomes null through the as cast and so compares
    // unequal.
    return Equals(other as PSplitPilotState);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PSplitPilotState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (Tick != other.Tick) return false;
    if (Value != other.Value) return false;
    if (TickInterval != other.TickInterval) return false;
    if (PlaceId != other.PlaceId) return false;
    if (GameState != other.GameState) return false;
    if (Name != other.Name) return false;
    if (StartTime != other.StartTime) return false;
    if (EndTime != other.EndTime) return false;
    if (CurrentTime != other.CurrentTime) return false;
    if (UniqueId != other.UniqueId) return false;
    // Compares the float by its bits, so a NaN equals a NaN with the same bits, while 0 and -0
    // count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MultiAccel, other.MultiAccel)) return false;
    // object.Equals treats two null Bets as equal and otherwise calls the nested message's own
    // Equals.
    if (!object.Equals(Bet, other.Bet)) return false;
    // Unknown fields take part in equality, so two messages that differ only in unrecognised data
    // are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Each non-default field XORs its hash into a seed of 1. Default fields are skipped, which
    // keeps the result consistent with Equals, because two default fields always compare equal.
    int hash = 1;
    if (Id != 0UL) hash ^= Id.GetHashCode();
    if (Tick != 0UL) hash ^= Tick.GetHashCode();
    if (Value != 0UL) hash ^= Value.GetHashCode();
    if (TickInterval != 0UL) hash ^= TickInterval.GetHashCode();
    if (PlaceId != 0) hash ^= PlaceId.GetHashCode();
    if (GameState != global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Unknown) hash ^= GameState.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (StartTime != 0L) hash ^= StartTime.GetHashCode();
    if (EndTime != 0L) hash ^= EndTime.GetHashCode();
    if (CurrentTime != 0L) hash ^= CurrentTime.GetHashCode();
    if (UniqueId != 0UL) hash ^= UniqueId.GetHashCode();
    if (MultiAccel != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MultiAccel);
    if (bet_ != null) hash ^= Bet.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Delegates to the library, which calls InternalWriteTo below with a write context over the
    // stream.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left by three plus the wire type. Id is field 1 with
    // varint type 0, so its tag is 1*8+0 = 8. Fields are written in ascending field number.
    if (Id != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(Id);
    }
    if (Tick != 0UL) {
      output.WriteRawTag(24);
      output.WriteUInt64(Tick);
    }
    if (Value != 0UL) {
      output.WriteRawTag(32);
      output.WriteUInt64(Value);
    }
    if (TickInterval != 0UL) {
      output.WriteRawTag(48);
      output.WriteUInt64(TickInterval);
    }
    if (PlaceId != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(PlaceId);
    }
    if (GameState != global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Unknown) {
      output.WriteRawTag(64);
      output.WriteEnum((int) GameState);
    }
    if (Name.Length != 0) {
      // Wire type 2 marks length-delimited data, so field 9 gives 9*8+2 = 74. The string's byte
      // length and then its UTF-8 bytes follow.
      output.WriteRawTag(74);
      output.WriteString(Name);
    }
    if (StartTime != 0L) {
      output.WriteRawTag(80);
      output.WriteInt64(StartTime);
    }
    if (EndTime != 0L) {
      output.WriteRawTag(88);
      output.WriteInt64(EndTime);
    }
    if (CurrentTime != 0L) {
      output.WriteRawTag(96);
      output.WriteInt64(CurrentTime);
    }
    if (UniqueId != 0UL) {
      output.WriteRawTag(112);
      output.WriteUInt64(UniqueId);
    }
    if (MultiAccel != 0F) {
      // Wire type 5 is a fixed 32-bit value, so field 15 gives 15*8+5 = 125.
      output.WriteRawTag(125);
      output.WriteFloat(MultiAccel);
    }
    if (bet_ != null) {
      // Field 17 with wire type 2 gives tag 17*8+2 = 138, which no longer fits in one varint byte.
      // The low seven bits (10) plus the continuation bit make 138, and 138 >> 7 = 1 follows,
      // hence the two bytes.
      output.WriteRawTag(138, 1);
      output.WriteMessage(Bet);
    }
    // Unrecognised fields are appended after all known fields, whatever their own field numbers.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Id != 0UL) {
      // Every tag below field 16 fits in one byte, hence the 1 added to each value's encoded size.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
    }
    if (Tick != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Tick);
    }
    if (Value != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Value);
    }
    if (TickInterval != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TickInterval);
    }
    if (PlaceId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlaceId);
    }
    if (GameState != global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Unknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GameState);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (StartTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
    }
    if (EndTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
    }
    if (CurrentTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CurrentTime);
    }
    if (UniqueId != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(UniqueId);
    }
    if (MultiAccel != 0F) {
      // A fixed32 float always takes four bytes after its one-byte tag, whatever its value.
      size += 1 + 4;
    }
    if (bet_ != null) {
      // Two tag bytes, matching the 138, 1 written above, plus the nested message's length prefix
      // and body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Bet);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PSplitPilotState other) {
    // Merging null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging can never reset a field back to zero, an empty
    // string or Unknown.
    if (other.Id != 0UL) {
      Id = other.Id;
    }
    if (other.Tick != 0UL) {
      Tick = other.Tick;
    }
    if (other.Value != 0UL) {
      Value = other.Value;
    }
    if (other.TickInterval != 0UL) {
      TickInterval = other.TickInterval;
    }
    if (other.PlaceId != 0) {
      PlaceId = other.PlaceId;
    }
    if (other.GameState != global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Unknown) {
      GameState = other.GameState;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.StartTime != 0L) {
      StartTime = other.StartTime;
    }
    if (other.EndTime != 0L) {
      EndTime = other.EndTime;
    }
    if (other.CurrentTime != 0L) {
      CurrentTime = other.CurrentTime;
    }
    if (other.UniqueId != 0UL) {
      UniqueId = other.UniqueId;
    }
    if (other.MultiAccel != 0F) {
      MultiAccel = other.MultiAccel;
    }
    if (other.bet_ != null) {
      if (bet_ == null) {
        Bet = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet();
      }
      // Bet is merged field by field rather than replaced, so fields set only in this message's
      // Bet are kept.
      Bet.MergeFrom(other.Bet);
    }
    // Unknown fields from both messages are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // The library reads from the stream and calls InternalMergeFrom below. Existing field values
    // stay unless the input sets them.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. A scalar field that appears
    // twice is simply overwritten, so the last value wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not matched below is stored rather than dropped. This includes a known field
          // number arriving with a different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Id = input.ReadUInt64();
          break;
        }
        case 24: {
          Tick = input.ReadUInt64();
          break;
        }
        case 32: {
          Value = input.ReadUInt64();
          break;
        }
        case 48: {
          TickInterval = input.ReadUInt64();
          break;
        }
        case 56: {
          PlaceId = input.ReadUInt32();
          break;
        }
        case 64: {
          // The enum number is cast without checking that it names a defined member.
          GameState = (global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState) input.ReadEnum();
          break;
        }
        case 74: {
          Name = input.ReadString();
          break;
        }
        case 80: {
          StartTime = input.ReadInt64();
          break;
        }
        case 88: {
          EndTime = input.ReadInt64();
          break;
        }
        case 96: {
          CurrentTime = input.ReadInt64();
          break;
        }
        case 112: {
          UniqueId = input.ReadUInt64();
          break;
        }
        case 125: {
          MultiAccel = input.ReadFloat();
          break;
        }
        // ReadTag returns the decoded varint, so the two-byte tag written for Bet arrives here as
        // the single value 138.
        case 138: {
          if (bet_ == null) {
            Bet = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet();
          }
          // Reads the length-prefixed body into the existing Bet, so a second occurrence of field
          // 17 merges with the first instead of replacing it.
          input.ReadMessage(Bet);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

/*
 * Defines three protobuf message classes that hold football freestyle timing data and bet records,
 * and that turn themselves into protobuf wire bytes and back. PFootballFreestyle holds four
 * integer fields and PFootballBet holds nine scalar fields. PFootballCurrentBets wraps a repeated
 * list of PFootballBet and reads each entry through PFootballBet.Parser. In each class, public
 * WriteTo and MergeFrom(CodedInputStream) hand off to the library, which calls back into
 * InternalWriteTo and InternalMergeFrom. Fields still at their zero or empty default are never
 * written, and tags a class does not recognise are kept in its unknown-field set so they survive a
 * read-then-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class PFootballFreestyle : pb::IMessage<PFootballFreestyle>
    , pb::IBufferMessage
{
  /// <summary>
  /// The parser builds a fresh empty instance through this lambda for every parse and then merges
  /// the input bytes into it, so parsed messages never share state.
  /// </summary>
  private static readonly pb::MessageParser<PFootballFreestyle> _parser = new pb::MessageParser<PFootballFreestyle>(() => new PFootballFreestyle());
  /// <summary>Field number for the "start_time" field.</summary>
  public const int StartTimeFieldNumber = 10;
  /// <summary>
  /// A value of 0 means the field is unset: InternalWriteTo, CalculateSize and MergeFrom all skip
  /// it.
  /// </summary>
  private long startTime_;
  /// <summary>Field number for the "end_time" field.</summary>
  public const int EndTimeFieldNumber = 11;
  private long endTime_;
  /// <summary>Field number for the "current_time" field.</summary>
  public const int CurrentTimeFieldNumber = 12;
  private long currentTime_;
  /// <summary>Field number for the "final_kf" field.</summary>
  public const int FinalKfFieldNumber = 13;
  /// <summary>
  /// This field is unsigned and is written as a plain varint, so values of 2^63 and above still
  /// encode in at most 10 bytes.
  /// </summary>
  private ulong finalKf_;
  /// <summary>
  /// This stays null until a tag this class does not recognise is read or merged in; keeping those
  /// fields lets a parsed message write them back out unchanged.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PFootballFreestyle> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The message is found by its position in the file descriptor's MessageTypes list. If that
    // list changes order, this index has to change with it.
    get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelFootballReflection.Descriptor.MessageTypes[6]; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballFreestyle() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballFreestyle(PFootballFreestyle other) : this() {
    // The scalars are copied by value. The unknown-field set is cloned, so later merges into the
    // copy leave the source untouched.
    startTime_ = other.startTime_;
    endTime_ = other.endTime_;
    currentTime_ = other.currentTime_;
    finalKf_ = other.finalKf_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballFreestyle Clone() {
    return new PFootballFreestyle(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long StartTime {
    get { return startTime_; }
    set {
      startTime_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long EndTime {
    get { return endTime_; }
    set {
      endTime_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long CurrentTime {
    get { return currentTime_; }
    set {
      currentTime_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong FinalKf {
    get { return finalKf_; }
    set {
      finalKf_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The `as` cast yields null for any object that is not a PFootballFreestyle, and the typed
    // overload returns false for null.
    return Equals(other as PFootballFreestyle);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PFootballFreestyle other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (StartTime != other.StartTime) return false;
    if (EndTime != other.EndTime) return false;
    if (CurrentTime != other.CurrentTime) return false;
    if (FinalKf != other.FinalKf) return false;
    // The static object.Equals returns true when both unknown-field sets are null and false when
    // only one of them is.
    return Equals(_unknownFields, other._unknownFields);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1, and the hash of each non-default field is XORed in. Zero-valued fields
    // are skipped, which matches their being treated as unset. XOR can cancel: for example,
    // StartTime = EndTime = 5 with nothing else set gives 1, the same hash as an empty message,
    // which is allowed for a hash.
    int hash = 1;
    if (StartTime != 0L) hash ^= StartTime.GetHashCode();
    if (EndTime != 0L) hash ^= EndTime.GetHashCode();
    if (CurrentTime != 0L) hash ^= CurrentTime.GetHashCode();
    if (FinalKf != 0UL) hash ^= FinalKf.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces the JSON form of the message for logging and debugging, not for the wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo through IBufferMessage, so the encoding
    // logic lives only there.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field-number order, each only when non-zero. A message with
    // every field at zero and no unknown fields writes zero bytes.
    if (StartTime != 0L) {
      // A tag is (field number << 3) | wire type. Here that is (10 << 3) | 0 = 80 for a varint,
      // and likewise 88, 96 and 104 for fields 11, 12 and 13.
      output.WriteRawTag(80);
      // int64 varints sign-extend, so any negative time takes the full 10 bytes.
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
    if (FinalKf != 0UL) {
      output.WriteRawTag(104);
      output.WriteUInt64(FinalKf);
    }
    // Unknown fields are appended after the known ones, in the order they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Each branch must mirror the matching condition in InternalWriteTo. Each field costs one tag
    // byte, because every field number is below 16, plus its varint length. For example, StartTime
    // = 300 needs a 2-byte varint, giving 3 bytes.
    int size = 0;
    if (StartTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
    }
    if (EndTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
    }
    if (CurrentTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CurrentTime);
    }
    if (FinalKf != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(FinalKf);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PFootballFreestyle other) {
    // Merging from null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Only non-zero source values overwrite. A source StartTime of 0 leaves this one unchanged, so
    // a merge can never reset a field back to zero.
    if (other.StartTime != 0L) {
      StartTime = other.StartTime;
    }
    if (other.EndTime != 0L) {
      EndTime = other.EndTime;
    }
    if (other.CurrentTime != 0L) {
      CurrentTime = other.CurrentTime;
    }
    if (other.FinalKf != 0UL) {
      FinalKf = other.FinalKf;
    }
    // Unknown fields from the source are added to this message's set rather than replacing it.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage calls back into InternalMergeFrom. Parsing merges into the current values
    // instead of clearing them first.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited message, which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        // Any tag not listed below is kept. That includes a known field number with an unexpected
        // wire type: field 10 sent as length-delimited arrives as tag 82 and goes to the unknown
        // fields.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 80: {
          // If a tag appears more than once, the last value read wins.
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
        case 104: {
          FinalKf = input.ReadUInt64();
          break;
        }
      }
    }
  }
}
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class PFootballBet : pb::IMessage<PFootballBet>
    , pb::IBufferMessage
{
  /// <summary>
  /// The parser for bet records, also used by PFootballCurrentBets to read each list entry.
  /// </summary>
  private static readonly pb::MessageParser<PFootballBet> _parser = new pb::MessageParser<PFootballBet>(() => new PFootballBet());
  /// <summary>Field number for the "place" field.</summary>
  public const int PlaceFieldNumber = 1;
  private uint place_;
  /// <summary>Field number for the "bet" field.</summary>
  public const int BetFieldNumber = 2;
  private ulong bet_;
  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 3;
  private ulong id_;
  /// <summary>Field number for the "win" field.</summary>
  public const int WinFieldNumber = 4;
  private ulong win_;
  /// <summary>Field number for the "kf" field.</summary>
  public const int KfFieldNumber = 5;
  private ulong kf_;
  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 6;
  /// <summary>
  /// An enum field whose default is 0. A value of 0 is treated as unset in the same way as the
  /// numeric fields.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.Cylarel.PFootballBetStatus status_;
  /// <summary>Field number for the "currency" field.</summary>
  public const int CurrencyFieldNumber = 7;
  /// <summary>
  /// This starts as "" and the setter rejects null, so currency_ is never null and the Length
  /// checks below can't throw.
  /// </summary>
  private string currency_ = "";
  /// <summary>Field number for the "state_id" field.</summary>
  public const int StateIdFieldNumber = 8;
  private ulong stateId_;
  /// <summary>Field number for the "is_lucky" field.</summary>
  public const int IsLuckyFieldNumber = 9;
  private bool isLucky_;
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PFootballBet> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelFootballReflection.Descriptor.MessageTypes[7]; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballBet() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballBet(PFootballBet other) : this() {
    place_ = other.place_;
    bet_ = other.bet_;
    id_ = other.id_;
    win_ = other.win_;
    kf_ = other.kf_;
    // A reference copy of currency_ is enough because C# strings are immutable.
    status_ = other.status_;
    currency_ = other.currency_;
    stateId_ = other.stateId_;
    isLucky_ = other.isLucky_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballBet Clone() {
    return new PFootballBet(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Place {
    get { return place_; }
    set {
      place_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Bet {
    get { return bet_; }
    set {
      bet_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Win {
    get { return win_; }
    set {
      win_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Kf {
    get { return kf_; }
    set {
      kf_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.Cylarel.PFootballBetStatus Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Currency {
    get { return currency_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, which keeps currency_ non-null.
      currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong StateId {
    get { return stateId_; }
    set {
      stateId_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool IsLucky {
    get { return isLucky_; }
    set {
      isLucky_ = value;
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PFootballBet);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PFootballBet other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Place != other.Place) return false;
    if (Bet != other.Bet) return false;
    if (Id != other.Id) return false;
    if (Win != other.Win) return false;
    if (Kf != other.Kf) return false;
    if (Status != other.Status) return false;
    // C# string inequality is ordinal and case-sensitive, so currency codes that differ only in
    // case are not equal.
    if (Currency != other.Currency) return false;
    if (StateId != other.StateId) return false;
    if (IsLucky != other.IsLucky) return false;
    return Equals(_unknownFields, other._unknownFields);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Place != 0) hash ^= Place.GetHashCode();
    if (Bet != 0UL) hash ^= Bet.GetHashCode();
    if (Id != 0UL) hash ^= Id.GetHashCode();
    if (Win != 0UL) hash ^= Win.GetHashCode();
    if (Kf != 0UL) hash ^= Kf.GetHashCode();
    // An enum compares directly with the literal 0, so only a non-default Status adds to the hash.
    if (Status != 0) hash ^= Status.GetHashCode();
    if (Currency.Length != 0) hash ^= Currency.GetHashCode();
    if (StateId != 0UL) hash ^= StateId.GetHashCode();
    if (IsLucky != false) hash ^= IsLucky.GetHashCode();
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
    // Tags 8, 16, 24, 32, 40, 48, 64 and 72 are fields 1–6, 8 and 9 as varints, i.e. field << 3.
    // Tag 58 is (7 << 3) | 2, the length-delimited type used for the string.
    if (Place != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(Place);
    }
    if (Bet != 0UL) {
      output.WriteRawTag(16);
      output.WriteUInt64(Bet);
    }
    if (Id != 0UL) {
      output.WriteRawTag(24);
      output.WriteUInt64(Id);
    }
    if (Win != 0UL) {
      output.WriteRawTag(32);
      output.WriteUInt64(Win);
    }
    if (Kf != 0UL) {
      output.WriteRawTag(40);
      output.WriteUInt64(Kf);
    }
    if (Status != 0) {
      output.WriteRawTag(48);
      // The enum is written as its int value in varint form, so a negative value would take 10
      // bytes.
      output.WriteEnum((int) Status);
    }
    if (Currency.Length != 0) {
      output.WriteRawTag(58);
      // The string is written as a varint byte length followed by its UTF-8 bytes.
      output.WriteString(Currency);
    }
    if (StateId != 0UL) {
      output.WriteRawTag(64);
      output.WriteUInt64(StateId);
    }
    if (IsLucky != false) {
      output.WriteRawTag(72);
      output.WriteBool(IsLucky);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Place != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
    }
    if (Bet != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Bet);
    }
    if (Id != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
    }
    if (Win != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Win);
    }
    if (Kf != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Kf);
    }
    if (Status != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (Currency.Length != 0) {
      // ComputeStringSize includes the length prefix. A 3-character ASCII currency costs 1 tag
      // byte, 1 length byte and 3 data bytes, for 5 in total.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
    }
    if (StateId != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StateId);
    }
    if (IsLucky != false) {
      // A bool costs one tag byte plus one value byte, and it is only written when true.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PFootballBet other) {
    if (other == null) {
      return;
    }
    if (other.Place != 0) {
      Place = other.Place;
    }
    if (other.Bet != 0UL) {
      Bet = other.Bet;
    }
    if (other.Id != 0UL) {
      Id = other.Id;
    }
    if (other.Win != 0UL) {
      Win = other.Win;
    }
    if (other.Kf != 0UL) {
      Kf = other.Kf;
    }
    // A zero Status in the source is not merged, so a merge cannot reset Status to its default.
    if (other.Status != 0) {
      Status = other.Status;
    }
    if (other.Currency.Length != 0) {
      Currency = other.Currency;
    }
    if (other.StateId != 0UL) {
      StateId = other.StateId;
    }
    // A false source value is skipped, so a merge can set IsLucky but can never clear it.
    if (other.IsLucky != false) {
      IsLucky = other.IsLucky;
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
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Place = input.ReadUInt32();
          break;
        }
        case 16: {
          Bet = input.ReadUInt64();
          break;
        }
        case 24: {
          Id = input.ReadUInt64();
          break;
        }
        case 32: {
          Win = input.ReadUInt64();
          break;
        }
        case 40: {
          Kf = input.ReadUInt64();
          break;
        }
        case 48: {
          // Any int read is cast as it is, and the cast does not check that the value names a
          // declared enum member, so Status can hold numbers the enum does not list.
          Status = (global::ZalmeNo.Internal.Proto.Cylarel.PFootballBetStatus) input.ReadEnum();
          break;
        }
        case 58: {
          // ReadString reads a varint length and then decodes that many UTF-8 bytes.
          Currency = input.ReadString();
          break;
        }
        case 64: {
          StateId = input.ReadUInt64();
          break;
        }
        case 72: {
          IsLucky = input.ReadBool();
          break;
        }
      }
    }
  }
}
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class PFootballCurrentBets : pb::IMessage<PFootballCurrentBets>
    , pb::IBufferMessage
{
  /// <summary>
  /// The parser for the bet list message, built in the same way as the other two classes.
  /// </summary>
  private static readonly pb::MessageParser<PFootballCurrentBets> _parser = new pb::MessageParser<PFootballCurrentBets>(() => new PFootballCurrentBets());
  /// <summary>
  /// The codec carries tag 10, which is field 1 with wire type 2, and PFootballBet.Parser. Writing,
  /// sizing and reading the list all go through it.
  /// </summary>
  private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Cylarel.PFootballBet> _repeated_bets_codec
      = pb::FieldCodec.ForMessage(10, global::ZalmeNo.Internal.Proto.Cylarel.PFootballBet.Parser);
  /// <summary>
  /// There is no setter, so callers change the list in place through Bets. Only the copy
  /// constructor replaces the reference.
  /// </summary>
  private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PFootballBet> bets_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PFootballBet>();
  /// <summary>Field number for the "bets" field.</summary>
  public const int BetsFieldNumber = 1;
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PFootballCurrentBets> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelFootballReflection.Descriptor.MessageTypes[8]; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballCurrentBets() {
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballCurrentBets(PFootballCurrentBets other) : this() {
    // The list is cloned rather than shared, so adding or removing bets in the copy does not
    // change the source list.
    bets_ = other.bets_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFootballCurrentBets Clone() {
    return new PFootballCurrentBets(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PFootballBet> Bets {
    get { return bets_; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PFootballCurrentBets);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PFootballCurrentBets other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares count and then elements in order, so the same bets in a
    // different order are not equal.
    if(!bets_.Equals(other.bets_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // The list hash is always included, even for an empty list, unlike the scalar fields of the
    // other two classes.
    hash ^= bets_.GetHashCode();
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
    // Each bet is written as tag 10, a length prefix, and then that bet's own encoding. An empty
    // list writes nothing.
    bets_.WriteTo(ref output, _repeated_bets_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // This uses the same codec as InternalWriteTo, so the computed size matches the bytes that are
    // written.
    size += bets_.CalculateSize(_repeated_bets_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PFootballCurrentBets other) {
    if (other == null) {
      return;
    }
    // Source bets are appended rather than replacing existing ones. Merging a 3-bet list into a
    // 2-bet list gives 5 bets, including any duplicates.
    bets_.Add(other.bets_);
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
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of tag 10 parses one bet and appends it, so the list keeps the order
          // in which bets appear on the wire.
          bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
          break;
        }
      }
    }
  }
}
#endregion
}

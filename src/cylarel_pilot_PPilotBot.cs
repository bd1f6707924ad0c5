/*
 * Holds one bet record for Cylarel Pilot as a protobuf message with ten scalar fields, and reads
 * and writes it in the protobuf binary format. Writing starts at WriteTo, which hands the message
 * to the library and ends in InternalWriteTo; parsing starts at Parser or
 * MergeFrom(CodedInputStream) and ends in InternalMergeFrom. CalculateSize must agree byte for
 * byte with what InternalWriteTo emits. Each field follows proto3 rules: a zero, false or Unknown
 * value is never written, and merge, hashing and sizing all treat it as unset. Tags this type does
 * not declare are kept in _unknownFields, so parsing a message and writing it again passes them
 * on.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>
  /// Cylarel Pilot
  /// Message
  /// Player bet on Cylarel Pilot
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class PPilotBot : pb::IMessage<PPilotBot>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser builds each parsed message by calling the parameterless constructor and
    /// then merging the input into it.
    /// </summary>
    private static readonly pb::MessageParser<PPilotBot> _parser = new pb::MessageParser<PPilotBot>(() => new PPilotBot());
    /// <summary>
    /// Stays null until an unknown tag is read or merged in. Every method that touches it either
    /// checks for null or goes through UnknownFieldSet helpers that take null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PPilotBot> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 picks the third message type in the file descriptor, so this index depends on the
      // order of messages in the schema.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelPilotReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotBot() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotBot(PPilotBot other) : this() {
      // Every field is a value type or an enum, so plain assignment copies it. Only the
      // unknown-field set needs a clone, so that the copy does not share it with the source.
      id_ = other.id_;
      place_ = other.place_;
      bet_ = other.bet_;
      win_ = other.win_;
      kf_ = other.kf_;
      round_ = other.round_;
      createdAt_ = other.createdAt_;
      winAt_ = other.winAt_;
      isPlayer_ = other.isPlayer_;
      clientId_ = other.clientId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotBot Clone() {
      // Returns an independent copy built by the copy constructor, unknown fields included;
      // changing the clone leaves this instance as it was.
      return new PPilotBot(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Field 1. Zero counts as unset, so on the wire a bet with Id 0 looks the same as one with no
    /// Id at all.
    /// </summary>
    private ulong id_;
    /// <summary>
    ///  ID of bet
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "place" field.</summary>
    public const int PlaceFieldNumber = 3;
    /// <summary>
    /// Unlike the other counters this is a uint, so it is written and read with the 32-bit varint
    /// calls and cannot hold values above uint.MaxValue.
    /// </summary>
    private uint place_;
    /// <summary>
    ///  Position in the cargo
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Place {
      get { return place_; }
      set {
        place_ = value;
      }
    }

    /// <summary>Field number for the "bet" field.</summary>
    public const int BetFieldNumber = 5;
    private ulong bet_;
    /// <summary>
    ///  Bet amount
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    /// <summary>Field number for the "win" field.</summary>
    public const int WinFieldNumber = 6;
    private ulong win_;
    /// <summary>
    ///  Win amount
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Win {
      get { return win_; }
      set {
        win_ = value;
      }
    }

    /// <summary>Field number for the "kf" field.</summary>
    public const int KfFieldNumber = 7;
    /// <summary>
    /// Stored as an unsigned whole number, so the ratio carries no fractional part in this message.
    /// </summary>
    private ulong kf_;
    /// <summary>
    ///  Ratio
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Kf {
      get { return kf_; }
      set {
        kf_ = value;
      }
    }

    /// <summary>Field number for the "round" field.</summary>
    public const int RoundFieldNumber = 8;
    private ulong round_;
    /// <summary>
    ///  Cargo round
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Round {
      get { return round_; }
      set {
        round_ = value;
      }
    }

    /// <summary>Field number for the "created_at" field.</summary>
    public const int CreatedAtFieldNumber = 9;
    /// <summary>
    /// Signed and written with WriteInt64; a negative value takes the full ten-byte varint on the
    /// wire.
    /// </summary>
    private long createdAt_;
    /// <summary>
    ///  Timestamp
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long CreatedAt {
      get { return createdAt_; }
      set {
        createdAt_ = value;
      }
    }

    /// <summary>Field number for the "win_at" field.</summary>
    public const int WinAtFieldNumber = 10;
    private long winAt_;
    /// <summary>
    ///  Withdrawal timestamp
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long WinAt {
      get { return winAt_; }
      set {
        winAt_ = value;
      }
    }

    /// <summary>Field number for the "is_player" field.</summary>
    public const int IsPlayerFieldNumber = 11;
    /// <summary>
    /// False is the default, so only true is ever written, as tag 88 followed by one byte.
    /// </summary>
    private bool isPlayer_;
    /// <summary>
    ///  Is player?
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsPlayer {
      get { return isPlayer_; }
      set {
        isPlayer_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 12;
    /// <summary>
    /// Unknown is both the default and the unset marker. A ClientId equal to Unknown is skipped on
    /// write, left out of the hash and ignored by MergeFrom.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PClient clientId_ = global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown;
    /// <summary>
    ///  Client id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PClient ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast yields null for null or for any other type, and the typed Equals then
      // returns false.
      return Equals(other as PPilotBot);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PPilotBot other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares fields in field-number order and returns false at the first mismatch. Unknown
      // fields count too, so two bets with equal known fields but different extra tags are not
      // equal.
      if (Id != other.Id) return false;
      if (Place != other.Place) return false;
      if (Bet != other.Bet) return false;
      if (Win != other.Win) return false;
      if (Kf != other.Kf) return false;
      if (Round != other.Round) return false;
      if (CreatedAt != other.CreatedAt) return false;
      if (WinAt != other.WinAt) return false;
      if (IsPlayer != other.IsPlayer) return false;
      if (ClientId != other.ClientId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, so a message
      // with all defaults and no unknown fields hashes to 1. Equal messages skip the same defaults
      // and so get equal hashes.
      int hash = 1;
      if (Id != 0UL) hash ^= Id.GetHashCode();
      if (Place != 0) hash ^= Place.GetHashCode();
      if (Bet != 0UL) hash ^= Bet.GetHashCode();
      if (Win != 0UL) hash ^= Win.GetHashCode();
      if (Kf != 0UL) hash ^= Kf.GetHashCode();
      if (Round != 0UL) hash ^= Round.GetHashCode();
      if (CreatedAt != 0L) hash ^= CreatedAt.GetHashCode();
      if (WinAt != 0L) hash ^= WinAt.GetHashCode();
      if (IsPlayer != false) hash ^= IsPlayer.GetHashCode();
      if (ClientId != global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown) hash ^= ClientId.GetHashCode();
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
      // WriteRawMessage routes back into InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left by three, with wire type 0 (varint) in the low
      // bits. For Id, field 1 gives 1 << 3 = 8; for Place, field 3 gives 24. Fields are written in
      // ascending field-number order.
      if (Id != 0UL) {
        output.WriteRawTag(8);
        output.WriteUInt64(Id);
      }
      if (Place != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Place);
      }
      if (Bet != 0UL) {
        output.WriteRawTag(40);
        output.WriteUInt64(Bet);
      }
      if (Win != 0UL) {
        output.WriteRawTag(48);
        output.WriteUInt64(Win);
      }
      if (Kf != 0UL) {
        output.WriteRawTag(56);
        output.WriteUInt64(Kf);
      }
      if (Round != 0UL) {
        output.WriteRawTag(64);
        output.WriteUInt64(Round);
      }
      if (CreatedAt != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(CreatedAt);
      }
      if (WinAt != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(WinAt);
      }
      if (IsPlayer != false) {
        output.WriteRawTag(88);
        output.WriteBool(IsPlayer);
      }
      if (ClientId != global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown) {
        output.WriteRawTag(96);
        output.WriteEnum((int) ClientId);
      }
      // Unknown fields are written last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Each field that is present costs one tag byte, since every tag here is below 128 and fits
      // in a single varint byte, plus the varint length of its value. For example, Bet = 300 adds
      // 1 + 2 = 3 bytes. The conditions here must match InternalWriteTo exactly, or the computed
      // length will not fit the bytes written.
      int size = 0;
      if (Id != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
      }
      if (Place != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
      }
      if (Bet != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Bet);
      }
      if (Win != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Win);
      }
      if (Kf != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Kf);
      }
      if (Round != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Round);
      }
      if (CreatedAt != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreatedAt);
      }
      if (WinAt != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(WinAt);
      }
      if (IsPlayer != false) {
        // A bool always encodes as one byte, so a set IsPlayer adds exactly two bytes.
        size += 1 + 1;
      }
      if (ClientId != global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ClientId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PPilotBot other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this message, so a merge can never reset a field to
      // zero, false or Unknown. To clear a field, set its property directly.
      if (other.Id != 0UL) {
        Id = other.Id;
      }
      if (other.Place != 0) {
        Place = other.Place;
      }
      if (other.Bet != 0UL) {
        Bet = other.Bet;
      }
      if (other.Win != 0UL) {
        Win = other.Win;
      }
      if (other.Kf != 0UL) {
        Kf = other.Kf;
      }
      if (other.Round != 0UL) {
        Round = other.Round;
      }
      if (other.CreatedAt != 0L) {
        CreatedAt = other.CreatedAt;
      }
      if (other.WinAt != 0L) {
        WinAt = other.WinAt;
      }
      if (other.IsPlayer != false) {
        IsPlayer = other.IsPlayer;
      }
      if (other.ClientId != global::ZalmeNo.Internal.Proto.Cylarel.PClient.Unknown) {
        ClientId = other.ClientId;
      }
      // Unknown fields from both messages are combined, not replaced.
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
      // Reads tags until ReadTag returns 0 at the end of input. If a field appears more than once
      // in the stream, each occurrence overwrites the last, so the final value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below, including field numbers 2 and 4, which this type does not
            // declare, is stored in _unknownFields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Id = input.ReadUInt64();
            break;
          }
          case 24: {
            Place = input.ReadUInt32();
            break;
          }
          case 40: {
            Bet = input.ReadUInt64();
            break;
          }
          case 48: {
            Win = input.ReadUInt64();
            break;
          }
          case 56: {
            Kf = input.ReadUInt64();
            break;
          }
          case 64: {
            Round = input.ReadUInt64();
            break;
          }
          case 72: {
            CreatedAt = input.ReadInt64();
            break;
          }
          case 80: {
            WinAt = input.ReadInt64();
            break;
          }
          case 88: {
            IsPlayer = input.ReadBool();
            break;
          }
          case 96: {
            // The integer read is cast to PClient with no range check, so a value with no matching
            // member is kept as its raw number and written back unchanged.
            ClientId = (global::ZalmeNo.Internal.Proto.Cylarel.PClient) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

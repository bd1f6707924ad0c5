/*
 * Defines three Protocol Buffers message types for the Cylarel piggy data: PPiggyEvent,
 * PPiggyEventCommunityJackpot and PPiggyWheel. PPiggyEvent holds an unsigned id and two optional
 * nested messages, one of each other type. Each type parses itself by reading wire tags in a loop
 * and dispatching on them. It writes itself by emitting only fields that differ from their
 * defaults, and computes its encoded size under the same skip rules, so the length prefix written
 * for a nested message matches the bytes that follow. Tags that no case handles are kept in an
 * UnknownFieldSet and written back out, so they survive a read/write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>
  /// Top-level message with an id and two optional sub-messages. Those sub-messages are null until
  /// set, merged or read.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PPiggyEvent : pb::IMessage<PPiggyEvent>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory yields an empty PPiggyEvent. Parser.ParseFrom fills that
    /// instance through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<PPiggyEvent> _parser = new pb::MessageParser<PPiggyEvent>(() => new PPiggyEvent());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in. Every method below checks for
    /// null before touching it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PPiggyEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 selects this message's descriptor from the file descriptor's MessageTypes list. It
      // must match the position of this message there, or reflection and JSON formatting would
      // describe a different message.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelPiggyReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyEvent(PPiggyEvent other) : this() {
      // Copies the scalar id by value and clones each nested message, so changing the copy's
      // sub-messages leaves the source untouched. A null sub-message stays null.
      id_ = other.id_;
      communityJackpot_ = other.communityJackpot_ != null ? other.communityJackpot_.Clone() : null;
      wheel_ = other.wheel_ != null ? other.wheel_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyEvent Clone() {
      return new PPiggyEvent(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and the not-present value. An id of 0 is never written, and reading
    /// it back gives 0 again.
    /// </summary>
    private ulong id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "communityJackpot" field.</summary>
    public const int CommunityJackpotFieldNumber = 3;
    /// <summary>
    /// Presence is tracked by null here, unlike scalars: a non-null value is written even if all
    /// its fields are defaults.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PPiggyEventCommunityJackpot communityJackpot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPiggyEventCommunityJackpot CommunityJackpot {
      get { return communityJackpot_; }
      // Accepts null, which clears the field so it is no longer written.
      set {
        communityJackpot_ = value;
      }
    }

    /// <summary>Field number for the "wheel" field.</summary>
    public const int WheelFieldNumber = 4;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPiggyWheel wheel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPiggyWheel Wheel {
      get { return wheel_; }
      set {
        wheel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PPiggyEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PPiggyEvent other) {
      // Compares field by field after the cheap null and same-reference checks.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // The static object.Equals treats two nulls as equal and one null as unequal before calling
      // the nested message's Equals.
      if (!object.Equals(CommunityJackpot, other.CommunityJackpot)) return false;
      if (!object.Equals(Wheel, other.Wheel)) return false;
      // Unknown fields take part in equality. Two messages with identical declared fields but
      // different retained extra bytes are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // XORs the hashes of the non-default fields into a seed of 1. A message with every field at
      // its default hashes to 1, which agrees with Equals.
      int hash = 1;
      if (Id != 0UL) hash ^= Id.GetHashCode();
      if (communityJackpot_ != null) hash ^= CommunityJackpot.GetHashCode();
      if (wheel_ != null) hash ^= Wheel.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces a JSON-style text meant for logs and debugging, not for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to WriteRawMessage, which calls back into InternalWriteTo below through the
      // IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order, and default values are skipped entirely.
      if (Id != 0UL) {
        // Tag 8 is field 1 shifted left three bits with wire type 0 (varint): 1<<3|0 = 8.
        output.WriteRawTag(8);
        output.WriteUInt64(Id);
      }
      if (communityJackpot_ != null) {
        // Tag 26 is field 3 with wire type 2 (length-delimited): 3<<3|2 = 26. WriteMessage writes
        // the nested size first, then its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(CommunityJackpot);
      }
      if (wheel_ != null) {
        // Tag 34 is field 4, length-delimited: 4<<3|2 = 34.
        output.WriteRawTag(34);
        output.WriteMessage(Wheel);
      }
      if (_unknownFields != null) {
        // Retained unknown fields are appended after the declared ones.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must mirror InternalWriteTo exactly. Each tag here is below 128, so it costs one byte. For
      // example, Id = 300 adds 1 + 2 = 3 bytes, because 300 needs two varint bytes.
      int size = 0;
      if (Id != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
      }
      if (communityJackpot_ != null) {
        // ComputeMessageSize counts the nested message's length prefix plus its own CalculateSize
        // result.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CommunityJackpot);
      }
      if (wheel_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Wheel);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PPiggyEvent other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Scalars are overwritten only when the source holds a non-default value, so merging can
      // never reset this id back to 0.
      if (other.Id != 0UL) {
        Id = other.Id;
      }
      if (other.communityJackpot_ != null) {
        // Sub-messages are merged field by field rather than replaced. An empty instance is
        // created first when this side has none.
        if (communityJackpot_ == null) {
          CommunityJackpot = new global::ZalmeNo.Internal.Proto.Cylarel.PPiggyEventCommunityJackpot();
        }
        CommunityJackpot.MergeFrom(other.CommunityJackpot);
      }
      if (other.wheel_ != null) {
        if (wheel_ == null) {
          Wheel = new global::ZalmeNo.Internal.Proto.Cylarel.PPiggyWheel();
        }
        Wheel.MergeFrom(other.Wheel);
      }
      // Combines both unknown-field sets into one.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads into this instance, so fields already set are merged with the input rather than
      // cleared first.
      input.ReadRawMessage(this);
      }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed, including a known field number sent with a different wire type,
            // is kept as an unknown field instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If field 1 appears more than once, the last value read wins.
            Id = input.ReadUInt64();
            break;
          }
          case 26: {
            // Repeated occurrences of field 3 merge into the same instance instead of replacing
            // it, matching MergeFrom above.
            if (communityJackpot_ == null) {
              CommunityJackpot = new global::ZalmeNo.Internal.Proto.Cylarel.PPiggyEventCommunityJackpot();
            }
            input.ReadMessage(CommunityJackpot);
            break;
          }
          case 34: {
            // As with field 3, a second field 4 on the wire merges into the existing wheel.
            if (wheel_ == null) {
              Wheel = new global::ZalmeNo.Internal.Proto.Cylarel.PPiggyWheel();
            }
            input.ReadMessage(Wheel);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with a signed total, a currency string and a list of PEventCommunityJackpot entries.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PPiggyEventCommunityJackpot : pb::IMessage<PPiggyEventCommunityJackpot>, pb::IBufferMessage {
    private static readonly pb::MessageParser<PPiggyEventCommunityJackpot> _parser = new pb::MessageParser<PPiggyEventCommunityJackpot>(() => new PPiggyEventCommunityJackpot());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PPiggyEventCommunityJackpot> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the same descriptor list, and it must stay aligned with this message's position
      // there.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelPiggyReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyEventCommunityJackpot() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyEventCommunityJackpot(PPiggyEventCommunityJackpot other) : this() {
      totalWin_ = other.totalWin_;
      currency_ = other.currency_;
      // RepeatedField.Clone clones each message element, so the copy's list and its entries are
      // independent of the source.
      jackpots_ = other.jackpots_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyEventCommunityJackpot Clone() {
      return new PPiggyEventCommunityJackpot(this);
    }

    /// <summary>Field number for the "totalWin" field.</summary>
    public const int TotalWinFieldNumber = 1;
    private long totalWin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long TotalWin {
      get { return totalWin_; }
      set {
        totalWin_ = value;
      }
    }

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string and, because of the setter check, can never hold null. The length
    /// checks below rely on this.
    /// </summary>
    private string currency_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Currency {
      get { return currency_; }
      set {
        // Rejects null with an ArgumentNullException. Callers clear the field by assigning the
        // empty string.
        currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "jackpots" field.</summary>
    public const int JackpotsFieldNumber = 3;
    /// <summary>
    /// One codec serves writing, sizing and reading of the list entries. Its tag 26 is field 3,
    /// length-delimited (3&lt;&lt;3|2).
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpot> _repeated_jackpots_codec
        = pb::FieldCodec.ForMessage(26, global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpot.Parser);
    /// <summary>
    /// Readonly with no setter: callers change the contents through the list itself, such as Add or
    /// Clear, and never swap the list out.
    /// </summary>
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpot> jackpots_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpot>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpot> Jackpots {
      get { return jackpots_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PPiggyEventCommunityJackpot);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PPiggyEventCommunityJackpot other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TotalWin != other.TotalWin) return false;
      // String == is an ordinal comparison, so values that differ only in case count as different.
      if (Currency != other.Currency) return false;
      // Lists are equal only when they have the same count and equal elements in the same order.
      if(!jackpots_.Equals(other.jackpots_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (TotalWin != 0L) hash ^= TotalWin.GetHashCode();
      if (Currency.Length != 0) hash ^= Currency.GetHashCode();
      // The list hash is always mixed in, even when the list is empty.
      hash ^= jackpots_.GetHashCode();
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
      if (TotalWin != 0L) {
        output.WriteRawTag(8);
        // Negative values are encoded as ten-byte varints, so TotalWin = -1 costs 1 + 10 = 11
        // bytes.
        output.WriteInt64(TotalWin);
      }
      if (Currency.Length != 0) {
        // Tag 18 is field 2, length-delimited (2<<3|2). The string goes out as UTF-8 behind its
        // byte length.
        output.WriteRawTag(18);
        output.WriteString(Currency);
      }
      // Each entry is written with its own tag and length prefix. An empty list writes nothing.
      jackpots_.WriteTo(ref output, _repeated_jackpots_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (TotalWin != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalWin);
      }
      if (Currency.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
      }
      // The codec-based size counts one tag plus a length-prefixed body for every entry, matching
      // the write above.
      size += jackpots_.CalculateSize(_repeated_jackpots_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PPiggyEventCommunityJackpot other) {
      if (other == null) {
        return;
      }
      // As in PPiggyEvent, zero and empty values in the source never overwrite values already set
      // here.
      if (other.TotalWin != 0L) {
        TotalWin = other.TotalWin;
      }
      if (other.Currency.Length != 0) {
        Currency = other.Currency;
      }
      // Appends the source's entries after the existing ones rather than replacing them, so
      // merging the same source twice leaves each entry in the list twice.
      jackpots_.Add(other.jackpots_);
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
            TotalWin = input.ReadInt64();
            break;
          }
          case 18: {
            // Goes through the checked setter. A string read from the wire is never null, so the
            // check passes.
            Currency = input.ReadString();
            break;
          }
          case 26: {
            // Each occurrence of tag 26 appends one more entry, keeping wire order.
            jackpots_.AddEntriesFrom(ref input, _repeated_jackpots_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with four scalar fields: an unsigned place, an event string and two signed values.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PPiggyWheel : pb::IMessage<PPiggyWheel>, pb::IBufferMessage {
    private static readonly pb::MessageParser<PPiggyWheel> _parser = new pb::MessageParser<PPiggyWheel>(() => new PPiggyWheel());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PPiggyWheel> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 in the same descriptor list, tied to this message's position there.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelPiggyReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyWheel() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyWheel(PPiggyWheel other) : this() {
      // Every field is a value type or an immutable string, so a plain field copy yields an
      // independent message.
      place_ = other.place_;
      event_ = other.event_;
      multi_ = other.multi_;
      win_ = other.win_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPiggyWheel Clone() {
      return new PPiggyWheel(this);
    }

    /// <summary>Field number for the "place" field.</summary>
    public const int PlaceFieldNumber = 1;
    private uint place_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Place {
      get { return place_; }
      set {
        place_ = value;
      }
    }

    /// <summary>Field number for the "event" field.</summary>
    public const int EventFieldNumber = 2;
    /// <summary>
    /// Like currency_, starts empty and is kept non-null by the setter.
    /// </summary>
    private string event_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Event {
      get { return event_; }
      set {
        event_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "multi" field.</summary>
    public const int MultiFieldNumber = 3;
    private long multi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long Multi {
      get { return multi_; }
      set {
        multi_ = value;
      }
    }

    /// <summary>Field number for the "win" field.</summary>
    public const int WinFieldNumber = 4;
    private long win_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long Win {
      get { return win_; }
      set {
        win_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PPiggyWheel);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PPiggyWheel other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Place != other.Place) return false;
      // Ordinal string comparison, as with Currency.
      if (Event != other.Event) return false;
      if (Multi != other.Multi) return false;
      if (Win != other.Win) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // A zero Place adds nothing to the hash, matching its omission on the wire.
      if (Place != 0) hash ^= Place.GetHashCode();
      if (Event.Length != 0) hash ^= Event.GetHashCode();
      if (Multi != 0L) hash ^= Multi.GetHashCode();
      if (Win != 0L) hash ^= Win.GetHashCode();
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
      // The same skip-defaults rule as the other messages, in field-number order.
      if (Place != 0) {
        // Field 1 as an unsigned varint: 1<<3|0 = 8.
        output.WriteRawTag(8);
        output.WriteUInt32(Place);
      }
      if (Event.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Event);
      }
      if (Multi != 0L) {
        // Field 3 as a varint: 3<<3|0 = 24.
        output.WriteRawTag(24);
        output.WriteInt64(Multi);
      }
      if (Win != 0L) {
        // Field 4 as a varint: 4<<3|0 = 32.
        output.WriteRawTag(32);
        output.WriteInt64(Win);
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
        // For example, Place = 5 adds 1 + 1 = 2 bytes. Any value up to 127 fits in one varint
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
      }
      if (Event.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Event);
      }
      if (Multi != 0L) {
        // A negative Multi or Win costs 1 + 10 bytes, as with TotalWin.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Multi);
      }
      if (Win != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Win);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PPiggyWheel other) {
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a source with Win = 0 leaves this Win
      // unchanged.
      if (other.Place != 0) {
        Place = other.Place;
      }
      if (other.Event.Length != 0) {
        Event = other.Event;
      }
      if (other.Multi != 0L) {
        Multi = other.Multi;
      }
      if (other.Win != 0L) {
        Win = other.Win;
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
      // Stops when ReadTag returns 0 at the end of input or of the enclosing length limit.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unhandled tags are retained and later written back by InternalWriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Place = input.ReadUInt32();
            break;
          }
          case 18: {
            Event = input.ReadString();
            break;
          }
          case 24: {
            Multi = input.ReadInt64();
            break;
          }
          case 32: {
            // If field 4 repeats on the wire, the last value read wins.
            Win = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code

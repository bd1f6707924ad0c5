/*
 * Defines the two wire messages of a fruit slot exchange in Google.Protobuf form. The request
 * carries opaque token and trx bytes plus optional bet, cancel-bet and info sub-messages. The
 * response carries trx bytes, a status enum and text, plus optional states, jackpots, info and
 * event sub-messages. Writing goes WriteTo → CodedOutputStream.WriteRawMessage → InternalWriteTo,
 * and parsing goes Parser or MergeFrom(CodedInputStream) → ReadRawMessage → InternalMergeFrom, so
 * wire handling lives only in the two Internal methods, and CalculateSize must agree with
 * InternalWriteTo byte for byte. Fields at their default (empty bytes or string, enum zero, null
 * sub-message) are never written and count as absent.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>
  ///Commands
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PFruitSlotGameRequest : pb::IMessage<PFruitSlotGameRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory returns a fresh empty request, so each parse fills a new
    /// instance through InternalMergeFrom and no parsed state is shared between calls.
    /// </summary>
    private static readonly pb::MessageParser<PFruitSlotGameRequest> _parser = new pb::MessageParser<PFruitSlotGameRequest>(() => new PFruitSlotGameRequest());
    /// <summary>
    /// Holds fields whose tags this class does not recognise; it stays null until one is read or
    /// merged, and is written back after the known fields so unread data survives a parse and
    /// re-serialise round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PFruitSlotGameRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects the first message type in the descriptor held by
      // CylarelFruitSlotsReflection; the index must match this message's position there.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelFruitSlotsReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member so code that works through IMessage, such as JsonFormatter,
      // reaches the same static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFruitSlotGameRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFruitSlotGameRequest(PFruitSlotGameRequest other) : this() {
      // ByteString values are immutable, so the copy shares them, while each sub-message below is
      // cloned so that changing the copy never touches the source.
      token_ = other.token_;
      trx_ = other.trx_;
      placeBet_ = other.placeBet_ != null ? other.placeBet_.Clone() : null;
      cancelBet_ = other.cancelBet_ != null ? other.cancelBet_.Clone() : null;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      // Unknown fields go through UnknownFieldSet.Clone so the copy gets its own set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFruitSlotGameRequest Clone() {
      // Deep copy through the copy constructor; Equals against this instance returns true until
      // either side is changed.
      return new PFruitSlotGameRequest(this);
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int TokenFieldNumber = 1;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so readers never see null and an empty value
    /// means the field is absent on the wire.
    /// </summary>
    private pb::ByteString token_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Token {
      get { return token_; }
      set {
        // Null throws an ArgumentNullException; to clear the field, assign ByteString.Empty
        // instead.
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 2;
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        // Same rule as Token: null throws, and ByteString.Empty marks the field absent.
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "place_bet" field.</summary>
    public const int PlaceBetFieldNumber = 11;
    /// <summary>
    /// Null means no bet; place_bet and cancel_bet are separate fields of the same PFruitSlotBet
    /// type, and nothing here stops both being set at once, in which case both are written.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotBet placeBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotBet PlaceBet {
      get { return placeBet_; }
      set {
        // No null check: assigning null removes the sub-message from later output.
        placeBet_ = value;
      }
    }

    /// <summary>Field number for the "cancel_bet" field.</summary>
    public const int CancelBetFieldNumber = 12;
    /// <summary>
    /// The setter stores the caller's instance by reference, so later edits to that object show up
    /// in this request.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotBet cancelBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotBet CancelBet {
      get { return cancelBet_; }
      set {
        cancelBet_ = value;
      }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 13;
    /// <summary>
    /// Field 13 uses the same message type and field number as the response's info field.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotInfo Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, which the typed overload treats as not equal.
      return Equals(other as PFruitSlotGameRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PFruitSlotGameRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString's != compares content byte by byte, so two separately built tokens with the
      // same bytes count as equal.
      if (Token != other.Token) return false;
      if (Trx != other.Trx) return false;
      // object.Equals treats two null sub-messages as equal and otherwise defers to the
      // sub-message's own Equals, so the comparison is deep.
      if (!object.Equals(PlaceBet, other.PlaceBet)) return false;
      if (!object.Equals(CancelBet, other.CancelBet)) return false;
      if (!object.Equals(Info, other.Info)) return false;
      // Unknown fields take part too: two requests with the same known fields but different unread
      // data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so messages that Equals calls equal get
      // the same hash; XOR also makes the result independent of field order.
      int hash = 1;
      if (Token.Length != 0) hash ^= Token.GetHashCode();
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (placeBet_ != null) hash ^= PlaceBet.GetHashCode();
      if (cancelBet_ != null) hash ^= CancelBet.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging; it is not the wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the library, which reaches InternalWriteTo below through IBufferMessage.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type; type 2 is length-delimited, so Token (1)
      // gives 10 and Trx (2) gives 18. Fields go out in ascending number order, and only when
      // non-empty.
      if (Token.Length != 0) {
        output.WriteRawTag(10);
        output.WriteBytes(Token);
      }
      if (Trx.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(Trx);
      }
      if (placeBet_ != null) {
        // place_bet is field 11: 11 << 3 | 2 = 90; cancel_bet (12) and info (13) give 98 and 106
        // the same way.
        output.WriteRawTag(90);
        // WriteMessage writes a length prefix taken from the sub-message's computed size, then its
        // fields.
        output.WriteMessage(PlaceBet);
      }
      if (cancelBet_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(CancelBet);
      }
      if (info_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(Info);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all known ones, in the form they were read.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo exactly, since these sizes become length prefixes; each "1 +"
      // is the tag, which fits one byte because every tag here is below 128.
      int size = 0;
      if (Token.Length != 0) {
        // ComputeBytesSize counts the length varint plus the bytes, so a 5-byte token adds 1 + 1 +
        // 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
      }
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (placeBet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlaceBet);
      }
      if (cancelBet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CancelBet);
      }
      if (info_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PFruitSlotGameRequest other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-empty values overwrite, so a merge cannot clear a field: if this.Token holds 3
      // bytes and other.Token is empty, this keeps its 3 bytes.
      if (other.Token.Length != 0) {
        Token = other.Token;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      if (other.placeBet_ != null) {
        // A missing sub-message is created first, so the merge below combines the two field by
        // field instead of replacing this one.
        if (placeBet_ == null) {
          PlaceBet = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotBet();
        }
        // Merges from other's instance instead of sharing it, so later edits to other do not reach
        // this request.
        PlaceBet.MergeFrom(other.PlaceBet);
      }
      if (other.cancelBet_ != null) {
        if (cancelBet_ == null) {
          CancelBet = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotBet();
        }
        CancelBet.MergeFrom(other.CancelBet);
      }
      if (other.info_ != null) {
        if (info_ == null) {
          Info = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotInfo();
        }
        Info.MergeFrom(other.Info);
      }
      // Unknown fields of both messages are combined; this side's set may start out null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library wraps the stream in a parse context and calls InternalMergeFrom; fields
      // already set are kept unless the input overwrites them.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed is kept in _unknownFields instead of being dropped, including a
            // known field number sent with a different wire type, since that yields a different
            // tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the same bytes field appears twice, the later value wins.
            Token = input.ReadBytes();
            break;
          }
          case 18: {
            Trx = input.ReadBytes();
            break;
          }
          case 90: {
            // A repeated place_bet entry merges into the instance already read rather than
            // replacing it.
            if (placeBet_ == null) {
              PlaceBet = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotBet();
            }
            input.ReadMessage(PlaceBet);
            break;
          }
          case 98: {
            if (cancelBet_ == null) {
              CancelBet = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotBet();
            }
            input.ReadMessage(CancelBet);
            break;
          }
          case 106: {
            if (info_ == null) {
              Info = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotInfo();
            }
            input.ReadMessage(Info);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///Response
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PFruitSlotGameResponse : pb::IMessage<PFruitSlotGameResponse>, pb::IBufferMessage {
    /// <summary>
    /// Same pattern as the request parser: each parse gets a new empty response.
    /// </summary>
    private static readonly pb::MessageParser<PFruitSlotGameResponse> _parser = new pb::MessageParser<PFruitSlotGameResponse>(() => new PFruitSlotGameResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PFruitSlotGameResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects the second message type in the same file descriptor.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelFruitSlotsReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFruitSlotGameResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFruitSlotGameResponse(PFruitSlotGameResponse other) : this() {
      // Trx and the description are immutable and shared, the enum is copied by value, and states,
      // jackpots, info and event are cloned.
      trx_ = other.trx_;
      status_ = other.status_;
      statusDescription_ = other.statusDescription_;
      states_ = other.states_ != null ? other.states_.Clone() : null;
      jackpots_ = other.jackpots_ != null ? other.jackpots_.Clone() : null;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      event_ = other.event_ != null ? other.event_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFruitSlotGameResponse Clone() {
      return new PFruitSlotGameResponse(this);
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 2;
    /// <summary>
    /// Uses field number 2 like the request's trx; this class has no field 1, so a token field read
    /// into it lands in the unknown fields.
    /// </summary>
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 3;
    /// <summary>
    /// Zero is the enum's default: it is never written, and a response without a status field reads
    /// back as 0.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotsStatus status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotsStatus Status {
      get { return status_; }
      set {
        // No range check: any value, including one with no named member, is stored as is.
        status_ = value;
      }
    }

    /// <summary>Field number for the "status_description" field.</summary>
    public const int StatusDescriptionFieldNumber = 4;
    /// <summary>
    /// An empty string means absent; the setter below rejects null like the byte fields.
    /// </summary>
    private string statusDescription_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string StatusDescription {
      get { return statusDescription_; }
      set {
        statusDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "states" field.</summary>
    public const int StatesFieldNumber = 10;
    private global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotStates states_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotStates States {
      get { return states_; }
      set {
        states_ = value;
      }
    }

    /// <summary>Field number for the "jackpots" field.</summary>
    public const int JackpotsFieldNumber = 12;
    /// <summary>
    /// Field 12 gives tag 98 here, the same tag as the request's cancel_bet; tags depend only on
    /// number and wire type, so the message type being parsed decides how 98 is read.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots jackpots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots Jackpots {
      get { return jackpots_; }
      set {
        jackpots_ = value;
      }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 13;
    private global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotInfo Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    /// <summary>Field number for the "event" field.</summary>
    public const int EventFieldNumber = 15;
    /// <summary>
    /// Field 15 is the highest number in this file and gives tag 122, the largest tag here, still
    /// one byte.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotEvent event_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotEvent Event {
      get { return event_; }
      set {
        event_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PFruitSlotGameResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PFruitSlotGameResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Trx != other.Trx) return false;
      // Enums compare by numeric value, so two values with no named member compare equal when
      // their numbers match.
      if (Status != other.Status) return false;
      if (StatusDescription != other.StatusDescription) return false;
      if (!object.Equals(States, other.States)) return false;
      if (!object.Equals(Jackpots, other.Jackpots)) return false;
      if (!object.Equals(Info, other.Info)) return false;
      if (!object.Equals(Event, other.Event)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      // Status enters the hash only when non-zero, matching the rule that zero is not written.
      if (Status != 0) hash ^= Status.GetHashCode();
      if (StatusDescription.Length != 0) hash ^= StatusDescription.GetHashCode();
      if (states_ != null) hash ^= States.GetHashCode();
      if (jackpots_ != null) hash ^= Jackpots.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (event_ != null) hash ^= Event.GetHashCode();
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
      if (Trx.Length != 0) {
        // Tags: trx (2) gives 18, status (3) with varint wire type 0 gives 24, and the description
        // (4) gives 34.
        output.WriteRawTag(18);
        output.WriteBytes(Trx);
      }
      if (Status != 0) {
        output.WriteRawTag(24);
        // The enum goes out as its int value in varint form; a negative value takes ten bytes.
        output.WriteEnum((int) Status);
      }
      if (StatusDescription.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(StatusDescription);
      }
      if (states_ != null) {
        // states is field 10: 10 << 3 | 2 = 82; jackpots, info and event give 98, 106 and 122 by
        // the same formula.
        output.WriteRawTag(82);
        output.WriteMessage(States);
      }
      if (jackpots_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(Jackpots);
      }
      if (info_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(Info);
      }
      if (event_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(Event);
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
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (Status != 0) {
        // ComputeEnumSize gives the varint length of the int, so status 3 adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (StatusDescription.Length != 0) {
        // Counts UTF-8 bytes plus their length prefix, not characters: a description of 4 two-byte
        // characters takes 1 + 1 + 8 = 10.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusDescription);
      }
      if (states_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(States);
      }
      if (jackpots_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Jackpots);
      }
      if (info_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (event_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Event);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PFruitSlotGameResponse other) {
      if (other == null) {
        return;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      // A status of 0 in other never overwrites, so a merge cannot reset a set status to the
      // default.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.StatusDescription.Length != 0) {
        StatusDescription = other.StatusDescription;
      }
      if (other.states_ != null) {
        if (states_ == null) {
          States = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotStates();
        }
        States.MergeFrom(other.States);
      }
      if (other.jackpots_ != null) {
        if (jackpots_ == null) {
          Jackpots = new global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots();
        }
        Jackpots.MergeFrom(other.Jackpots);
      }
      if (other.info_ != null) {
        if (info_ == null) {
          Info = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotInfo();
        }
        Info.MergeFrom(other.Info);
      }
      if (other.event_ != null) {
        if (event_ == null) {
          Event = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotEvent();
        }
        Event.MergeFrom(other.Event);
      }
      // Unknown fields are combined last, after the known ones.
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
          case 18: {
            Trx = input.ReadBytes();
            break;
          }
          case 24: {
            // ReadEnum yields the raw int, and the cast keeps numbers with no named member instead
            // of rejecting them.
            Status = (global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotsStatus) input.ReadEnum();
            break;
          }
          case 34: {
            // ReadString decodes UTF-8; if field 4 appears twice, the later value wins.
            StatusDescription = input.ReadString();
            break;
          }
          case 82: {
            if (states_ == null) {
              States = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotStates();
            }
            input.ReadMessage(States);
            break;
          }
          case 98: {
            if (jackpots_ == null) {
              Jackpots = new global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots();
            }
            input.ReadMessage(Jackpots);
            break;
          }
          case 106: {
            if (info_ == null) {
              Info = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotInfo();
            }
            input.ReadMessage(Info);
            break;
          }
          case 122: {
            // Like every message field here, a repeated event entry merges into the existing
            // instance.
            if (event_ == null) {
              Event = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotEvent();
            }
            input.ReadMessage(Event);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

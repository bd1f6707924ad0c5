/*
 * Holds one request message in the protobuf wire format: two byte-string fields, eight optional
 * sub-messages, an unsigned count and six boolean flags. Bytes come in through Parser or
 * MergeFrom(CodedInputStream), and each tag is routed by the switch in InternalMergeFrom. They go
 * out through WriteTo, which reaches InternalWriteTo, and CalculateSize predicts that output's
 * length field by field. A field at its default (empty bytes, null message, zero or false) is left
 * out of writing, sizing, hashing and merging, so it never appears on the wire. Tags the switch
 * does not know are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PPilotGameRequest : pb::IMessage<PPilotGameRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Stays null until an unknown tag is parsed or merged in, which is why the hash, write and
    /// size steps all test it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PPilotGameRequest> Parser { get { return _parser; } }
    /// <summary>
    /// The factory lambda gives every parse its own empty instance, so parsed messages never share
    /// state.
    /// </summary>
    private static readonly pb::MessageParser<PPilotGameRequest> _parser = new pb::MessageParser<PPilotGameRequest>(() => new PPilotGameRequest());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message type in the reflection descriptor; if the
      // order of that list changes, reflection and JSON output would describe the wrong message.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelPilotReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member only forwards to the static descriptor, so reflection
      // through IMessage and through the class give the same result.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotGameRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotGameRequest(PPilotGameRequest other) : this() {
      // ByteString is immutable, so the copy can share the token and trx instances with the source
      // without either side seeing the other's changes.
      token_ = other.token_;
      trx_ = other.trx_;
      // Sub-messages are mutable, so each one is cloned; a null in the source stays null, which
      // keeps "absent" distinct from "empty".
      ping_ = other.ping_ != null ? other.ping_.Clone() : null;
      bet_ = other.bet_ != null ? other.bet_.Clone() : null;
      unBet_ = other.unBet_ != null ? other.unBet_.Clone() : null;
      take_ = other.take_ != null ? other.take_.Clone() : null;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      buy_ = other.buy_ != null ? other.buy_.Clone() : null;
      keys_ = other.keys_ != null ? other.keys_.Clone() : null;
      logo_ = other.logo_ != null ? other.logo_.Clone() : null;
      // Value-type fields are copied directly, since assigning them makes an independent copy.
      neighborsCount_ = other.neighborsCount_;
      stateInfo_ = other.stateInfo_;
      gameInfo_ = other.gameInfo_;
      jackpotsInfo_ = other.jackpotsInfo_;
      playersInfo_ = other.playersInfo_;
      currentBetsInfo_ = other.currentBetsInfo_;
      historyInfo_ = other.historyInfo_;
      // The unknown-field set is cloned as well, so a clone writes the same unrecognized data back
      // out as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotGameRequest Clone() {
      // Deep copy through the copy constructor; changing a sub-message of the clone leaves the
      // original untouched.
      return new PPilotGameRequest(this);
    }

    /// <summary>Field number for the "Token" field.</summary>
    public const int TokenFieldNumber = 1;
    /// <summary>
    /// Starts as the empty ByteString rather than null, so Length checks elsewhere never need a
    /// null test.
    /// </summary>
    private pb::ByteString token_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Token {
      get { return token_; }
      set {
        // Null is rejected with an exception here, which keeps the never-null invariant for
        // token_; Trx below follows the same rule.
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Trx" field.</summary>
    public const int TrxFieldNumber = 2;
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Ping" field.</summary>
    public const int PingFieldNumber = 20;
    /// <summary>
    /// Null means the field is absent. Every step that serializes, sizes, hashes or merges this
    /// field branches on that null, and the seven sub-message fields below work the same way.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotPing ping_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotPing Ping {
      get { return ping_; }
      set {
        ping_ = value;
      }
    }

    /// <summary>Field number for the "Bet" field.</summary>
    public const int BetFieldNumber = 22;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotBet bet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotBet Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    /// <summary>Field number for the "UnBet" field.</summary>
    public const int UnBetFieldNumber = 23;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet unBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet UnBet {
      get { return unBet_; }
      set {
        unBet_ = value;
      }
    }

    /// <summary>Field number for the "Take" field.</summary>
    public const int TakeFieldNumber = 24;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotTake take_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotTake Take {
      get { return take_; }
      set {
        take_ = value;
      }
    }

    /// <summary>Field number for the "Info" field.</summary>
    public const int InfoFieldNumber = 25;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotInfo Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    /// <summary>Field number for the "Buy" field.</summary>
    public const int BuyFieldNumber = 27;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotBuy buy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotBuy Buy {
      get { return buy_; }
      set {
        buy_ = value;
      }
    }

    /// <summary>Field number for the "Keys" field.</summary>
    public const int KeysFieldNumber = 28;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotKeys keys_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotKeys Keys {
      get { return keys_; }
      set {
        keys_ = value;
      }
    }

    /// <summary>Field number for the "Logo" field.</summary>
    public const int LogoFieldNumber = 29;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotLogo logo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotLogo Logo {
      get { return logo_; }
      set {
        logo_ = value;
      }
    }

    /// <summary>Field number for the "NeighborsCount" field.</summary>
    public const int NeighborsCountFieldNumber = 50;
    /// <summary>
    /// Zero is the default and is never written, so a sender cannot tell "unset" apart from an
    /// explicit 0.
    /// </summary>
    private uint neighborsCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint NeighborsCount {
      get { return neighborsCount_; }
      set {
        neighborsCount_ = value;
      }
    }

    /// <summary>Field number for the "StateInfo" field.</summary>
    public const int StateInfoFieldNumber = 101;
    /// <summary>
    /// The six boolean flags share one pattern: only true is written, so false and absent read back
    /// the same.
    /// </summary>
    private bool stateInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool StateInfo {
      get { return stateInfo_; }
      set {
        stateInfo_ = value;
      }
    }

    /// <summary>Field number for the "GameInfo" field.</summary>
    public const int GameInfoFieldNumber = 102;
    private bool gameInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool GameInfo {
      get { return gameInfo_; }
      set {
        gameInfo_ = value;
      }
    }

    /// <summary>Field number for the "JackpotsInfo" field.</summary>
    public const int JackpotsInfoFieldNumber = 103;
    private bool jackpotsInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool JackpotsInfo {
      get { return jackpotsInfo_; }
      set {
        jackpotsInfo_ = value;
      }
    }

    /// <summary>Field number for the "PlayersInfo" field.</summary>
    public const int PlayersInfoFieldNumber = 104;
    private bool playersInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool PlayersInfo {
      get { return playersInfo_; }
      set {
        playersInfo_ = value;
      }
    }

    /// <summary>Field number for the "CurrentBetsInfo" field.</summary>
    public const int CurrentBetsInfoFieldNumber = 105;
    private bool currentBetsInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool CurrentBetsInfo {
      get { return currentBetsInfo_; }
      set {
        currentBetsInfo_ = value;
      }
    }

    /// <summary>Field number for the "HistoryInfo" field.</summary>
    public const int HistoryInfoFieldNumber = 106;
    private bool historyInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HistoryInfo {
      get { return historyInfo_; }
      set {
        historyInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not a PPilotGameRequest becomes null through the cast and compares
      // unequal.
      return Equals(other as PPilotGameRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PPilotGameRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString's != compares contents byte by byte, not references.
      if (Token != other.Token) return false;
      if (Trx != other.Trx) return false;
      // object.Equals treats two nulls as equal and otherwise defers to the sub-message's own
      // field-by-field Equals.
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(Bet, other.Bet)) return false;
      if (!object.Equals(UnBet, other.UnBet)) return false;
      if (!object.Equals(Take, other.Take)) return false;
      if (!object.Equals(Info, other.Info)) return false;
      if (!object.Equals(Buy, other.Buy)) return false;
      if (!object.Equals(Keys, other.Keys)) return false;
      if (!object.Equals(Logo, other.Logo)) return false;
      if (NeighborsCount != other.NeighborsCount) return false;
      if (StateInfo != other.StateInfo) return false;
      if (GameInfo != other.GameInfo) return false;
      if (JackpotsInfo != other.JackpotsInfo) return false;
      if (PlayersInfo != other.PlayersInfo) return false;
      if (CurrentBetsInfo != other.CurrentBetsInfo) return false;
      if (HistoryInfo != other.HistoryInfo) return false;
      // Unknown fields take part in equality, so two messages with the same known fields but
      // different unrecognized data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // XOR makes the result independent of field order. Default-valued fields are skipped, which
      // keeps equal messages at equal hashes.
      int hash = 1;
      if (Token.Length != 0) hash ^= Token.GetHashCode();
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (ping_ != null) hash ^= Ping.GetHashCode();
      if (bet_ != null) hash ^= Bet.GetHashCode();
      if (unBet_ != null) hash ^= UnBet.GetHashCode();
      if (take_ != null) hash ^= Take.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (buy_ != null) hash ^= Buy.GetHashCode();
      if (keys_ != null) hash ^= Keys.GetHashCode();
      if (logo_ != null) hash ^= Logo.GetHashCode();
      if (NeighborsCount != 0) hash ^= NeighborsCount.GetHashCode();
      if (StateInfo != false) hash ^= StateInfo.GetHashCode();
      if (GameInfo != false) hash ^= GameInfo.GetHashCode();
      if (JackpotsInfo != false) hash ^= JackpotsInfo.GetHashCode();
      if (PlayersInfo != false) hash ^= PlayersInfo.GetHashCode();
      if (CurrentBetsInfo != false) hash ^= CurrentBetsInfo.GetHashCode();
      if (HistoryInfo != false) hash ^= HistoryInfo.GetHashCode();
      // A message with no unknown fields adds nothing here, matching how Equals treats two null
      // sets.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Gives a JSON-like text for logs and debugging, not a wire encoding.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through IBufferMessage, so all
      // encoding logic lives in one place.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A tag byte is the field number shifted left by three, OR'd with the wire type: field 1
      // with length-delimited type 2 gives (1<<3)|2 = 10, and Trx gives (2<<3)|2 = 18.
      if (Token.Length != 0) {
        output.WriteRawTag(10);
        output.WriteBytes(Token);
      }
      if (Trx.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(Trx);
      }
      if (ping_ != null) {
        // Tags of 128 or more take two varint bytes. Field 20 gives (20<<3)|2 = 162, written as
        // 162&0x7F|0x80 = 162, then 162>>7 = 1. Each pair below follows the same rule.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Ping);
      }
      if (bet_ != null) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(Bet);
      }
      if (unBet_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(UnBet);
      }
      if (take_ != null) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(Take);
      }
      if (info_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(Info);
      }
      if (buy_ != null) {
        output.WriteRawTag(218, 1);
        output.WriteMessage(Buy);
      }
      if (keys_ != null) {
        output.WriteRawTag(226, 1);
        output.WriteMessage(Keys);
      }
      if (logo_ != null) {
        output.WriteRawTag(234, 1);
        output.WriteMessage(Logo);
      }
      if (NeighborsCount != 0) {
        // Field 50 with varint type 0 gives tag 400: the low seven bits 16 with the continuation
        // bit set make 144, and 400>>7 gives 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(NeighborsCount);
      }
      if (StateInfo != false) {
        // Field 101 with varint type gives 808, written as (168, 6). Every true flag is encoded as
        // a single byte after its tag.
        output.WriteRawTag(168, 6);
        output.WriteBool(StateInfo);
      }
      if (GameInfo != false) {
        output.WriteRawTag(176, 6);
        output.WriteBool(GameInfo);
      }
      if (JackpotsInfo != false) {
        output.WriteRawTag(184, 6);
        output.WriteBool(JackpotsInfo);
      }
      if (PlayersInfo != false) {
        output.WriteRawTag(192, 6);
        output.WriteBool(PlayersInfo);
      }
      if (CurrentBetsInfo != false) {
        output.WriteRawTag(200, 6);
        output.WriteBool(CurrentBetsInfo);
      }
      if (HistoryInfo != false) {
        output.WriteRawTag(208, 6);
        output.WriteBool(HistoryInfo);
      }
      // Unknown fields go after all known fields, whatever their original position in the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // The result must match exactly what InternalWriteTo emits, because callers use it to size
      // buffers and length prefixes. The two sets of conditions therefore have to change together.
      int size = 0;
      if (Token.Length != 0) {
        // One tag byte, since tag 10 is below 128. ComputeBytesSize covers the length prefix plus
        // the bytes: a 3-byte token costs 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
      }
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (ping_ != null) {
        // Two bytes for tag 162, plus the sub-message's length prefix and body as computed by
        // ComputeMessageSize.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (bet_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Bet);
      }
      if (unBet_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnBet);
      }
      if (take_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Take);
      }
      if (info_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (buy_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Buy);
      }
      if (keys_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Keys);
      }
      if (logo_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Logo);
      }
      if (NeighborsCount != 0) {
        // Varint size depends on the value: 5 costs 2 + 1 = 3 bytes, while 300 costs 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NeighborsCount);
      }
      if (StateInfo != false) {
        // Two tag bytes plus one byte for the bool value; the same holds for the other five flags.
        size += 2 + 1;
      }
      if (GameInfo != false) {
        size += 2 + 1;
      }
      if (JackpotsInfo != false) {
        size += 2 + 1;
      }
      if (PlayersInfo != false) {
        size += 2 + 1;
      }
      if (CurrentBetsInfo != false) {
        size += 2 + 1;
      }
      if (HistoryInfo != false) {
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        // Counts the unknown-field bytes, which InternalWriteTo appends at the end.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PPilotGameRequest other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Default values in the source never overwrite this message. Merging a source with an empty
      // token keeps the current one, so a merge cannot clear a field.
      if (other.Token.Length != 0) {
        Token = other.Token;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      // Sub-messages merge recursively instead of being replaced; an empty instance is created
      // first when this side has none.
      if (other.ping_ != null) {
        if (ping_ == null) {
          Ping = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotPing();
        }
        Ping.MergeFrom(other.Ping);
      }
      if (other.bet_ != null) {
        if (bet_ == null) {
          Bet = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotBet();
        }
        Bet.MergeFrom(other.Bet);
      }
      if (other.unBet_ != null) {
        if (unBet_ == null) {
          UnBet = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet();
        }
        UnBet.MergeFrom(other.UnBet);
      }
      if (other.take_ != null) {
        if (take_ == null) {
          Take = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotTake();
        }
        Take.MergeFrom(other.Take);
      }
      if (other.info_ != null) {
        if (info_ == null) {
          Info = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotInfo();
        }
        Info.MergeFrom(other.Info);
      }
      if (other.buy_ != null) {
        if (buy_ == null) {
          Buy = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotBuy();
        }
        Buy.MergeFrom(other.Buy);
      }
      if (other.keys_ != null) {
        if (keys_ == null) {
          Keys = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotKeys();
        }
        Keys.MergeFrom(other.Keys);
      }
      if (other.logo_ != null) {
        if (logo_ == null) {
          Logo = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotLogo();
        }
        Logo.MergeFrom(other.Logo);
      }
      // If this side has 5 and the source has 0, the value stays 5. If the source has 7, it
      // becomes 7.
      if (other.NeighborsCount != 0) {
        NeighborsCount = other.NeighborsCount;
      }
      // Only true is copied over, so merging can set a flag but never reset it to false.
      if (other.StateInfo != false) {
        StateInfo = other.StateInfo;
      }
      if (other.GameInfo != false) {
        GameInfo = other.GameInfo;
      }
      if (other.JackpotsInfo != false) {
        JackpotsInfo = other.JackpotsInfo;
      }
      if (other.PlayersInfo != false) {
        PlayersInfo = other.PlayersInfo;
      }
      if (other.CurrentBetsInfo != false) {
        CurrentBetsInfo = other.CurrentBetsInfo;
      }
      if (other.HistoryInfo != false) {
        HistoryInfo = other.HistoryInfo;
      }
      // Unknown fields from both sides are combined, and a new set is created only if needed.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below. Reading into an instance that already has
      // data merges into it rather than resetting it.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input or of the current length-limited message, which ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is kept as unknown. That includes a known field number
            // arriving with a different wire type, such as field 20 sent as varint tag 160.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // For scalar and bytes fields, a repeated tag overwrites the earlier value, so the
            // last occurrence wins.
            Token = input.ReadBytes();
            break;
          }
          case 18: {
            Trx = input.ReadBytes();
            break;
          }
          // For message fields, a repeated tag merges into the existing sub-message instead of
          // replacing it. Reading (162, 1) with the same field twice therefore combines both
          // payloads.
          case 162: {
            if (ping_ == null) {
              Ping = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotPing();
            }
            input.ReadMessage(Ping);
            break;
          }
          case 178: {
            if (bet_ == null) {
              Bet = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotBet();
            }
            input.ReadMessage(Bet);
            break;
          }
          case 186: {
            if (unBet_ == null) {
              UnBet = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet();
            }
            input.ReadMessage(UnBet);
            break;
          }
          case 194: {
            if (take_ == null) {
              Take = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotTake();
            }
            input.ReadMessage(Take);
            break;
          }
          case 202: {
            if (info_ == null) {
              Info = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotInfo();
            }
            input.ReadMessage(Info);
            break;
          }
          case 218: {
            if (buy_ == null) {
              Buy = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotBuy();
            }
            input.ReadMessage(Buy);
            break;
          }
          case 226: {
            if (keys_ == null) {
              Keys = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotKeys();
            }
            input.ReadMessage(Keys);
            break;
          }
          case 234: {
            if (logo_ == null) {
              Logo = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotLogo();
            }
            input.ReadMessage(Logo);
            break;
          }
          // Tag 400 is field 50 with varint type, matching the (144, 3) written by
          // InternalWriteTo.
          case 400: {
            NeighborsCount = input.ReadUInt32();
            break;
          }
          // Tags 808 through 848 step by 8, one per field number from 101 to 106. Each reads a
          // varint bool and assigns it even when it is false.
          case 808: {
            StateInfo = input.ReadBool();
            break;
          }
          case 816: {
            GameInfo = input.ReadBool();
            break;
          }
          case 824: {
            JackpotsInfo = input.ReadBool();
            break;
          }
          case 832: {
            PlayersInfo = input.ReadBool();
            break;
          }
          case 840: {
            CurrentBetsInfo = input.ReadBool();
            break;
          }
          case 848: {
            HistoryInfo = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

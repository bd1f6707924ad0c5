/*
 * Holds one client request as a protobuf message: identity scalars (token, device and place ids,
 * module, trx), one optional sub-message per game or service, and three trailing scalars. Bytes
 * come in through Parser or MergeFrom(CodedInputStream), which reach InternalMergeFrom and
 * dispatch on each wire tag. Output goes through WriteTo into InternalWriteTo, and CalculateSize
 * predicts the byte count of that same output. Scalars at their default and null sub-messages are
 * skipped when writing, sizing, hashing and merging. Tags matched by no case are kept in
 * _unknownFields and written back out, so a parse and re-serialize round trip keeps fields this
 * class does not define.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>
  /// The sub-message fields are plain independent fields rather than a oneof here, so any number of
  /// them may be set at once, and each non-null one is serialized, compared and merged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class PClientRequest : pb::IMessage<PClientRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory lambda gives each parse a fresh, all-default instance, so parsed messages never
    /// share state through the parser.
    /// </summary>
    private static readonly pb::MessageParser<PClientRequest> _parser = new pb::MessageParser<PClientRequest>(() => new PClientRequest());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; null means "no unknown fields",
    /// and every consumer (write, size, hash, equality, clone) checks for or tolerates that null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PClientRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Bound by position: this type is taken to be entry 0 of the reflection descriptor's message
      // list, so reflection and JSON formatting depend on that index matching this message.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelGameReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member returns the same static descriptor, so lookups through an
      // IMessage reference and through the type agree.
      get { return Descriptor; }
    }

    /// <summary>
    /// Every field starts at its default: empty ByteStrings, zero numbers, false flags, the
    /// PGamesUnknownOrAll module and null sub-messages, which is exactly the state that serializes
    /// to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PClientRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PClientRequest(PClientRequest other) : this() {
      // ByteString is immutable, so copying the token and trx references is enough; the numeric,
      // enum and bool fields are value types and are copied outright.
      token_ = other.token_;
      deviceId_ = other.deviceId_;
      placeId_ = other.placeId_;
      module_ = other.module_;
      trx_ = other.trx_;
      // Each sub-message is deep-cloned when present and left null when absent, so later edits to
      // the copy's children never reach the source and vice versa.
      connection_ = other.connection_ != null ? other.connection_.Clone() : null;
      dummy_ = other.dummy_ != null ? other.dummy_.Clone() : null;
      pilot_ = other.pilot_ != null ? other.pilot_.Clone() : null;
      hilo_ = other.hilo_ != null ? other.hilo_.Clone() : null;
      fruitSlots_ = other.fruitSlots_ != null ? other.fruitSlots_.Clone() : null;
      double_ = other.double_ != null ? other.double_.Clone() : null;
      balloon_ = other.balloon_ != null ? other.balloon_.Clone() : null;
      frog_ = other.frog_ != null ? other.frog_.Clone() : null;
      tower_ = other.tower_ != null ? other.tower_.Clone() : null;
      splitPilot_ = other.splitPilot_ != null ? other.splitPilot_.Clone() : null;
      instantFruitSlot_ = other.instantFruitSlot_ != null ? other.instantFruitSlot_.Clone() : null;
      plinko_ = other.plinko_ != null ? other.plinko_.Clone() : null;
      blackjack_ = other.blackjack_ != null ? other.blackjack_.Clone() : null;
      football_ = other.football_ != null ? other.football_.Clone() : null;
      piggy_ = other.piggy_ != null ? other.piggy_.Clone() : null;
      playersCount_ = other.playersCount_ != null ? other.playersCount_.Clone() : null;
      auth_ = other.auth_ != null ? other.auth_.Clone() : null;
      ping_ = other.ping_ != null ? other.ping_.Clone() : null;
      otp_ = other.otp_ != null ? other.otp_.Clone() : null;
      lobby_ = other.lobby_ != null ? other.lobby_.Clone() : null;
      names_ = other.names_ != null ? other.names_.Clone() : null;
      connectionReport_ = other.connectionReport_ != null ? other.connectionReport_.Clone() : null;
      gifts_ = other.gifts_ != null ? other.gifts_.Clone() : null;
      referrer_ = other.referrer_;
      technicalWorks_ = other.technicalWorks_;
      skipFormats_ = other.skipFormats_;
      // Unknown fields are cloned as well, so a copy re-serializes to the same bytes as its
      // source, including fields this class does not define.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PClientRequest Clone() {
      // Equivalent to the copy constructor; the result compares equal to this instance until one
      // of them is changed.
      return new PClientRequest(this);
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int TokenFieldNumber = 1;
    /// <summary>
    /// Default is the empty ByteString, not null; the setter's CheckNotNull throws
    /// ArgumentNullException on null, so the getter and the Length checks below can rely on a
    /// non-null value.
    /// </summary>
    private pb::ByteString token_ = pb::ByteString.Empty;
    public pb::ByteString Token {
      get { return token_; }
      set {
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "device_id" field.</summary>
    public const int DeviceIdFieldNumber = 2;
    /// <summary>
    /// Zero counts as unset: it is neither written nor hashed, and a merge from a message whose
    /// DeviceId is zero leaves this value unchanged.
    /// </summary>
    private ulong deviceId_ = 0UL;
    public ulong DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = value;
      }
    }

    /// <summary>Field number for the "place_id" field.</summary>
    public const int PlaceIdFieldNumber = 3;
    /// <summary>
    /// Same zero-means-unset rule as DeviceId; written as an unsigned varint under tag 24.
    /// </summary>
    private uint placeId_ = 0;
    public uint PlaceId {
      get { return placeId_; }
      set {
        placeId_ = value;
      }
    }

    /// <summary>Field number for the "module" field.</summary>
    public const int ModuleFieldNumber = 4;
    /// <summary>
    /// PGamesUnknownOrAll is the default; a message holding it writes nothing for this field, so a
    /// reader sees the same value whether or not it was sent.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PModule module_ = global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll;
    public global::ZalmeNo.Internal.Proto.Cylarel.PModule Module {
      get { return module_; }
      set {
        module_ = value;
      }
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 5;
    /// <summary>
    /// Follows the same rules as Token: empty by default, never null, and omitted from output while
    /// empty.
    /// </summary>
    private pb::ByteString trx_ = pb::ByteString.Empty;
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "connection" field.</summary>
    public const int ConnectionFieldNumber = 10;
    /// <summary>
    /// Null means absent. With field number 10 this is the only sub-message whose tag fits in one
    /// byte; every later field number is 16 or higher and needs a two-byte tag.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PConnection connection_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PConnection Connection {
      get { return connection_; }
      set {
        connection_ = value;
      }
    }

    /// <summary>Field number for the "dummy" field.</summary>
    public const int DummyFieldNumber = 20;
    /// <summary>
    /// Field number 20, so its tag takes two bytes on the wire (see the write and size paths).
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PDummyGameRequest dummy_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PDummyGameRequest Dummy {
      get { return dummy_; }
      set {
        dummy_ = value;
      }
    }

    /// <summary>Field number for the "pilot" field.</summary>
    public const int PilotFieldNumber = 21;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameRequest pilot_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameRequest Pilot {
      get { return pilot_; }
      set {
        pilot_ = value;
      }
    }

    /// <summary>Field number for the "hilo" field.</summary>
    public const int HiloFieldNumber = 22;
    private global::ZalmeNo.Internal.Proto.Cylarel.PHiLoGameRequest hilo_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PHiLoGameRequest Hilo {
      get { return hilo_; }
      set {
        hilo_ = value;
      }
    }

    /// <summary>Field number for the "fruit_slots" field.</summary>
    public const int FruitSlotsFieldNumber = 23;
    private global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotGameRequest fruitSlots_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotGameRequest FruitSlots {
      get { return fruitSlots_; }
      set {
        fruitSlots_ = value;
      }
    }

    /// <summary>Field number for the "double" field.</summary>
    public const int DoubleFieldNumber = 24;
    private global::ZalmeNo.Internal.Proto.Cylarel.PDoubleGameRequest double_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PDoubleGameRequest Double {
      get { return double_; }
      set {
        double_ = value;
      }
    }

    /// <summary>Field number for the "balloon" field.</summary>
    public const int BalloonFieldNumber = 25;
    private global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameRequest balloon_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameRequest Balloon {
      get { return balloon_; }
      set {
        balloon_ = value;
      }
    }

    /// <summary>Field number for the "frog" field.</summary>
    public const int FrogFieldNumber = 26;
    private global::ZalmeNo.Internal.Proto.Cylarel.PFrogGameRequest frog_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PFrogGameRequest Frog {
      get { return frog_; }
      set {
        frog_ = value;
      }
    }

    /// <summary>Field number for the "tower" field.</summary>
    public const int TowerFieldNumber = 27;
    private global::ZalmeNo.Internal.Proto.Cylarel.PTowerGameRequest tower_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PTowerGameRequest Tower {
      get { return tower_; }
      set {
        tower_ = value;
      }
    }

    /// <summary>Field number for the "split_pilot" field.</summary>
    public const int SplitPilotFieldNumber = 28;
    /// <summary>
    /// Field 28 sits in the run of game requests from 20 to 29 whose tags (162 up to 234) all share
    /// a second byte of 1 when written.
    /// </summary>
    private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotGameRequest splitPilot_;
    public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotGameRequest SplitPilot {
      get { return splitPilot_; }
      set {
        splitPilot_ = value;
      }
    }

    /// <summary>Field number for the "instant_fruit_slot" field.</summary>
    public const int InstantFruitSlotFieldNumber = 29;
    private global::ZalmeNo.Internal.Proto.Cylarel.PInstantFruitSlotGameRequest instantFruitSlot_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PInstantFruitSlotGameRequest InstantFruitSlot {
      get { return instantFruitSlot_; }
      set {
        instantFruitSlot_ = value;
      }
    }

    /// <summary>Field number for the "plinko" field.</summary>
    public const int PlinkoFieldNumber = 34;
    /// <summary>
    /// Numbered 34 though declared before fields 30 to 33; writing goes by field number, so Plinko
    /// follows Otp in the output rather than following InstantFruitSlot.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PPlinkoGameRequest plinko_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PPlinkoGameRequest Plinko {
      get { return plinko_; }
      set {
        plinko_ = value;
      }
    }

    /// <summary>Field number for the "blackjack" field.</summary>
    public const int BlackjackFieldNumber = 35;
    private global::ZalmeNo.Internal.Proto.Cylarel.PBlackJackGameRequest blackjack_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PBlackJackGameRequest Blackjack {
      get { return blackjack_; }
      set {
        blackjack_ = value;
      }
    }

    /// <summary>Field number for the "football" field.</summary>
    public const int FootballFieldNumber = 36;
    private global::ZalmeNo.Internal.Proto.Cylarel.PFootballGameRequest football_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PFootballGameRequest Football {
      get { return football_; }
      set {
        football_ = value;
      }
    }

    /// <summary>Field number for the "piggy" field.</summary>
    public const int PiggyFieldNumber = 38;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPiggyGameRequest piggy_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PPiggyGameRequest Piggy {
      get { return piggy_; }
      set {
        piggy_ = value;
      }
    }

    /// <summary>Field number for the "players_count" field.</summary>
    public const int PlayersCountFieldNumber = 30;
    /// <summary>
    /// Field 30 is declared after field 38 but written right after InstantFruitSlot (field 29),
    /// keeping the output ordered by field number.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PPlayersCount playersCount_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PPlayersCount PlayersCount {
      get { return playersCount_; }
      set {
        playersCount_ = value;
      }
    }

    /// <summary>Field number for the "auth" field.</summary>
    public const int AuthFieldNumber = 31;
    private global::ZalmeNo.Internal.Proto.Cylarel.PAuth auth_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PAuth Auth {
      get { return auth_; }
      set {
        auth_ = value;
      }
    }

    /// <summary>Field number for the "ping" field.</summary>
    public const int PingFieldNumber = 32;
    private global::ZalmeNo.Internal.Proto.Cylarel.PPing ping_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PPing Ping {
      get { return ping_; }
      set {
        ping_ = value;
      }
    }

    /// <summary>Field number for the "otp" field.</summary>
    public const int OtpFieldNumber = 33;
    private global::ZalmeNo.Internal.Proto.Cylarel.PMobileOTP otp_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PMobileOTP Otp {
      get { return otp_; }
      set {
        otp_ = value;
      }
    }

    /// <summary>Field number for the "lobby" field.</summary>
    public const int LobbyFieldNumber = 37;
    private global::ZalmeNo.Internal.Proto.Cylarel.PLobby lobby_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PLobby Lobby {
      get { return lobby_; }
      set {
        lobby_ = value;
      }
    }

    /// <summary>Field number for the "names" field.</summary>
    public const int NamesFieldNumber = 39;
    private global::ZalmeNo.Internal.Proto.Cylarel.PDeviceNames names_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PDeviceNames Names {
      get { return names_; }
      set {
        names_ = value;
      }
    }

    /// <summary>Field number for the "connection_report" field.</summary>
    public const int ConnectionReportFieldNumber = 40;
    private global::ZalmeNo.Internal.Proto.Cylarel.PConnectionReport connectionReport_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PConnectionReport ConnectionReport {
      get { return connectionReport_; }
      set {
        connectionReport_ = value;
      }
    }

    /// <summary>Field number for the "gifts" field.</summary>
    public const int GiftsFieldNumber = 41;
    private global::ZalmeNo.Internal.Proto.Cylarel.PGifts gifts_;
    public global::ZalmeNo.Internal.Proto.Cylarel.PGifts Gifts {
      get { return gifts_; }
      set {
        gifts_ = value;
      }
    }

    /// <summary>Field number for the "referrer" field.</summary>
    public const int ReferrerFieldNumber = 50;
    /// <summary>
    /// Signed 64-bit and written as a plain varint, so any negative referrer takes the full 10
    /// payload bytes, while small positive values take one or two.
    /// </summary>
    private long referrer_ = 0L;
    public long Referrer {
      get { return referrer_; }
      set {
        referrer_ = value;
      }
    }

    /// <summary>Field number for the "technical_works" field.</summary>
    public const int TechnicalWorksFieldNumber = 51;
    /// <summary>
    /// False is the default and is never written; only true produces two tag bytes plus one value
    /// byte.
    /// </summary>
    private bool technicalWorks_;
    public bool TechnicalWorks {
      get { return technicalWorks_; }
      set {
        technicalWorks_ = value;
      }
    }

    /// <summary>Field number for the "skip_formats" field.</summary>
    public const int SkipFormatsFieldNumber = 100;
    /// <summary>
    /// Field number 100 gives wire tag 800, the highest tag this message writes, encoded as the two
    /// bytes 160 and 6.
    /// </summary>
    private bool skipFormats_;
    public bool SkipFormats {
      get { return skipFormats_; }
      set {
        skipFormats_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast yields null for a non-PClientRequest argument, which the typed overload
      // turns into false.
      return Equals(other as PClientRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PClientRequest other) {
      // Null is never equal; the reference check next to it is only a shortcut and gives the same
      // answer the field-by-field walk would.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString's == compares contents, so two tokens built separately with the same bytes are
      // equal.
      if (Token != other.Token) return false;
      if (DeviceId != other.DeviceId) return false;
      if (PlaceId != other.PlaceId) return false;
      if (Module != other.Module) return false;
      if (Trx != other.Trx) return false;
      // object.Equals treats two nulls as equal and null versus non-null as unequal, so an absent
      // sub-message is not equal to a present but empty one.
      if (!object.Equals(Connection, other.Connection)) return false;
      if (!object.Equals(Dummy, other.Dummy)) return false;
      if (!object.Equals(Pilot, other.Pilot)) return false;
      if (!object.Equals(Hilo, other.Hilo)) return false;
      if (!object.Equals(FruitSlots, other.FruitSlots)) return false;
      if (!object.Equals(Double, other.Double)) return false;
      if (!object.Equals(Balloon, other.Balloon)) return false;
      if (!object.Equals(Frog, other.Frog)) return false;
      if (!object.Equals(Tower, other.Tower)) return false;
      if (!object.Equals(SplitPilot, other.SplitPilot)) return false;
      if (!object.Equals(InstantFruitSlot, other.InstantFruitSlot)) return false;
      if (!object.Equals(Plinko, other.Plinko)) return false;
      if (!object.Equals(Blackjack, other.Blackjack)) return false;
      if (!object.Equals(Football, other.Football)) return false;
      if (!object.Equals(Piggy, other.Piggy)) return false;
      if (!object.Equals(PlayersCount, other.PlayersCount)) return false;
      if (!object.Equals(Auth, other.Auth)) return false;
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(Otp, other.Otp)) return false;
      if (!object.Equals(Lobby, other.Lobby)) return false;
      if (!object.Equals(Names, other.Names)) return false;
      if (!object.Equals(ConnectionReport, other.ConnectionReport)) return false;
      if (!object.Equals(Gifts, other.Gifts)) return false;
      if (Referrer != other.Referrer) return false;
      if (TechnicalWorks != other.TechnicalWorks) return false;
      if (SkipFormats != other.SkipFormats) return false;
      // Two-argument Equals resolves to object.Equals here, so two messages with no unknown fields
      // (both null) still compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field; default scalars and null
      // sub-messages are skipped, so equal messages always produce equal hashes.
      int hash = 1;
      if (Token.Length != 0) hash ^= Token.GetHashCode();
      if (DeviceId != 0UL) hash ^= DeviceId.GetHashCode();
      if (PlaceId != 0) hash ^= PlaceId.GetHashCode();
      if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) hash ^= Module.GetHashCode();
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (connection_ != null) hash ^= Connection.GetHashCode();
      if (dummy_ != null) hash ^= Dummy.GetHashCode();
      if (pilot_ != null) hash ^= Pilot.GetHashCode();
      if (hilo_ != null) hash ^= Hilo.GetHashCode();
      if (fruitSlots_ != null) hash ^= FruitSlots.GetHashCode();
      if (double_ != null) hash ^= Double.GetHashCode();
      if (balloon_ != null) hash ^= Balloon.GetHashCode();
      if (frog_ != null) hash ^= Frog.GetHashCode();
      if (tower_ != null) hash ^= Tower.GetHashCode();
      if (splitPilot_ != null) hash ^= SplitPilot.GetHashCode();
      if (instantFruitSlot_ != null) hash ^= InstantFruitSlot.GetHashCode();
      if (plinko_ != null) hash ^= Plinko.GetHashCode();
      if (blackjack_ != null) hash ^= Blackjack.GetHashCode();
      if (football_ != null) hash ^= Football.GetHashCode();
      if (piggy_ != null) hash ^= Piggy.GetHashCode();
      if (playersCount_ != null) hash ^= PlayersCount.GetHashCode();
      if (auth_ != null) hash ^= Auth.GetHashCode();
      if (ping_ != null) hash ^= Ping.GetHashCode();
      if (otp_ != null) hash ^= Otp.GetHashCode();
      if (lobby_ != null) hash ^= Lobby.GetHashCode();
      if (names_ != null) hash ^= Names.GetHashCode();
      if (connectionReport_ != null) hash ^= ConnectionReport.GetHashCode();
      if (gifts_ != null) hash ^= Gifts.GetHashCode();
      if (Referrer != 0L) hash ^= Referrer.GetHashCode();
      if (TechnicalWorks != false) hash ^= TechnicalWorks.GetHashCode();
      if (SkipFormats != false) hash ^= SkipFormats.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the diagnostic JSON form of the message, meant for logs and debugging rather than
      // as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    #region Parsers

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based path, which ends in InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A tag is the field number shifted left three bits OR'd with the wire type: field 1 with
      // length-delimited type 2 gives 1<<3|2 = 10.
      if (Token.Length != 0) {
        output.WriteRawTag(10);
        output.WriteBytes(Token);
      }
      if (DeviceId != 0UL) {
        // Field 2 as a varint (type 0) gives 2<<3|0 = 16; the tags for fields 3 and 4 follow the
        // same way as 24 and 32.
        output.WriteRawTag(16);
        output.WriteUInt64(DeviceId);
      }
      if (PlaceId != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(PlaceId);
      }
      if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
        output.WriteRawTag(32);
        // The enum goes out as its int value, so a value read in that PModule does not declare is
        // written back unchanged.
        output.WriteEnum((int) Module);
      }
      if (Trx.Length != 0) {
        output.WriteRawTag(42);
        output.WriteBytes(Trx);
      }
      if (connection_ != null) {
        // Field 10, length-delimited: 10<<3|2 = 82, still below 128 and so a single byte.
        output.WriteRawTag(82);
        output.WriteMessage(Connection);
      }
      if (dummy_ != null) {
        // Field 20 gives tag 162, which is at least 128 and so is varint-encoded in two bytes: low
        // seven bits 34 plus the continuation bit 128 gives 162, and 162>>7 = 1 gives the second
        // byte.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Dummy);
      }
      if (pilot_ != null) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(Pilot);
      }
      if (hilo_ != null) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(Hilo);
      }
      if (fruitSlots_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(FruitSlots);
      }
      if (double_ != null) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(Double);
      }
      if (balloon_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(Balloon);
      }
      if (frog_ != null) {
        output.WriteRawTag(210, 1);
        output.WriteMessage(Frog);
      }
      if (tower_ != null) {
        output.WriteRawTag(218, 1);
        output.WriteMessage(Tower);
      }
      if (splitPilot_ != null) {
        output.WriteRawTag(226, 1);
        output.WriteMessage(SplitPilot);
      }
      if (instantFruitSlot_ != null) {
        output.WriteRawTag(234, 1);
        output.WriteMessage(InstantFruitSlot);
      }
      // Field 30 gives tag 242 (bytes 242, 1). The blocks run in field-number order from here
      // through 33, then 34 to 41, which is why this block comes before Plinko.
      if (playersCount_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(PlayersCount);
      }
      if (auth_ != null) {
        output.WriteRawTag(250, 1);
        output.WriteMessage(Auth);
      }
      if (ping_ != null) {
        // Field 32 gives tag 258: low seven bits 2 plus 128 gives 130, and 258>>7 = 2, so the
        // bytes are 130 and 2.
        output.WriteRawTag(130, 2);
        output.WriteMessage(Ping);
      }
      if (otp_ != null) {
        output.WriteRawTag(138, 2);
        output.WriteMessage(Otp);
      }
      if (plinko_ != null) {
        output.WriteRawTag(146, 2);
        output.WriteMessage(Plinko);
      }
      if (blackjack_ != null) {
        output.WriteRawTag(154, 2);
        output.WriteMessage(Blackjack);
      }
      if (football_ != null) {
        output.WriteRawTag(162, 2);
        output.WriteMessage(Football);
      }
      if (lobby_ != null) {
        output.WriteRawTag(170, 2);
        output.WriteMessage(Lobby);
      }
      if (piggy_ != null) {
        output.WriteRawTag(178, 2);
        output.WriteMessage(Piggy);
      }
      if (names_ != null) {
        output.WriteRawTag(186, 2);
        output.WriteMessage(Names);
      }
      if (connectionReport_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(ConnectionReport);
      }
      if (gifts_ != null) {
        output.WriteRawTag(202, 2);
        output.WriteMessage(Gifts);
      }
      if (Referrer != 0L) {
        // Field 50 as a varint gives tag 400: 400 mod 128 = 16 plus 128 gives 144, and 400>>7 = 3.
        output.WriteRawTag(144, 3);
        output.WriteInt64(Referrer);
      }
      if (TechnicalWorks != false) {
        output.WriteRawTag(152, 3);
        output.WriteBool(TechnicalWorks);
      }
      if (SkipFormats != false) {
        // Field 100 gives tag 800: 800 mod 128 = 32 plus 128 gives 160, and 800>>7 = 6.
        output.WriteRawTag(160, 6);
        output.WriteBool(SkipFormats);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known ones, whatever their field numbers, in the
        // form they were read.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror InternalWriteTo field for field: every block adds the tag length plus the
      // encoded value, and only under the same skip conditions used when writing.
      int size = 0;
      if (Token.Length != 0) {
        // ComputeBytesSize already counts the length prefix, so a 3-byte token costs 1 tag byte +
        // 1 length byte + 3 data bytes = 5.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
      }
      if (DeviceId != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DeviceId);
      }
      if (PlaceId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlaceId);
      }
      if (Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Module);
      }
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (connection_ != null) {
        // ComputeMessageSize covers the nested message's length prefix and its body, which it
        // measures through that message's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Connection);
      }
      if (dummy_ != null) {
        // Two tag bytes, because field numbers from 16 through 2047 give tags that need a two-byte
        // varint.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Dummy);
      }
      if (pilot_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Pilot);
      }
      if (hilo_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Hilo);
      }
      if (fruitSlots_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FruitSlots);
      }
      if (double_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Double);
      }
      if (balloon_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Balloon);
      }
      if (frog_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Frog);
      }
      if (tower_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Tower);
      }
      if (splitPilot_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SplitPilot);
      }
      if (instantFruitSlot_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstantFruitSlot);
      }
      if (plinko_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Plinko);
      }
      if (blackjack_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Blackjack);
      }
      if (football_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Football);
      }
      if (piggy_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Piggy);
      }
      if (playersCount_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PlayersCount);
      }
      if (auth_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Auth);
      }
      if (ping_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (otp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Otp);
      }
      if (lobby_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Lobby);
      }
      if (names_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Names);
      }
      if (connectionReport_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ConnectionReport);
      }
      if (gifts_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Gifts);
      }
      if (Referrer != 0L) {
        // Two tag bytes plus the varint length; a negative referrer costs 2 + 10 = 12 bytes in
        // all.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(Referrer);
      }
      if (TechnicalWorks != false) {
        // A true bool is always a single byte 1, so with its two-byte tag this field adds exactly
        // 3.
        size += 2 + 1;
      }
      if (SkipFormats != false) {
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        // Counts the stored unknown fields at their full written size, tags included, matching
        // what InternalWriteTo appends.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PClientRequest other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Scalars are overwritten only when the source holds a non-default value, so a merge can
      // never reset a field to empty, zero or false. For example, with this.DeviceId = 5 and
      // other.DeviceId = 0 the result keeps 5.
      if (other.Token.Length != 0) {
        Token = other.Token;
      }
      if (other.DeviceId != 0UL) {
        DeviceId = other.DeviceId;
      }
      if (other.PlaceId != 0) {
        PlaceId = other.PlaceId;
      }
      if (other.Module != global::ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesUnknownOrAll) {
        Module = other.Module;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      if (other.connection_ != null) {
        // A missing child is created empty and then merged into, so an existing child keeps any
        // fields the source leaves unset. This message also ends up holding its own instance and
        // never aliases the source's.
        if (connection_ == null) {
          Connection = new global::ZalmeNo.Internal.Proto.Cylarel.PConnection();
        }
        Connection.MergeFrom(other.Connection);
      }
      if (other.dummy_ != null) {
        if (dummy_ == null) {
          Dummy = new global::ZalmeNo.Internal.Proto.Cylarel.PDummyGameRequest();
        }
        Dummy.MergeFrom(other.Dummy);
      }
      if (other.pilot_ != null) {
        if (pilot_ == null) {
          Pilot = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameRequest();
        }
        Pilot.MergeFrom(other.Pilot);
      }
      if (other.hilo_ != null) {
        if (hilo_ == null) {
          Hilo = new global::ZalmeNo.Internal.Proto.Cylarel.PHiLoGameRequest();
        }
        Hilo.MergeFrom(other.Hilo);
      }
      if (other.fruitSlots_ != null) {
        if (fruitSlots_ == null) {
          FruitSlots = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotGameRequest();
        }
        FruitSlots.MergeFrom(other.FruitSlots);
      }
      if (other.double_ != null) {
        if (double_ == null) {
          Double = new global::ZalmeNo.Internal.Proto.Cylarel.PDoubleGameRequest();
        }
        Double.MergeFrom(other.Double);
      }
      if (other.balloon_ != null) {
        if (balloon_ == null) {
          Balloon = new global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameRequest();
        }
        Balloon.MergeFrom(other.Balloon);
      }
      if (other.frog_ != null) {
        if (frog_ == null) {
          Frog = new global::ZalmeNo.Internal.Proto.Cylarel.PFrogGameRequest();
        }
        Frog.MergeFrom(other.Frog);
      }
      if (other.tower_ != null) {
        if (tower_ == null) {
          Tower = new global::ZalmeNo.Internal.Proto.Cylarel.PTowerGameRequest();
        }
        Tower.MergeFrom(other.Tower);
      }
      if (other.splitPilot_ != null) {
        if (splitPilot_ == null) {
          SplitPilot = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotGameRequest();
        }
        SplitPilot.MergeFrom(other.SplitPilot);
      }
      if (other.instantFruitSlot_ != null) {
        if (instantFruitSlot_ == null) {
          InstantFruitSlot = new global::ZalmeNo.Internal.Proto.Cylarel.PInstantFruitSlotGameRequest();
        }
        InstantFruitSlot.MergeFrom(other.InstantFruitSlot);
      }
      if (other.plinko_ != null) {
        if (plinko_ == null) {
          Plinko = new global::ZalmeNo.Internal.Proto.Cylarel.PPlinkoGameRequest();
        }
        Plinko.MergeFrom(other.Plinko);
      }
      if (other.blackjack_ != null) {
        if (blackjack_ == null) {
          Blackjack = new global::ZalmeNo.Internal.Proto.Cylarel.PBlackJackGameRequest();
        }
        Blackjack.MergeFrom(other.Blackjack);
      }
      if (other.football_ != null) {
        if (football_ == null) {
          Football = new global::ZalmeNo.Internal.Proto.Cylarel.PFootballGameRequest();
        }
        Football.MergeFrom(other.Football);
      }
      if (other.piggy_ != null) {
        if (piggy_ == null) {
          Piggy = new global::ZalmeNo.Internal.Proto.Cylarel.PPiggyGameRequest();
        }
        Piggy.MergeFrom(other.Piggy);
      }
      if (other.playersCount_ != null) {
        if (playersCount_ == null) {
          PlayersCount = new global::ZalmeNo.Internal.Proto.Cylarel.PPlayersCount();
        }
        PlayersCount.MergeFrom(other.PlayersCount);
      }
      if (other.auth_ != null) {
        if (auth_ == null) {
          Auth = new global::ZalmeNo.Internal.Proto.Cylarel.PAuth();
        }
        Auth.MergeFrom(other.Auth);
      }
      if (other.ping_ != null) {
        if (ping_ == null) {
          Ping = new global::ZalmeNo.Internal.Proto.Cylarel.PPing();
        }
        Ping.MergeFrom(other.Ping);
      }
      if (other.otp_ != null) {
        if (otp_ == null) {
          Otp = new global::ZalmeNo.Internal.Proto.Cylarel.PMobileOTP();
        }
        Otp.MergeFrom(other.Otp);
      }
      if (other.lobby_ != null) {
        if (lobby_ == null) {
          Lobby = new global::ZalmeNo.Internal.Proto.Cylarel.PLobby();
        }
        Lobby.MergeFrom(other.Lobby);
      }
      if (other.names_ != null) {
        if (names_ == null) {
          Names = new global::ZalmeNo.Internal.Proto.Cylarel.PDeviceNames();
        }
        Names.MergeFrom(other.Names);
      }
      if (other.connectionReport_ != null) {
        if (connectionReport_ == null) {
          ConnectionReport = new global::ZalmeNo.Internal.Proto.Cylarel.PConnectionReport();
        }
        ConnectionReport.MergeFrom(other.ConnectionReport);
      }
      if (other.gifts_ != null) {
        if (gifts_ == null) {
          Gifts = new global::ZalmeNo.Internal.Proto.Cylarel.PGifts();
        }
        Gifts.MergeFrom(other.Gifts);
      }
      if (other.Referrer != 0L) {
        Referrer = other.Referrer;
      }
      if (other.TechnicalWorks != false) {
        TechnicalWorks = other.TechnicalWorks;
      }
      if (other.SkipFormats != false) {
        SkipFormats = other.SkipFormats;
      }
      // Unknown fields from both messages are combined; the result is stored back because the
      // helper may return a new set when this one was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the buffer-based parser, which calls InternalMergeFrom. Parsing into an
      // existing instance merges into it and does not clear it first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input (or of the enclosing length limit when this
      // message is nested), which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag with no case lands here, including a known field number sent with an
            // unexpected wire type: Token arriving as a varint has tag 8, not 10, so it is kept as
            // an unknown field rather than read as Token.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the same scalar tag appears more than once, each read overwrites the previous
            // one, so the last occurrence wins.
            Token = input.ReadBytes();
            break;
          }
          case 16: {
            DeviceId = input.ReadUInt64();
            break;
          }
          case 24: {
            PlaceId = input.ReadUInt32();
            break;
          }
          case 32: {
            // The int is cast without a range check, so enum numbers PModule does not declare are
            // kept as they are and written back by InternalWriteTo.
            Module = (global::ZalmeNo.Internal.Proto.Cylarel.PModule) input.ReadEnum();
            break;
          }
          case 42: {
            Trx = input.ReadBytes();
            break;
          }
          case 82: {
            // A repeated occurrence of a message field merges into the instance already present
            // rather than replacing it, matching MergeFrom(PClientRequest).
            if (connection_ == null) {
              Connection = new global::ZalmeNo.Internal.Proto.Cylarel.PConnection();
            }
            input.ReadMessage(Connection);
            break;
          }
          // Cases match the decoded tag value, not the raw bytes: the two written bytes 162, 1
          // decode to 34 + 1*128 = 162, which equals 20<<3|2.
          case 162: {
            if (dummy_ == null) {
              Dummy = new global::ZalmeNo.Internal.Proto.Cylarel.PDummyGameRequest();
            }
            input.ReadMessage(Dummy);
            break;
          }
          case 170: {
            if (pilot_ == null) {
              Pilot = new global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameRequest();
            }
            input.ReadMessage(Pilot);
            break;
          }
          case 178: {
            if (hilo_ == null) {
              Hilo = new global::ZalmeNo.Internal.Proto.Cylarel.PHiLoGameRequest();
            }
            input.ReadMessage(Hilo);
            break;
          }
          case 186: {
            if (fruitSlots_ == null) {
              FruitSlots = new global::ZalmeNo.Internal.Proto.Cylarel.PFruitSlotGameRequest();
            }
            input.ReadMessage(FruitSlots);
            break;
          }
          case 194: {
            if (double_ == null) {
              Double = new global::ZalmeNo.Internal.Proto.Cylarel.PDoubleGameRequest();
            }
            input.ReadMessage(Double);
            break;
          }
          case 202: {
            if (balloon_ == null) {
              Balloon = new global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameRequest();
            }
            input.ReadMessage(Balloon);
            break;
          }
          case 210: {
            if (frog_ == null) {
              Frog = new global::ZalmeNo.Internal.Proto.Cylarel.PFrogGameRequest();
            }
            input.ReadMessage(Frog);
            break;
          }
          case 218: {
            if (tower_ == null) {
              Tower = new global::ZalmeNo.Internal.Proto.Cylarel.PTowerGameRequest();
            }
            input.ReadMessage(Tower);
            break;
          }
          case 226: {
            if (splitPilot_ == null) {
              SplitPilot = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotGameRequest();
            }
            input.ReadMessage(SplitPilot);
            break;
          }
          case 234: {
            if (instantFruitSlot_ == null) {
              InstantFruitSlot = new global::ZalmeNo.Internal.Proto.Cylarel.PInstantFruitSlotGameRequest();
            }
            input.ReadMessage(InstantFruitSlot);
            break;
          }
          case 242: {
            if (playersCount_ == null) {
              PlayersCount = new global::ZalmeNo.Internal.Proto.Cylarel.PPlayersCount();
            }
            input.ReadMessage(PlayersCount);
            break;
          }
          case 250: {
            if (auth_ == null) {
              Auth = new global::ZalmeNo.Internal.Proto.Cylarel.PAuth();
            }
            input.ReadMessage(Auth);
            break;
          }
          // Decoded tag 258 = 32<<3|2, the value behind the written bytes 130, 2.
          case 258: {
            if (ping_ == null) {
              Ping = new global::ZalmeNo.Internal.Proto.Cylarel.PPing();
            }
            input.ReadMessage(Ping);
            break;
          }
          case 266: {
            if (otp_ == null) {
              Otp = new global::ZalmeNo.Internal.Proto.Cylarel.PMobileOTP();
            }
            input.ReadMessage(Otp);
            break;
          }
          case 274: {
            if (plinko_ == null) {
              Plinko = new global::ZalmeNo.Internal.Proto.Cylarel.PPlinkoGameRequest();
            }
            input.ReadMessage(Plinko);
            break;
          }
          case 282: {
            if (blackjack_ == null) {
              Blackjack = new global::ZalmeNo.Internal.Proto.Cylarel.PBlackJackGameRequest();
            }
            input.ReadMessage(Blackjack);
            break;
          }
          case 290: {
            if (football_ == null) {
              Football = new global::ZalmeNo.Internal.Proto.Cylarel.PFootballGameRequest();
            }
            input.ReadMessage(Football);
            break;
          }
          case 298: {
            if (lobby_ == null) {
              Lobby = new global::ZalmeNo.Internal.Proto.Cylarel.PLobby();
            }
            input.ReadMessage(Lobby);
            break;
          }
          case 306: {
            if (piggy_ == null) {
              Piggy = new global::ZalmeNo.Internal.Proto.Cylarel.PPiggyGameRequest();
            }
            input.ReadMessage(Piggy);
            break;
          }
          case 314: {
            if (names_ == null) {
              Names = new global::ZalmeNo.Internal.Proto.Cylarel.PDeviceNames();
            }
            input.ReadMessage(Names);
            break;
          }
          case 322: {
            if (connectionReport_ == null) {
              ConnectionReport = new global::ZalmeNo.Internal.Proto.Cylarel.PConnectionReport();
            }
            input.ReadMessage(ConnectionReport);
            break;
          }
          case 330: {
            if (gifts_ == null) {
              Gifts = new global::ZalmeNo.Internal.Proto.Cylarel.PGifts();
            }
            input.ReadMessage(Gifts);
            break;
          }
          // Decoded tag 400 = 50<<3|0; the value is read as a signed 64-bit varint, the reverse of
          // WriteInt64.
          case 400: {
            Referrer = input.ReadInt64();
            break;
          }
          case 408: {
            TechnicalWorks = input.ReadBool();
            break;
          }
          // Decoded tag 800 = 100<<3|0. Any nonzero varint payload reads as true.
          case 800: {
            SkipFormats = input.ReadBool();
            break;
          }
        }
      }
    }
    #endregion

  }

}

#endregion Designer generated code

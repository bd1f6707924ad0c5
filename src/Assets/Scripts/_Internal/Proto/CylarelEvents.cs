/*
 * Holds a protocol buffers message for a device service configuration: an activity flag, lists of
 * bet values, message strings and key strings, several scalar settings, and three optional nested
 * messages. Values arrive through the property setters or through InternalMergeFrom, which reads
 * tags from a parse context, routes each to its field, and keeps unrecognized ones in
 * _unknownFields. CalculateSize and InternalWriteTo walk the fields in the same order and apply
 * the same skip-if-default tests, so the byte count from one matches what the other emits. Equals,
 * GetHashCode, the copy constructor and MergeFrom each cover every field plus the unknown-field
 * set, so any new field has to be added to all of them.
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
  /// Implements IMessage for the general API and IBufferMessage for span-based encoding; the public
  /// WriteTo and MergeFrom(CodedInputStream) hand off to the explicit InternalWriteTo and
  /// InternalMergeFrom below.
  /// </summary>
  public sealed class PConfigurationDeviceService : pb::IMessage<PConfigurationDeviceService>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory lambda gives each parse a new empty instance to fill, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<PConfigurationDeviceService> _parser = new pb::MessageParser<PConfigurationDeviceService>(() => new PConfigurationDeviceService());
    /// <summary>
    /// Stores fields read from the wire whose tags this class does not recognize. It stays null
    /// until one arrives, and it is then written back out, sized, compared, hashed and merged, so
    /// such data survives a read and write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PConfigurationDeviceService> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position, 22, in the file-level descriptor's
      // message list. Reflection-based code such as the JSON formatter used by ToString depends on
      // this index pointing at this message.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PConfigurationDeviceService() {
    }

    /// <summary>
    /// Makes a deep copy. Scalars and immutable strings are assigned directly. Repeated fields are
    /// cloned so the copy owns separate lists. Nested messages are cloned only when present, and
    /// null stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PConfigurationDeviceService(PConfigurationDeviceService other) : this() {
      isActive_ = other.isActive_;
      bets_ = other.bets_.Clone();
      maxWin_ = other.maxWin_;
      rtp_ = other.rtp_;
      generator_ = other.generator_;
      skin_ = other.skin_;
      logo_ = other.logo_;
      messages_ = other.messages_.Clone();
      jpKeys_ = other.jpKeys_.Clone();
      // Tests the private field for null but assigns through the property, which for these message
      // fields just stores the value.
      CustomSkin = other.customSkin_ != null ? other.CustomSkin.Clone() : null;
      bannerUrl_ = other.bannerUrl_;
      Formats = other.formats_ != null ? other.Formats.Clone() : null;
      PrizePools = other.prizePools_ != null ? other.PrizePools.Clone() : null;
      individualGenerator_ = other.individualGenerator_;
      remoteKeys_ = other.remoteKeys_.Clone();
      defaultBet_ = other.defaultBet_;
      luckyBet_ = other.luckyBet_;
      // Copies the source's unknown fields, so later merges into the copy do not reach the
      // source's set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PConfigurationDeviceService Clone() {
      // Goes through the copy constructor, so changing the clone's lists or nested messages leaves
      // this instance unchanged.
      return new PConfigurationDeviceService(this);
    }

    /// <summary>Field number for the "is_active" field.</summary>
    public const int IsActiveFieldNumber = 1;
    /// <summary>
    /// False is the default, and a false value is never written to the wire, hashed or merged.
    /// </summary>
    private bool isActive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsActive {
      get { return isActive_; }
      set {
        isActive_ = value;
      }
    }

    /// <summary>Field number for the "bets" field.</summary>
    public const int BetsFieldNumber = 2;
    /// <summary>
    /// The codec tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2 = 18). Because of that, the
    /// bets list is written packed: one length-delimited block that holds all values as varints.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_bets_codec
        = pb::FieldCodec.ForUInt32(18);
    /// <summary>
    /// The field is readonly and never null. Callers change its contents through Bets but cannot
    /// replace the list, which is why the copy constructor clones it instead of assigning it.
    /// </summary>
    private readonly pbc::RepeatedField<uint> bets_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<uint> Bets {
      get { return bets_; }
    }

    /// <summary>Field number for the "max_win" field.</summary>
    public const int MaxWinFieldNumber = 3;
    private ulong maxWin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong MaxWin {
      get { return maxWin_; }
      set {
        maxWin_ = value;
      }
    }

    /// <summary>Field number for the "rtp" field.</summary>
    public const int RtpFieldNumber = 4;
    /// <summary>
    /// Starts at the enum's Default member, which is the value that writing, sizing, hashing and
    /// merging treat as unset.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP rtp_ = global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP.Default;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP Rtp {
      get { return rtp_; }
      set {
        rtp_ = value;
      }
    }

    /// <summary>Field number for the "generator" field.</summary>
    public const int GeneratorFieldNumber = 5;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks elsewhere never dereference
    /// null. The setter keeps that rule by rejecting null through CheckNotNull.
    /// </summary>
    private string generator_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Generator {
      get { return generator_; }
      set {
        generator_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "skin" field.</summary>
    public const int SkinFieldNumber = 6;
    private int skin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Skin {
      get { return skin_; }
      set {
        skin_ = value;
      }
    }

    /// <summary>Field number for the "logo" field.</summary>
    public const int LogoFieldNumber = 7;
    private int logo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Logo {
      get { return logo_; }
      set {
        logo_ = value;
      }
    }

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 with wire type 2 (8 &lt;&lt; 3 | 2). Strings cannot be packed, so each
    /// element is written with its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_messages_codec
        = pb::FieldCodec.ForString(66);
    private readonly pbc::RepeatedField<string> messages_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> Messages {
      get { return messages_; }
    }

    /// <summary>Field number for the "jpKeys" field.</summary>
    public const int JpKeysFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9 with wire type 2 (9 &lt;&lt; 3 | 2), and as with messages each string gets
    /// its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_jpKeys_codec
        = pb::FieldCodec.ForString(74);
    private readonly pbc::RepeatedField<string> jpKeys_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> JpKeys {
      get { return jpKeys_; }
    }

    /// <summary>Field number for the "custom_skin" field.</summary>
    public const int CustomSkinFieldNumber = 10;
    /// <summary>
    /// Null means the field is absent. Unlike the scalars, a nested message that is present but
    /// empty is still written, because the write test checks for null rather than for content.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PCustomSkin customSkin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PCustomSkin CustomSkin {
      get { return customSkin_; }
      set {
        customSkin_ = value;
      }
    }

    /// <summary>Field number for the "banner_url" field.</summary>
    public const int BannerUrlFieldNumber = 11;
    /// <summary>
    /// Starts as an empty string, and the setter rejects null, so BannerUrl.Length is always safe
    /// to read.
    /// </summary>
    private string bannerUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string BannerUrl {
      get { return bannerUrl_; }
      set {
        bannerUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "formats" field.</summary>
    public const int FormatsFieldNumber = 12;
    private global::ZalmeNo.Internal.Proto.Cylarel.PEventFormats formats_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PEventFormats Formats {
      get { return formats_; }
      set {
        formats_ = value;
      }
    }

    /// <summary>Field number for the "prize_pools" field.</summary>
    public const int PrizePoolsFieldNumber = 14;
    /// <summary>
    /// Null means absent. MergeFrom and parsing create an empty instance here before merging data
    /// into it.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfiguration prizePools_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfiguration PrizePools {
      get { return prizePools_; }
      set {
        prizePools_ = value;
      }
    }

    /// <summary>Field number for the "individual_generator" field.</summary>
    public const int IndividualGeneratorFieldNumber = 15;
    private bool individualGenerator_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IndividualGenerator {
      get { return individualGenerator_; }
      set {
        individualGenerator_ = value;
      }
    }

    /// <summary>Field number for the "remote_keys" field.</summary>
    public const int RemoteKeysFieldNumber = 16;
    /// <summary>
    /// Tag 130 is field 16 with wire type 2 (16 &lt;&lt; 3 | 2 = 130). Being above 127, it takes
    /// two bytes as a varint, and the codec handles that.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_remoteKeys_codec
        = pb::FieldCodec.ForString(130);
    private readonly pbc::RepeatedField<string> remoteKeys_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> RemoteKeys {
      get { return remoteKeys_; }
    }

    /// <summary>Field number for the "default_bet" field.</summary>
    public const int DefaultBetFieldNumber = 17;
    /// <summary>
    /// Zero is the default and is neither written nor merged, so a sender cannot explicitly
    /// transmit a default bet of 0.
    /// </summary>
    private uint defaultBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint DefaultBet {
      get { return defaultBet_; }
      set {
        defaultBet_ = value;
      }
    }

    /// <summary>Field number for the "lucky_bet" field.</summary>
    public const int LuckyBetFieldNumber = 18;
    private uint luckyBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint LuckyBet {
      get { return luckyBet_; }
      set {
        luckyBet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, so comparing with a different type returns
      // false through the typed overload.
      return Equals(other as PConfigurationDeviceService);
    }
    /// <summary>
    /// Checks references first, then each field in declaration order. Repeated fields are compared
    /// by contents through RepeatedField.Equals. Nested messages go through object.Equals, which
    /// treats two nulls as equal and a null and a non-null as different.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PConfigurationDeviceService other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsActive != other.IsActive) return false;
      if(!bets_.Equals(other.bets_)) return false;
      if (MaxWin != other.MaxWin) return false;
      if (Rtp != other.Rtp) return false;
      if (Generator != other.Generator) return false;
      if (Skin != other.Skin) return false;
      if (Logo != other.Logo) return false;
      if(!messages_.Equals(other.messages_)) return false;
      if(!jpKeys_.Equals(other.jpKeys_)) return false;
      if (!object.Equals(CustomSkin, other.CustomSkin)) return false;
      if (BannerUrl != other.BannerUrl) return false;
      if (!object.Equals(Formats, other.Formats)) return false;
      if (!object.Equals(PrizePools, other.PrizePools)) return false;
      if (IndividualGenerator != other.IndividualGenerator) return false;
      if(!remoteKeys_.Equals(other.remoteKeys_)) return false;
      if (DefaultBet != other.DefaultBet) return false;
      if (LuckyBet != other.LuckyBet) return false;
      // The static Equals treats two null unknown-field sets as equal, so instances that never saw
      // unknown data compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each part. Scalars and nested messages are mixed in only when
      // non-default, which keeps the hash consistent with Equals, since equal instances have the
      // same fields set.
      int hash = 1;
      if (IsActive != false) hash ^= IsActive.GetHashCode();
      // Repeated lists are XORed in even when empty, because their hash depends only on their
      // contents.
      hash ^= bets_.GetHashCode();
      if (MaxWin != 0UL) hash ^= MaxWin.GetHashCode();
      if (Rtp != global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP.Default) hash ^= Rtp.GetHashCode();
      if (Generator.Length != 0) hash ^= Generator.GetHashCode();
      if (Skin != 0) hash ^= Skin.GetHashCode();
      if (Logo != 0) hash ^= Logo.GetHashCode();
      hash ^= messages_.GetHashCode();
      hash ^= jpKeys_.GetHashCode();
      if (customSkin_ != null) hash ^= CustomSkin.GetHashCode();
      if (BannerUrl.Length != 0) hash ^= BannerUrl.GetHashCode();
      if (formats_ != null) hash ^= Formats.GetHashCode();
      if (prizePools_ != null) hash ^= PrizePools.GetHashCode();
      if (IndividualGenerator != false) hash ^= IndividualGenerator.GetHashCode();
      hash ^= remoteKeys_.GetHashCode();
      if (DefaultBet != 0) hash ^= DefaultBet.GetHashCode();
      if (LuckyBet != 0) hash ^= LuckyBet.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for diagnostics; this relies on the descriptor looked up
      // above.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage writes through InternalWriteTo into the stream's buffer.
      output.WriteRawMessage(this);
    }
    /// <summary>
    /// Writes fields in ascending field-number order and skips each one at its default value. Each
    /// tag is field number &lt;&lt; 3 | wire type, written as a varint ahead of the value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (IsActive != false) {
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
        output.WriteRawTag(8);
        output.WriteBool(IsActive);
      }
      // Writes nothing for an empty list; otherwise it writes the packed tag 18, the byte length,
      // then the values.
      bets_.WriteTo(ref output, _repeated_bets_codec);
      if (MaxWin != 0UL) {
        // Tag 24 is field 3, varint (3 << 3 | 0).
        output.WriteRawTag(24);
        output.WriteUInt64(MaxWin);
      }
      if (Rtp != global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP.Default) {
        output.WriteRawTag(32);
        // The enum is written as its int value in varint form, so numbers outside the named
        // members round-trip unchanged.
        output.WriteEnum((int) Rtp);
      }
      if (Generator.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Generator);
      }
      if (Skin != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Skin);
      }
      if (Logo != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Logo);
      }
      messages_.WriteTo(ref output, _repeated_messages_codec);
      jpKeys_.WriteTo(ref output, _repeated_jpKeys_codec);
      if (customSkin_ != null) {
        // Tag 82 is field 10, length-delimited (10 << 3 | 2). WriteMessage prefixes the nested
        // bytes with their length.
        output.WriteRawTag(82);
        output.WriteMessage(CustomSkin);
      }
      if (BannerUrl.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(BannerUrl);
      }
      if (formats_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(Formats);
      }
      if (prizePools_ != null) {
        // Tag 114 is field 14, length-delimited (14 << 3 | 2).
        output.WriteRawTag(114);
        output.WriteMessage(PrizePools);
      }
      if (IndividualGenerator != false) {
        // Tag 120 is field 15, varint (15 << 3 | 0), the largest tag that still fits in one byte.
        output.WriteRawTag(120);
        output.WriteBool(IndividualGenerator);
      }
      remoteKeys_.WriteTo(ref output, _repeated_remoteKeys_codec);
      if (DefaultBet != 0) {
        // Field 17 as a varint gives tag 17 << 3 = 136, which needs two varint bytes. The low
        // seven bits, 8, with the continuation bit set make 136, followed by 136 >> 7 = 1.
        output.WriteRawTag(136, 1);
        output.WriteUInt32(DefaultBet);
      }
      if (LuckyBet != 0) {
        // Field 18 gives tag 144. The low seven bits, 16, plus the continuation bit make 144,
        // followed by 144 >> 7 = 1.
        output.WriteRawTag(144, 1);
        output.WriteUInt32(LuckyBet);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all known fields, in the form they were read.
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Mirrors InternalWriteTo field by field. Each "1 +" counts a one-byte tag, and the "2 +" for
    /// fields 17 and 18 counts their two-byte tags. Any change to the write logic must be matched
    /// here, or the length prefix of an enclosing message will be wrong.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (IsActive != false) {
        // One tag byte plus one byte for the bool value.
        size += 1 + 1;
      }
      size += bets_.CalculateSize(_repeated_bets_codec);
      if (MaxWin != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(MaxWin);
      }
      if (Rtp != global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP.Default) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Rtp);
      }
      if (Generator.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Generator);
      }
      if (Skin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Skin);
      }
      if (Logo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Logo);
      }
      size += messages_.CalculateSize(_repeated_messages_codec);
      size += jpKeys_.CalculateSize(_repeated_jpKeys_codec);
      if (customSkin_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomSkin);
      }
      if (BannerUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BannerUrl);
      }
      if (formats_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Formats);
      }
      if (prizePools_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PrizePools);
      }
      if (IndividualGenerator != false) {
        size += 1 + 1;
      }
      size += remoteKeys_.CalculateSize(_repeated_remoteKeys_codec);
      if (DefaultBet != 0) {
        // Two tag bytes (136, 1) plus the varint size of the value; for example, 500 takes 2
        // bytes, for 4 in all.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DefaultBet);
      }
      if (LuckyBet != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LuckyBet);
      }
      if (_unknownFields != null) {
        // Adds the unknown fields' exact encoded size, since they are written back out as they
        // were read.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges by protobuf rules. A null argument does nothing. Non-default scalars overwrite,
    /// repeated lists append, and nested messages merge recursively. For example, if this instance
    /// has Bets [1, 2] and Skin 5 and the other has Bets [3] and Skin 0, the result is Bets [1, 2,
    /// 3] with Skin still 5. A merge therefore cannot reset a value back to its default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PConfigurationDeviceService other) {
      if (other == null) {
        return;
      }
      if (other.IsActive != false) {
        IsActive = other.IsActive;
      }
      // Appends the other's entries after the existing ones instead of replacing them.
      bets_.Add(other.bets_);
      if (other.MaxWin != 0UL) {
        MaxWin = other.MaxWin;
      }
      if (other.Rtp != global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP.Default) {
        Rtp = other.Rtp;
      }
      if (other.Generator.Length != 0) {
        Generator = other.Generator;
      }
      if (other.Skin != 0) {
        Skin = other.Skin;
      }
      if (other.Logo != 0) {
        Logo = other.Logo;
      }
      messages_.Add(other.messages_);
      jpKeys_.Add(other.jpKeys_);
      if (other.customSkin_ != null) {
        // Creates an empty target first, so the other's nested instance is merged into it and
        // never shared with this one.
        if (customSkin_ == null) {
          CustomSkin = new global::ZalmeNo.Internal.Proto.Cylarel.PCustomSkin();
        }
        CustomSkin.MergeFrom(other.CustomSkin);
      }
      if (other.BannerUrl.Length != 0) {
        BannerUrl = other.BannerUrl;
      }
      if (other.formats_ != null) {
        if (formats_ == null) {
          Formats = new global::ZalmeNo.Internal.Proto.Cylarel.PEventFormats();
        }
        Formats.MergeFrom(other.Formats);
      }
      if (other.prizePools_ != null) {
        if (prizePools_ == null) {
          PrizePools = new global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfiguration();
        }
        PrizePools.MergeFrom(other.PrizePools);
      }
      if (other.IndividualGenerator != false) {
        IndividualGenerator = other.IndividualGenerator;
      }
      remoteKeys_.Add(other.remoteKeys_);
      if (other.DefaultBet != 0) {
        DefaultBet = other.DefaultBet;
      }
      if (other.LuckyBet != 0) {
        LuckyBet = other.LuckyBet;
      }
      // Combines both unknown-field sets; the result may stay null when both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage parses through InternalMergeFrom. Fields already set are kept unless the
      // input overwrites them, so reading into a used instance merges rather than replaces.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      // ReadTag returns 0 at the end of the input or of the current nested message's length limit,
      // which ends the loop. Fields may arrive in any order and may repeat, and for scalars the
      // last value wins.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
            default:
              // Keeps any unrecognized tag with its value, so newer fields are carried through
              // instead of dropped.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 8: {
              IsActive = input.ReadBool();
              break;
            }
            // Accepts both the packed form (18) and the one-value-per-tag form (2 << 3 | 0 = 16),
            // because AddEntriesFrom reads either, so senders using either style parse the same
            // way.
            case 18:
            case 16: {
              bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
              break;
            }
            case 24: {
              MaxWin = input.ReadUInt64();
              break;
            }
            case 32: {
              // Assigns the backing field through a plain cast, so enum numbers with no named
              // member are kept as they are.
              rtp_ = (global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP) input.ReadEnum();
              break;
            }
            case 42: {
              Generator = input.ReadString();
              break;
            }
            case 48: {
              Skin = input.ReadInt32();
              break;
            }
            case 56: {
              Logo = input.ReadInt32();
              break;
            }
            case 66: {
              messages_.AddEntriesFrom(ref input, _repeated_messages_codec);
              break;
            }
            case 74: {
              jpKeys_.AddEntriesFrom(ref input, _repeated_jpKeys_codec);
              break;
            }
            case 82: {
              // A repeated occurrence of field 10 merges into the existing instance instead of
              // replacing it.
              if (customSkin_ == null) {
                CustomSkin = new global::ZalmeNo.Internal.Proto.Cylarel.PCustomSkin();
              }
              input.ReadMessage(CustomSkin);
              break;
            }
            case 90: {
              BannerUrl = input.ReadString();
              break;
            }
            case 98: {
              if (formats_ == null) {
                Formats = new global::ZalmeNo.Internal.Proto.Cylarel.PEventFormats();
              }
              input.ReadMessage(Formats);
              break;
            }
            case 114: {
              if (prizePools_ == null) {
                PrizePools = new global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfiguration();
              }
              input.ReadMessage(PrizePools);
              break;
            }
            case 120: {
              IndividualGenerator = input.ReadBool();
              break;
            }
            // ReadTag returns the decoded varint, so the two bytes written for field 16 arrive
            // here as the single value 130.
            case 130: {
              remoteKeys_.AddEntriesFrom(ref input, _repeated_remoteKeys_codec);
              break;
            }
            // The bytes 136, 1 decode to 8 + 1 × 128 = 136, which matches this case.
            case 136: {
              DefaultBet = input.ReadUInt32();
              break;
            }
            // The bytes 144, 1 decode to 16 + 1 × 128 = 144, the varint tag for field 18.
            case 144: {
              LuckyBet = input.ReadUInt32();
              break;
            }
        }
      }
    }

  }
  #endregion Messages

}

#endregion Designer generated code

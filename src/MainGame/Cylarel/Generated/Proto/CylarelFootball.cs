/*
 * Defines two protocol buffer message types, PFootballInfo and PFootballPing, and converts them
 * between in-memory fields and the protobuf binary wire format. Writing runs WriteTo →
 * WriteRawMessage → InternalWriteTo, which emits each non-default field in field-number order and
 * then any retained unknown fields; CalculateSize must predict exactly those bytes. Reading runs
 * Parser or MergeFrom(CodedInputStream) → ReadRawMessage → InternalMergeFrom, which dispatches on
 * each tag until ReadTag returns 0. Scalar fields left at zero, false or empty are never written,
 * hashed or merged, while repeated fields are appended on both merge and parse. Each message's
 * schema descriptor is found by its position in CylarelFootballReflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace ZalmeNo.Internal.Proto.Cylarel {
  /// <summary>
  /// Message with sixteen fields: three repeated ones (bets, message, flags) and thirteen singular
  /// scalars or strings. Field numbers 5, 7, 12 and 13 are not declared, so tags carrying those
  /// numbers fall to the default parse case and survive only as unknown fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PFootballInfo : pb::IMessage<PFootballInfo>
      , pb::IBufferMessage {
    /// <summary>
    /// One shared parser whose factory returns a fresh empty instance for each parse, so parsed
    /// messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<PFootballInfo> _parser = new pb::MessageParser<PFootballInfo>(() => new PFootballInfo());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in. GetHashCode, InternalWriteTo
    /// and CalculateSize all check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PFootballInfo> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 is this message's position in the schema's list of message types, not a field
      // number; it must change if messages are reordered in the schema.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelFootballReflection.Descriptor.MessageTypes[11]; }
    }

    /// <summary>
    /// Explicit interface implementation so code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFootballInfo() {
    }

    /// <summary>
    /// Deep copy: the three repeated fields get new RepeatedField instances, so adding to or
    /// clearing a clone's list leaves the source untouched. Strings and scalars are assigned
    /// directly because strings are immutable and the rest are value types.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFootballInfo(PFootballInfo other) : this() {
      bets_ = other.bets_.Clone();
      version_ = other.version_;
      online_ = other.online_;
      valueFormat_ = other.valueFormat_;
      message_ = other.message_.Clone();
      stateName_ = other.stateName_;
      logoUrl_ = other.logoUrl_;
      language_ = other.language_;
      disableLogo_ = other.disableLogo_;
      bannerUrl_ = other.bannerUrl_;
      referrer_ = other.referrer_;
      showDisclaimer_ = other.showDisclaimer_;
      flags_ = other.flags_.Clone();
      isLightBlockHomePlay_ = other.isLightBlockHomePlay_;
      isHardBlockHomePlay_ = other.isHardBlockHomePlay_;
      defaultBet_ = other.defaultBet_;
      // A null unknown-field set stays null in the copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFootballInfo Clone() {
      // Delegates to the copy constructor, so both produce the same kind of copy.
      return new PFootballInfo(this);
    }

    /// <summary>Field number for the "bets" field.</summary>
    public const int BetsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 shifted left three bits with wire type 2, so bets are written packed, as
    /// one length-delimited run of varints rather than one tag per value.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_bets_codec
        = pb::FieldCodec.ForUInt32(10);
    /// <summary>
    /// Read-only and exposed through a getter-only property: callers change the contents with Add,
    /// Remove or Clear but can never swap the list or set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<uint> bets_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<uint> Bets {
      get { return bets_; }
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 2;
    private ulong version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "online" field.</summary>
    public const int OnlineFieldNumber = 3;
    private uint online_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Online {
      get { return online_; }
      set {
        online_ = value;
      }
    }

    /// <summary>Field number for the "valueFormat" field.</summary>
    public const int ValueFormatFieldNumber = 4;
    /// <summary>
    /// Strings start as "" rather than null, so the .Length checks in hashing, sizing and writing
    /// are always safe.
    /// </summary>
    private string valueFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ValueFormat {
      get { return valueFormat_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, keeping the never-null invariant that
        // the rest of the class relies on; assign "" to clear the field instead.
        valueFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "message" field.</summary>
    public const int MessageFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with wire type 2; strings cannot be packed, so each entry is written as
    /// its own tag plus length-prefixed UTF-8 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_message_codec
        = pb::FieldCodec.ForString(50);
    private readonly pbc::RepeatedField<string> message_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> Message {
      get { return message_; }
    }

    /// <summary>Field number for the "stateName" field.</summary>
    public const int StateNameFieldNumber = 8;
    private string stateName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string StateName {
      get { return stateName_; }
      set {
        stateName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "logoUrl" field.</summary>
    public const int LogoUrlFieldNumber = 9;
    private string logoUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string LogoUrl {
      get { return logoUrl_; }
      set {
        logoUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "language" field.</summary>
    public const int LanguageFieldNumber = 10;
    private string language_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Language {
      get { return language_; }
      set {
        language_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "disableLogo" field.</summary>
    public const int DisableLogoFieldNumber = 11;
    private bool disableLogo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool DisableLogo {
      get { return disableLogo_; }
      set {
        disableLogo_ = value;
      }
    }

    /// <summary>Field number for the "bannerUrl" field.</summary>
    public const int BannerUrlFieldNumber = 14;
    private string bannerUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string BannerUrl {
      get { return bannerUrl_; }
      set {
        bannerUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "referrer" field.</summary>
    public const int ReferrerFieldNumber = 15;
    private ulong referrer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Referrer {
      get { return referrer_; }
      set {
        referrer_ = value;
      }
    }

    /// <summary>Field number for the "showDisclaimer" field.</summary>
    public const int ShowDisclaimerFieldNumber = 16;
    private bool showDisclaimer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool ShowDisclaimer {
      get { return showDisclaimer_; }
      set {
        showDisclaimer_ = value;
      }
    }

    /// <summary>Field number for the "flags" field.</summary>
    public const int FlagsFieldNumber = 17;
    /// <summary>
    /// Tag 138 is field 17 with wire type 2. Because the tag value is at least 128, its varint
    /// takes two bytes. Each PClientFlag is written as a nested length-delimited message read by
    /// PClientFlag.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Cylarel.PClientFlag> _repeated_flags_codec
        = pb::FieldCodec.ForMessage(138, global::ZalmeNo.Internal.Proto.Cylarel.PClientFlag.Parser);
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PClientFlag> flags_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PClientFlag>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PClientFlag> Flags {
      get { return flags_; }
    }

    /// <summary>Field number for the "isLightBlockHomePlay" field.</summary>
    public const int IsLightBlockHomePlayFieldNumber = 18;
    private bool isLightBlockHomePlay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsLightBlockHomePlay {
      get { return isLightBlockHomePlay_; }
      set {
        isLightBlockHomePlay_ = value;
      }
    }

    /// <summary>Field number for the "isHardBlockHomePlay" field.</summary>
    public const int IsHardBlockHomePlayFieldNumber = 19;
    private bool isHardBlockHomePlay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsHardBlockHomePlay {
      get { return isHardBlockHomePlay_; }
      set {
        isHardBlockHomePlay_ = value;
      }
    }

    /// <summary>Field number for the "defaultBet" field.</summary>
    public const int DefaultBetFieldNumber = 20;
    private uint defaultBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint DefaultBet {
      get { return defaultBet_; }
      set {
        defaultBet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any object that is not a PFootballInfo, and the typed overload
      // then returns false.
      return Equals(other as PFootballInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PFootballInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Repeated fields compare by count and then element by element in order, so the same values
      // in a different order are not equal.
      if(!bets_.Equals(other.bets_)) return false;
      if (Version != other.Version) return false;
      if (Online != other.Online) return false;
      if (ValueFormat != other.ValueFormat) return false;
      if(!message_.Equals(other.message_)) return false;
      if (StateName != other.StateName) return false;
      if (LogoUrl != other.LogoUrl) return false;
      if (Language != other.Language) return false;
      if (DisableLogo != other.DisableLogo) return false;
      if (BannerUrl != other.BannerUrl) return false;
      if (Referrer != other.Referrer) return false;
      if (ShowDisclaimer != other.ShowDisclaimer) return false;
      if(!flags_.Equals(other.flags_)) return false;
      if (IsLightBlockHomePlay != other.IsLightBlockHomePlay) return false;
      if (IsHardBlockHomePlay != other.IsHardBlockHomePlay) return false;
      if (DefaultBet != other.DefaultBet) return false;
      // Unknown fields take part in equality, so two messages that differ only in unrecognised
      // data are unequal. The static object.Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each repeated field and each non-default scalar. Equal
      // messages therefore always hash alike, while unequal ones may still collide.
      int hash = 1;
      hash ^= bets_.GetHashCode();
      if (Version != 0UL) hash ^= Version.GetHashCode();
      if (Online != 0) hash ^= Online.GetHashCode();
      if (ValueFormat.Length != 0) hash ^= ValueFormat.GetHashCode();
      hash ^= message_.GetHashCode();
      if (StateName.Length != 0) hash ^= StateName.GetHashCode();
      if (LogoUrl.Length != 0) hash ^= LogoUrl.GetHashCode();
      if (Language.Length != 0) hash ^= Language.GetHashCode();
      if (DisableLogo != false) hash ^= DisableLogo.GetHashCode();
      if (BannerUrl.Length != 0) hash ^= BannerUrl.GetHashCode();
      if (Referrer != 0UL) hash ^= Referrer.GetHashCode();
      if (ShowDisclaimer != false) hash ^= ShowDisclaimer.GetHashCode();
      hash ^= flags_.GetHashCode();
      if (IsLightBlockHomePlay != false) hash ^= IsLightBlockHomePlay.GetHashCode();
      if (IsHardBlockHomePlay != false) hash ^= IsHardBlockHomePlay.GetHashCode();
      if (DefaultBet != 0) hash ^= DefaultBet.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Returns the message as diagnostic JSON text, meant for logs and debugging rather than as
      // an interchange format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, so that method alone defines the
      // byte layout.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Field 1 is written first; an empty list writes nothing at all, not even a tag.
      bets_.WriteTo(ref output, _repeated_bets_codec);
      if (Version != 0UL) {
        // Tag 16 is field 2 with wire type 0 (varint). For example, Version = 300 is written as
        // the bytes 16, 172, 2.
        output.WriteRawTag(16);
        output.WriteUInt64(Version);
      }
      if (Online != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Online);
      }
      if (ValueFormat.Length != 0) {
        // Tag 34 is field 4 with wire type 2; the string is written as a length varint followed by
        // UTF-8 bytes.
        output.WriteRawTag(34);
        output.WriteString(ValueFormat);
      }
      // Field 6 is written between fields 4 and 8 to keep field-number order; an empty list emits
      // nothing.
      message_.WriteTo(ref output, _repeated_message_codec);
      if (StateName.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(StateName);
      }
      if (LogoUrl.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(LogoUrl);
      }
      if (Language.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(Language);
      }
      if (DisableLogo != false) {
        // Tag 88 is field 11 with wire type 0; a true value is written as a single byte 1.
        output.WriteRawTag(88);
        output.WriteBool(DisableLogo);
      }
      if (BannerUrl.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(BannerUrl);
      }
      if (Referrer != 0UL) {
        output.WriteRawTag(120);
        output.WriteUInt64(Referrer);
      }
      if (ShowDisclaimer != false) {
        // Field 16 shifted left three bits is 128, which needs two varint bytes, 128 and 1; this
        // is why every field numbered 16 or higher uses a two-byte tag.
        output.WriteRawTag(128, 1);
        output.WriteBool(ShowDisclaimer);
      }
      // Field 17 goes here, after field 16 and before 18, keeping field-number order.
      flags_.WriteTo(ref output, _repeated_flags_codec);
      if (IsLightBlockHomePlay != false) {
        output.WriteRawTag(144, 1);
        output.WriteBool(IsLightBlockHomePlay);
      }
      if (IsHardBlockHomePlay != false) {
        output.WriteRawTag(152, 1);
        output.WriteBool(IsHardBlockHomePlay);
      }
      if (DefaultBet != 0) {
        output.WriteRawTag(160, 1);
        // For example, DefaultBet = 5 is written as the bytes 160, 1, 5.
        output.WriteUInt32(DefaultBet);
      }
      if (_unknownFields != null) {
        // Unknown fields always come last and are re-emitted as they were read, so a round trip
        // keeps data this class does not recognise.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo byte for byte, because callers use it to size buffers and
      // length prefixes; any change to one method needs the same change in the other.
      int size = 0;
      size += bets_.CalculateSize(_repeated_bets_codec);
      if (Version != 0UL) {
        // The 1 counts the single-byte tag. For Version = 300, ComputeUInt64Size returns 2, giving
        // 3 bytes in total, matching 16, 172, 2 above.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Version);
      }
      if (Online != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Online);
      }
      if (ValueFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ValueFormat);
      }
      size += message_.CalculateSize(_repeated_message_codec);
      if (StateName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StateName);
      }
      if (LogoUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LogoUrl);
      }
      if (Language.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
      }
      if (DisableLogo != false) {
        // One tag byte plus one value byte; a bool varint is always exactly one byte.
        size += 1 + 1;
      }
      if (BannerUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BannerUrl);
      }
      if (Referrer != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Referrer);
      }
      if (ShowDisclaimer != false) {
        // Two tag bytes (128, 1) plus the one-byte bool value.
        size += 2 + 1;
      }
      size += flags_.CalculateSize(_repeated_flags_codec);
      if (IsLightBlockHomePlay != false) {
        size += 2 + 1;
      }
      if (IsHardBlockHomePlay != false) {
        size += 2 + 1;
      }
      if (DefaultBet != 0) {
        // For DefaultBet = 5 this adds 2 + 1 = 3; for DefaultBet = 200 the value needs two varint
        // bytes, giving 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DefaultBet);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PFootballInfo other) {
      // Merging from null leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Repeated fields are appended, not replaced: merging a message with bets [1, 2] into one
      // with [3] yields [3, 1, 2].
      bets_.Add(other.bets_);
      // Only non-default values overwrite, so a merge can never reset a field back to 0, "" or
      // false; to clear a field, set the property directly.
      if (other.Version != 0UL) {
        Version = other.Version;
      }
      if (other.Online != 0) {
        Online = other.Online;
      }
      if (other.ValueFormat.Length != 0) {
        ValueFormat = other.ValueFormat;
      }
      message_.Add(other.message_);
      if (other.StateName.Length != 0) {
        StateName = other.StateName;
      }
      if (other.LogoUrl.Length != 0) {
        LogoUrl = other.LogoUrl;
      }
      if (other.Language.Length != 0) {
        Language = other.Language;
      }
      if (other.DisableLogo != false) {
        DisableLogo = other.DisableLogo;
      }
      if (other.BannerUrl.Length != 0) {
        BannerUrl = other.BannerUrl;
      }
      if (other.Referrer != 0UL) {
        Referrer = other.Referrer;
      }
      if (other.ShowDisclaimer != false) {
        ShowDisclaimer = other.ShowDisclaimer;
      }
      // Flags are appended in the other message's order after the existing entries.
      flags_.Add(other.flags_);
      if (other.IsLightBlockHomePlay != false) {
        IsLightBlockHomePlay = other.IsLightBlockHomePlay;
      }
      if (other.IsHardBlockHomePlay != false) {
        IsHardBlockHomePlay = other.IsHardBlockHomePlay;
      }
      if (other.DefaultBet != 0) {
        DefaultBet = other.DefaultBet;
      }
      // Combines both unknown-field sets into one; the result stays null when both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls back into InternalMergeFrom below, merging into this instance rather
      // than replacing it.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current message's length limit, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unmatched tag is kept, including the undeclared field numbers 5, 7, 12 and 13
            // and known field numbers that arrive with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Accepts bets both packed (tag 10) and one value per tag (tag 8); AddEntriesFrom
          // handles both forms and appends the values.
          case 10:
          case 8: {
            bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
            break;
          }
          case 16: {
            // If a scalar field occurs more than once in the input, each later read overwrites the
            // earlier one, so the last value wins.
            Version = input.ReadUInt64();
            break;
          }
          case 24: {
            Online = input.ReadUInt32();
            break;
          }
          case 34: {
            // Goes through the property setter, so the not-null check applies during parsing as
            // well.
            ValueFormat = input.ReadString();
            break;
          }
          case 50: {
            // Each occurrence of tag 50 appends one string.
            message_.AddEntriesFrom(ref input, _repeated_message_codec);
            break;
          }
          case 66: {
            StateName = input.ReadString();
            break;
          }
          case 74: {
            LogoUrl = input.ReadString();
            break;
          }
          case 82: {
            Language = input.ReadString();
            break;
          }
          case 88: {
            DisableLogo = input.ReadBool();
            break;
          }
          case 114: {
            BannerUrl = input.ReadString();
            break;
          }
          case 120: {
            Referrer = input.ReadUInt64();
            break;
          }
          // ReadTag returns the decoded varint, so the two wire bytes 128, 1 arrive here as the
          // single value 128.
          case 128: {
            ShowDisclaimer = input.ReadBool();
            break;
          }
          case 138: {
            // Each occurrence of tag 138 parses and appends one PClientFlag.
            flags_.AddEntriesFrom(ref input, _repeated_flags_codec);
            break;
          }
          case 144: {
            IsLightBlockHomePlay = input.ReadBool();
            break;
          }
          case 152: {
            IsHardBlockHomePlay = input.ReadBool();
            break;
          }
          case 160: {
            // Tag 160 is field 20 with wire type 0, read as a 32-bit unsigned varint.
            DefaultBet = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with two unsigned 64-bit fields, time (field 1) and id (field 2). It follows the same
  /// write, size, merge and parse pattern as PFootballInfo and is found at index 12 in the
  /// reflection descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PFootballPing : pb::IMessage<PFootballPing>
      , pb::IBufferMessage {
    /// <summary>
    /// Shared parser that builds a fresh empty instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<PFootballPing> _parser = new pb::MessageParser<PFootballPing>(() => new PFootballPing());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PFootballPing> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelFootballReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFootballPing() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFootballPing(PFootballPing other) : this() {
      // Both fields are value types, so plain assignment gives a fully independent copy.
      time_ = other.time_;
      id_ = other.id_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFootballPing Clone() {
      return new PFootballPing(this);
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 1;
    private ulong time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 2;
    private ulong id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Returns false for null or for any object that is not a PFootballPing.
      return Equals(other as PFootballPing);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PFootballPing other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Time != other.Time) return false;
      if (Id != other.Id) return false;
      // Unknown fields are compared as well, so extra unrecognised data makes two pings unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // XOR of the non-default field hashes. For example, Time = 7 and Id = 7 cancel out (1 ^ 7 ^
      // 7 = 1), the same hash as an empty ping; Equals still tells them apart.
      int hash = 1;
      if (Time != 0UL) hash ^= Time.GetHashCode();
      if (Id != 0UL) hash ^= Id.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Time != 0UL) {
        // Tag 8 is field 1 with wire type 0; a Time of 0 writes no bytes.
        output.WriteRawTag(8);
        output.WriteUInt64(Time);
      }
      if (Id != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(Id);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // With both fields 0 and no unknown fields the size is 0, so an all-default ping serializes
      // to an empty byte sequence.
      int size = 0;
      if (Time != 0UL) {
        // One tag byte plus the varint length, which is 1 to 10 bytes for a 64-bit value.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Time);
      }
      if (Id != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PFootballPing other) {
      if (other == null) {
        return;
      }
      // As in PFootballInfo, a 0 in the source never overwrites a value already set here.
      if (other.Time != 0UL) {
        Time = other.Time;
      }
      if (other.Id != 0UL) {
        Id = other.Id;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept in _unknownFields and written back out after the known
            // fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag 8 here means Time; tags only have meaning within their own message, unlike
          // PFootballInfo, where 8 is an unpacked bets entry.
          case 8: {
            Time = input.ReadUInt64();
            break;
          }
          case 16: {
            Id = input.ReadUInt64();
            break;
          }
        }
      }
    }

  }

}

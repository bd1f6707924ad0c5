/*
 * Defines the wire format for a split-pilot game request message and registers the descriptor it
 * belongs to. The static reflection class rebuilds a FileDescriptor from embedded serialized bytes
 * and links it to two dependency descriptors and to the CLR types for three enums and six
 * messages, so reflection and JSON formatting can find them. PSplitPilotGameRequest holds two byte
 * fields and three optional submessages. It writes and reads them by protobuf tag through its
 * IBufferMessage methods, keeps unrecognized fields so they survive a round trip, and supports
 * deep cloning, value equality and merging.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.Cylarel {

public static class CylarelPilotSplitReflection {

  #region Descriptor
  /// <summary>
  /// Filled in by the static constructor, which the runtime runs before the first access, so
  /// callers see a built descriptor.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static CylarelPilotSplitReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChlTdGVsbGFyX3BpbG90X3NwbGl0LnByb3RvEhdjb20uU3RlbGxhckFwcHMu",
          "U3RlbGxhchoUU3RlbGxhcl9ldmVudHMucHJvdG8aFFN0ZWxsYXJfY29tbW9u",
          "LnByb3RvItoBChZQU3BsaXRQaWxvdEdhbWVSZXF1ZXN0Eg0KBXRva2VuGAEg",
          "ASgMEgsKA3RyeBgCIAEoDBI0CgNiZXQYFSABKAsyJy5jb20uU3RlbGxhckFw",
          "cHMuU3RlbGxhci5QU3BsaXRQaWxvdEJldBI2CgR0YWtlGBcgASgLMiguY29t",
          "LlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFNwbGl0UGlsb3RUYWtlEjYKBGluZm8Y",
          "GCABKAsyKC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QU3BsaXRQaWxvdElu",
          "Zm8ixwIKF1BTcGxpdFBpbG90R2FtZVJlc3BvbnNlEgsKA3RyeBgCIAEoDBI6",
          "CgZzdGF0dXMYAyABKA4yKi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QU3Bs",
          "aXRQaWxvdFN0YXR1cxI4CgVzdGF0ZRgGIAEoCzIpLmNvbS5TdGVsbGFyQXBw",
          "cy5TdGVsbGFyLlBTcGxpdFBpbG90U3RhdGUSDwoHaGlzdG9yeRgJIAMoAxIa",
          "ChJzdGF0dXNfZGVzY3JpcHRpb24YCiABKAkSDAoEbmFtZRgMIAEoCRI2CgR0",
          "YWtlGBcgASgLMiguY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFNwbGl0UGls",
          "b3RUYWtlEjYKBGluZm8YGCABKAsyKC5jb20uU3RlbGxhckFwcHMuU3RlbGxh",
          "ci5QU3BsaXRQaWxvdEluZm8iygIKEFBTcGxpdFBpbG90U3RhdGUSCgoCaWQY",
          "ASABKAQSDAoEdGljaxgDIAEoBBINCgV2YWx1ZRgEIAEoBBIVCg10aWNrX2lu",
          "dGVydmFsGAYgASgEEhAKCHBsYWNlX2lkGAcgASgNEjwKCmdhbWVfc3RhdGUY",
          "CCABKA4yKC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRHYW1lU3Rh",
          "dGUSDAoEbmFtZRgJIAEoCRISCgpzdGFydF90aW1lGAogASgDEhAKCGVuZF90",
          "aW1lGAsgASgDEhQKDGN1cnJlbnRfdGltZRgMIAEoAxIRCgl1bmlxdWVfaWQY",
          "DiABKAQSEwoLbXVsdGlfYWNjZWwYDyABKAISNAoDYmV0GBEgASgLMicuY29t",
          "LlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFNwbGl0UGlsb3RCZXQitAEKDlBTcGxp",
          "dFBpbG90QmV0Eg0KBXBsYWNlGAEgASgNEgsKA2JldBgCIAEoBBIKCgJpZBgD",
          "IAEoBBILCgN3aW4YBCABKAQSCgoCa2YYBSABKAQSPQoGc3RhdHVzGAYgASgO",
          "Mi0uY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFNwbGl0UGlsb3RCZXRTdGF0",
          "dXMSEAoIY3VycmVuY3kYByABKAkSEAoIc3RhdGVfaWQYCCABKAQijQEKD1BT",
          "cGxpdFBpbG90VGFrZRINCgVwbGFjZRgBIAEoDRIMCgR0aWNrGAIgASgEEg0K",
          "BXJvdW5kGAMgASgEEg0KBXZhbHVlGAQgASgEEgoKAmtmGAUgASgEEhAKCHN0",
          "YXRlX2tmGAYgASgEEhEKCWF1dG9fdGFrZRgHIAEoCBIOCgZiZXRfaWQYCCAB",
          "KAQi+wEKD1BTcGxpdFBpbG90SW5mbxIMCgRiZXRzGAEgAygNEg8KB3ZlcnNp",
          "b24YAiABKAQSEwoLdmFsdWVGb3JtYXQYBCABKAkSNgoEc2tpbhgFIAEoDjIo",
          "LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBTcGxpdFBpbG90U2tpbhIPCgdt",
          "ZXNzYWdlGAYgAygJEhIKCnN0YXRlX25hbWUYCCABKAkSEAoIbG9nb191cmwY",
          "CSABKAkSEAoIbGFuZ3VhZ2UYCiABKAkSMwoFZmxhZ3MYCyADKAsyJC5jb20u",
          "U3RlbGxhckFwcHMuU3RlbGxhci5QQ2xpZW50RmxhZyriAgoRUFNwbGl0UGls",
          "b3RTdGF0dXMSJAogUF9TUExJVF9QSUxPVF9TVEFUVVNfVU5TUEVDSUZJRUQQ",
          "ABIbChdQX1NQTElUX1BJTE9UX1NUQVRVU19PSxABEh4KGlBfU1BMSVRfUElM",
          "T1RfU1RBVFVTX0VSUk9SEAISLQopUF9TUExJVF9QSUxPVF9TVEFUVVNfSU5T",
          "VUZGSUNJRU5UX0JBTEFOQ0UQAxIlCiFQX1NQTElUX1BJTE9UX1NUQVRVU19N",
          "T1JFX09ORV9CRVQQBBIkCiBQX1NQTElUX1BJTE9UX1NUQVRVU19XUk9OR19T",
          "VEFURRAFEigKJFBfU1BMSVRfUElMT1RfU1RBVFVTX1dST05HX0JFVF9TVEFU",
          "RRAGEiMKH1BfU1BMSVRfUElMT1RfU1RBVFVTX0FVVEhfRVJST1IQMhIfChpQ",
          "X1NQTElUX1BJTE9UX1NUQVRVU19FVkVOVBDHASq/AgoUUFNwbGl0UGlsb3RC",
          "ZXRTdGF0dXMSKAokUF9TUExJVF9QSUxPVF9CRVRfU1RBVFVTX1VOU1BFQ0lG",
          "SUVEEAASIwofUF9TUExJVF9QSUxPVF9CRVRfU1RBVFVTX0FDQ0VQVBABEiMK",
          "H1BfU1BMSVRfUElMT1RfQkVUX1NUQVRVU19DQU5DRUwQAhIgChxQX1NQTElU",
          "X1BJTE9UX0JFVF9TVEFUVVNfV0lOEAMSIQodUF9TUExJVF9QSUxPVF9CRVRf",
          "U1RBVFVTX0xPU0UQBBIkCiBQX1NQTElUX1BJTE9UX0JFVF9TVEFUVVNfQklM",
          "TElORxAFEiMKH1BfU1BMSVRfUElMT1RfQkVUX1NUQVRVU19SRUpFQ1QQBhIj",
          "Ch5QX1NQTElUX1BJTE9UX0JFVF9TVEFUVVNfRVJST1IQ9AMqUwoPUFNwbGl0",
          "UGlsb3RTa2luEh4KGlBfU1BMSVRfUElMT1RfU0tJTl9ERUZBVUxUEAASIAoc",
          "UF9TUExJVF9QSUxPVF9TS0lOX1NVQk1BUklORRABQkAKF2NvbS5TdGVsbGFy",
          "QXBwcy5TdGVsbGFyUAGqAiJTdGVsbGFyQXBwcy5JbnRlcm5hbC5Qcm90by5T",
          "dGVsbGFyYgZwcm90bzM="));
    // Dependency descriptors are initialized by reading their Descriptor properties. The enum list
    // and the message list are matched to the file's declarations by position, so MessageTypes[0]
    // below is PSplitPilotGameRequest. Each name array gives that message's property names in
    // field order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelCommonReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotStatus), typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBetStatus), typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotSkin), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotGameRequest), global::SolreTec.Internal.Proto.Cylarel.PSplitPilotGameRequest.Parser, new[]{ "Token", "Trx", "Bet", "Take", "Info" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotGameResponse), global::SolreTec.Internal.Proto.Cylarel.PSplitPilotGameResponse.Parser, new[]{ "Trx", "Status", "State", "History", "StatusDescription", "Name", "Take", "Info" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotState), global::SolreTec.Internal.Proto.Cylarel.PSplitPilotState.Parser, new[]{ "Id", "Tick", "Value", "TickInterval", "PlaceId", "GameState", "Name", "StartTime", "EndTime", "CurrentTime", "UniqueId", "MultiAccel", "Bet" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet), global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet.Parser, new[]{ "Place", "Bet", "Id", "Win", "Kf", "Status", "Currency", "StateId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake), global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake.Parser, new[]{ "Place", "Tick", "Round", "Value", "Kf", "StateKf", "AutoTake", "BetId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo), global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo.Parser, new[]{ "Bets", "Version", "ValueFormat", "Skin", "Message", "StateName", "LogoUrl", "Language", "Flags" }, null, null, null, null)
          }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class PSplitPilotGameRequest : pb::IMessage<PSplitPilotGameRequest>, pb::IBufferMessage {
  /// <summary>
  /// A single shared parser; its factory creates an empty message that the merge methods then fill.
  /// </summary>
  private static readonly pb::MessageParser<PSplitPilotGameRequest> _parser = new pb::MessageParser<PSplitPilotGameRequest>(() => new PSplitPilotGameRequest());
  /// <summary>
  /// Holds fields whose tags this class does not recognize; it stays null until one is read or
  /// merged in.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PSplitPilotGameRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 because this is the first message in the descriptor's message list.
    get { return global::SolreTec.Internal.Proto.Cylarel.CylarelPilotSplitReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PSplitPilotGameRequest() {
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PSplitPilotGameRequest(PSplitPilotGameRequest other) : this() {
    // ByteString is immutable, so copying the reference is enough for the two byte fields, while
    // each submessage is cloned so the copy shares no mutable state with the original.
    token_ = other.token_;
    trx_ = other.trx_;
    bet_ = other.bet_ != null ? other.bet_.Clone() : null;
    take_ = other.take_ != null ? other.take_.Clone() : null;
    info_ = other.info_ != null ? other.info_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PSplitPilotGameRequest Clone() {
    // Deep copy through the copy constructor above.
    return new PSplitPilotGameRequest(this);
  }

  /// <summary>Field number for the "token" field.</summary>
  public const int TokenFieldNumber = 1;
  /// <summary>
  /// Defaults to the empty ByteString rather than null, and the setter rejects null, so the Length
  /// checks below need no null test.
  /// </summary>
  private pb::ByteString token_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pb::ByteString Token {
    get { return token_; }
    set {
      token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "trx" field.</summary>
  public const int TrxFieldNumber = 2;
  /// <summary>
  /// Same rule as token_: never null, and empty means unset.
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

  /// <summary>Field number for the "bet" field.</summary>
  public const int BetFieldNumber = 21;
  /// <summary>
  /// Submessage fields have no default instance: null means absent, and the setter accepts null to
  /// clear the field.
  /// </summary>
  private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet bet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet Bet {
    get { return bet_; }
    set {
      bet_ = value;
    }
  }

  /// <summary>Field number for the "take" field.</summary>
  public const int TakeFieldNumber = 23;
  private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake take_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake Take {
    get { return take_; }
    set {
      take_ = value;
    }
  }

  /// <summary>Field number for the "info" field.</summary>
  public const int InfoFieldNumber = 24;
  private global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo info_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo Info {
    get { return info_; }
    set {
      info_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The as cast turns any non-request object into null, which the typed overload then rejects.
    return Equals(other as PSplitPilotGameRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PSplitPilotGameRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // ByteString equality operators compare contents, not references.
    if (Token != other.Token) return false;
    if (Trx != other.Trx) return false;
    // object.Equals handles null on either side and otherwise calls the submessage's own value
    // Equals.
    if (!object.Equals(Bet, other.Bet)) return false;
    if (!object.Equals(Take, other.Take)) return false;
    if (!object.Equals(Info, other.Info)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only set fields and unknown fields, so an empty message hashes to 1
    // and equal messages hash alike.
    int hash = 1;
    // A byte field contributes only when non-empty, matching how the writer treats empty as unset.
    if (Token.Length != 0) hash ^= Token.GetHashCode();
    if (Trx.Length != 0) hash ^= Trx.GetHashCode();
    if (bet_ != null) hash ^= Bet.GetHashCode();
    if (take_ != null) hash ^= Take.GetHashCode();
    if (info_ != null) hash ^= Info.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces a JSON rendering, which the DebuggerDisplay attribute also shows through ToString.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage hands off to InternalWriteTo below through the IBufferMessage interface.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Empty byte fields and null submessages are skipped entirely, so a default message writes
    // nothing but its unknown fields.
    if (Token.Length != 0) {
      // Tag 10 is field 1 shifted left three bits (8) plus wire type 2 for length-delimited data.
      output.WriteRawTag(10);
      output.WriteBytes(Token);
    }
    if (Trx.Length != 0) {
      output.WriteRawTag(18);
      output.WriteBytes(Trx);
    }
    if (bet_ != null) {
      // Field 21 gives 21*8+2 = 170, which exceeds 127 and so takes two varint bytes: 170 & 0x7F =
      // 42 with the continuation bit 128 set gives 170, and 170 >> 7 = 1.
      output.WriteRawTag(170, 1);
      output.WriteMessage(Bet);
    }
    if (take_ != null) {
      // Field 23: 23*8+2 = 186, split into the bytes 186 and 1 the same way.
      output.WriteRawTag(186, 1);
      output.WriteMessage(Take);
    }
    if (info_ != null) {
      // Field 24: 24*8+2 = 194, written as 194 and 1.
      output.WriteRawTag(194, 1);
      output.WriteMessage(Info);
    }
    if (_unknownFields != null) {
      // Unrecognized fields are written back after the known ones, so they survive a parse and
      // re-serialize cycle.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Token.Length != 0) {
      // The 1 counts the one-byte tag; ComputeBytesSize adds the length prefix and the bytes.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
    }
    if (Trx.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
    }
    if (bet_ != null) {
      // The 2 counts the two-byte tags that fields 21, 23 and 24 need, and must stay in step with
      // the tags written in InternalWriteTo.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Bet);
    }
    if (take_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Take);
    }
    if (info_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Info);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PSplitPilotGameRequest other) {
    // A null source is ignored rather than raising.
    if (other == null) {
      return;
    }
    // Byte fields overwrite only when the source holds a non-empty value, so merging cannot clear
    // a field already set.
    if (other.Token.Length != 0) {
      Token = other.Token;
    }
    if (other.Trx.Length != 0) {
      Trx = other.Trx;
    }
    if (other.bet_ != null) {
      // Submessages merge field by field into an existing instance, creating one first if absent,
      // instead of being replaced.
      if (bet_ == null) {
        Bet = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet();
      }
      Bet.MergeFrom(other.Bet);
    }
    if (other.take_ != null) {
      if (take_ == null) {
        Take = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake();
      }
      Take.MergeFrom(other.Take);
    }
    if (other.info_ != null) {
      if (info_ == null) {
        Info = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo();
      }
      Info.MergeFrom(other.Info);
    }
    // Unknown fields from both sides are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom below.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not listed, including a known field number arriving with a different wire
          // type, is stored as an unknown field instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A repeated occurrence of a bytes field replaces the earlier value.
          Token = input.ReadBytes();
          break;
        }
        case 18: {
          Trx = input.ReadBytes();
          break;
        }
        // The switch matches the whole decoded tag value 170, not the two bytes written, because
        // ReadTag has already decoded the varint.
        case 170: {
          if (bet_ == null) {
            Bet = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotBet();
          }
          // A repeated occurrence merges into the existing Bet rather than replacing it.
          input.ReadMessage(Bet);
          break;
        }
        case 186: {
          if (take_ == null) {
            Take = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotTake();
          }
          input.ReadMessage(Take);
          break;
        }
        case 194: {
          if (info_ == null) {
            Info = new global::SolreTec.Internal.Proto.Cylarel.PSplitPilotInfo();
          }
          // Like Bet and Take, Info is created the first time its tag appears and merged into
          // afterwards.
          input.ReadMessage(Info);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

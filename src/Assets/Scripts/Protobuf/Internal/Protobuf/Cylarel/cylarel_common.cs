#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>Holder for reflection information generated from cylarel_common.proto</summary>
  public static class CylarelCommonReflection {
    #region Descriptor
    /// <summary>File descriptor for cylarel_common.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Any read of this property runs the static constructor first if it has not run yet, so the
      // returned descriptor is always built.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, inside the static constructor, and never reassigned afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once per application domain, before the first static member access.
    /// Type-initialisation locking makes concurrent first access wait rather than build the
    /// descriptor twice.
    /// </summary>
    static CylarelCommonReflection() {
      // The string chunks are joined and Base64-decoded into a serialized file descriptor. If the
      // text is malformed, FormatException is thrown here, and every later use of the class then
      // fails with TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRTdGVsbGFyX2NvbW1vbi5wcm90bxIXY29tLlN0ZWxsYXJBcHBzLlN0ZWxs",
            "YXIiXgoPUEJpbGxpbmdDb3VudGVyEg8KB2VudHJpZXMYASABKAMSEAoId2lu",
            "bmluZ3MYAiABKAMSEwoLZmluYWxfYm9udXMYAyABKAMSEwoLcHJvbW9fYm9u",
            "dXMYBCABKAMiIAoNUFZhbHVlRm9ybWF0cxIPCgdkZWZhdWx0GAEgASgJIi0K",
            "DVBEZWNpbWFsUG9pbnQSDQoFdmFsdWUYASABKAMSDQoFc2NhbGUYAiABKAUi",
            "ngEKCFBCYWxhbmNlEg0KBXBsYWNlGAEgASgNEg0KBXZhbHVlGAIgASgEEhAK",
            "CGN1cnJlbmN5GAMgASgJEhAKCHdpblZhbHVlGAQgASgEEhIKCnR3b0JhbGFu",
            "Y2UYBSABKAgSEAoIcmVmZXJyZXIYBiABKAQSFAoMdmFsdWVfZm9ybWF0GAcg",
            "ASgJEhQKDGJpbGxpbmdfbmFtZRgIIAEoCSKIAgoFUEF1dGgSKAoCb3MYCiAB",
            "KA4yHC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QT1MSDwoHdmVyc2lvbhgL",
            "IAEoCRIPCgdwbGF5ZXJzGAwgASgNEjYKC3NjcmVlbl9zaXplGA0gASgLMiEu",
            "Y29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFZlY3RvcjISEQoJY2xpZW50S2V5",
            "GA4gASgMEhEKCXNlcnZlcktleRgPIAEoDBIyCghjbGllbnRJZBgQIAEoDjIg",
            "LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBDbGllbnQSCgoCaXAYESABKAkS",
            "FQoNbWFjX2FkZHJlc3NlcxgUIAMoDCIgCghQVmVjdG9yMhIJCgF4GAEgASgD",
            "EgkKAXkYAiABKAMiJQoNUFBsYXllcnNDb3VudBIUCgxwbGF5ZXJfY291bnQY",
            "ASABKA0irAEKB1BEZXZpY2USCgoCaWQYASABKAQSDQoFdG9rZW4YAiABKAwS",
            "EAoIZ3JvdXBfaWQYAyABKAQSMAoDcGluGAQgASgLMiMuY29tLlN0ZWxsYXJB",
            "cHBzLlN0ZWxsYXIuUERldmljZVBpbhIwCgNvdHAYBSABKAsyIy5jb20uU3Rl",
            "bGxhckFwcHMuU3RlbGxhci5QTW9iaWxlT1RQEhAKCHJlZmVycmVyGAYgASgE",
            "IjgKClBEZXZpY2VQaW4SCgoCaWQYASABKAQSEQoJZGV2aWNlX2lkGAIgASgE",
            "EgsKA3BpbhgDIAEoCSJaCgpQTW9iaWxlT1RQEg0KBXRva2VuGAEgASgMEgwK",
            "BGNvZGUYAiABKAkSCwoDdHRsGAMgASgDEhIKCmV4cGlyZXNfYXQYBCABKAMS",
            "DgoGY3JlYXRlGAUgASgIKpIBChRQUGFja2V0RW5jcnlwdGVkVHlwZRIXChNQ",
            "X1BBQ0tFVF9UWVBFX1BMQUlOEAASHwobUF9QQUNLRVRfVFlQRV9FTkNSWVBU",
            "RURfUlNBEAESHwobUF9QQUNLRVRfVFlQRV9FTkNSWVBURURfQUVTEAISHwob",
            "UF9QQUNLRVRfVFlQRV9FTkNSWVBURURfREVTEAMqVgoTUFBhY2tldENvbXBy",
            "ZXNzVHlwZRIeChpQX1BBQ0tFVF9UWVBFX1VOQ09NUFJFU1NFRBAAEh8KG1Bf",
            "UEFDS0VUX1RZUEVfQ09NUFJFU1NFRF9HWhABKukFChFQRXZlbnRCaWxsaW5n",
            "VHlwZRInCiNQX0JJTExJTkdfTU9ESUZJQ0FUSU9OX1RZUEVfQ0FTSF9JThAA",
            "EigKJFBfQklMTElOR19NT0RJRklDQVRJT05fVFlQRV9DQVNIX09VVBABEiMK",
            "H1BfQklMTElOR19NT0RJRklDQVRJT05fVFlQRV9XSU4QAhIjCh9QX0JJTExJ",
            "TkdfTU9ESUZJQ0FUSU9OX1RZUEVfUEFZEAMSIgoeUF9CSUxMSU5HX01PRElG",
            "SUNBVElPTl9UWVBFX0pQEAQSJQohUF9CSUxMSU5HX01PRElGSUNBVElPTl9U",
            "WVBFX0JPTlVTEAUSKAokUF9CSUxMSU5HX01PRElGSUNBVElPTl9UWVBFX1JP",
            "TExCQUNLEAYSKwonUF9CSUxMSU5HX01PRElGSUNBVElPTl9UWVBFX0ZJTkFM",
            "X0JPTlVTEAcSLgoqUF9CSUxMSU5HX01PRElGSUNBVElPTl9UWVBFX0ZJTkFM",
            "X0JPTlVTX0lOEAgSLworUF9CSUxMSU5HX01PRElGSUNBVElPTl9UWVBFX0ZJ",
            "TkFMX0JPTlVTX09VVBAJEiYKIlBfQklMTElOR19NT0RJRklDQVRJT05fVFlQ",
            "RV9DQU5DRUwQChIwCixQX0JJTExJTkdfTU9ESUZJQ0FUSU9OX1RZUEVfQ09N",
            "TVVOSVRZX0pQX1dJThALEikKJVBfQklMTElOR19NT0RJRklDQVRJT05fVFlQ",
            "RV9HTE9CQUxfSlAQDBIpCiVQX0JJTExJTkdfTU9ESUZJQ0FUSU9OX1RZUEVf",
            "UkVNT1RFX0pQEA0SLAooUF9CSUxMSU5HX01PRElGSUNBVElPTl9UWVBFX1BB",
            "WV9GUkVFX0JFVBAOEi8KK1BfQklMTElOR19NT0RJRklDQVRJT05fVFlQRV9D",
            "QU5DRUxfRlJFRV9CRVQQDxIlCiFQX0JJTExJTkdfTU9ESUZJQ0FUSU9OX1RZ",
            "UEVfUFJJWkUQECqTAQoLUEJpbGxpbmdSVFASGQoVUF9CSUxMSU5HX1JUUF9E",
            "RUZBVUxUEAASFQoRUF9CSUxMSU5HX1JUUF9MT1cQARIYChRQX0JJTExJTkdf",
            "UlRQX0hFSUdIVBACEhsKF1BfQklMTElOR19SVFBfRVhUUkFfTE9XEAMSGwoX",
            "UF9CSUxMSU5HX1JUUF9VTFRSQV9MT1cQBCqiAgoHUE1vZHVsZRIaChZQX0dB",
            "TUVTX1VOS05PV05fT1JfQUxMEAASEQoNUF9HQU1FU19QSUxPVBABEhMKD1Bf",
            "R0FNRVNfRk9SVFVOQRACEhEKDVBfR0FNRVNfRFVNTVkQAxIQCgxQX0dBTUVT",
            "X0hJTE8QBBIWChJQX0dBTUVTX0ZSVUlUX1NMT1QQBRISCg5QX0dBTUVTX0RP",
            "VUJMRRAGEhUKEVBfR0FNRVNfTUlOSUdBTUVTEAcSEgoOUF9HQU1FU19QTElO",
            "S08QCBIXChNQX0dBTUVTX1NQTElUX1BJTE9UEAkSFQoRUF9HQU1FU19CTEFD",
            "S0pBQ0sQDBIRCg1QX0dBTUVTX1BJR0dZEA4SFAoQUF9HQU1FU19GT09UQkFM",
            "TBARKuEBCgpQRGF5T2ZXZWVrEhgKFFBfREFZX09GX1dFRUtfU1VOREFZEAAS",
            "GAoUUF9EQVlfT0ZfV0VFS19NT05EQVkQARIZChVQX0RBWV9PRl9XRUVLX1RV",
            "RVNEQVkQAhIbChdQX0RBWV9PRl9XRUVLX1dFRE5FU0RBWRADEhoKFlBfREFZ",
            "X09GX1dFRUtfVEhVUlNEQVkQBBIYChRQX0RBWV9PRl9XRUVLX0ZSSURBWRAF",
            "EhoKFlBfREFZX09GX1dFRUtfU0FUVVJEQVkQBhIVChFQX0RBWV9PRl9XRUVL",
            "X0FOWRAHKt4BCg9QRXZlbnRHYW1lU3RhdGUSHgoaUF9FVkVOVF9HQU1FX1NU",
            "QVRFX1VOS05PV04QABIaChZQX0VWRU5UX0dBTUVfU1RBVEVfQkVUEAESGwoX",
            "UF9FVkVOVF9HQU1FX1NUQVRFX1BMQVkQAhIaChZQX0VWRU5UX0dBTUVfU1RB",
            "VEVfV0lOEAMSHAoYUF9FVkVOVF9HQU1FX1NUQVRFX0JPTlVTEAQSGwoXUF9F",
            "VkVOVF9HQU1FX1NUQVRFX0xPU0UQBRIbChdQX0VWRU5UX0dBTUVfU1RBVEVf",
            "REVBTBAGKkUKEFBCaWxsaW5nQmVoYXZpb3ISFQoRUF9CRUhBVklPUl9DT01N",
            "T04QABIaChZQX0JFSEFWSU9SX1RXT19CQUxBTkNFEAEqjAEKA1BPUxIaChZQ",
            "X1BJTE9UX09TX1VOU1BFQ0lGSUVEEAASFgoSUF9QSUxPVF9PU19XSU5ET1dT",
            "EAESFAoQUF9QSUxPVF9PU19MSU5VWBACEhIKDlBfUElMT1RfT1NfTUFDEAMS",
            "EwoPUF9QSUxPVF9PU19OMjAwEAQSEgoOUF9QSUxPVF9PU19CT1gQBSq+AQoH",
            "UENsaWVudBIUChBQX0NMSUVOVF9VTktOT1dOEAASEgoOUF9DTElFTlRfUElM",
            "T1QQARIYChRQX0NMSUVOVF9GUlVJVF9TTE9UUxAFEhcKE1BfQ0xJRU5UX01J",
            "TklfR0FNRVMQBxITCg9QX0NMSUVOVF9NT0JJTEUQCRIWChJQX0NMSUVOVF9C",
            "TEFDS0pBQ0sQDxISCg5QX0NMSUVOVF9QSUdHWRAQEhUKEVBfQ0xJRU5UX0ZP",
            "T1RCQUxMEBEqUQoKUENhcmRDb2xvchIVChFQX0NBUkRfQ09MT1JfTk9ORRAA",
            "EhQKEFBfQ0FSRF9DT0xPUl9SRUQQARIWChJQX0NBUkRfQ09MT1JfQkxBQ0sQ",
            "AiqCAQoJUENhcmRTdWl0EhQKEFBfQ0FSRF9TVUlUX05PTkUQABIVChFQX0NB",
            "UkRfU1VJVF9DTFVCUxABEhYKElBfQ0FSRF9TVUlUX1NQQURFUxACEhgKFFBf",
            "Q0FSRF9TVUlUX0RJQU1PTkRTEAMSFgoSUF9DQVJEX1NVSVRfSEVBUlRTEAQq",
            "5gIKClBDYXJkVmFsdWUSFQoRUF9DQVJEX1ZBTFVFX05PTkUQABIUChBQX0NB",
            "UkRfVkFMVUVfVFdPEAISFgoSUF9DQVJEX1ZBTFVFX1RIUkVFEAMSFQoRUF9D",
            "QVJEX1ZBTFVFX0ZPVVIQBBIVChFQX0NBUkRfVkFMVUVfRklWRRAFEhQKEFBf",
            "Q0FSRF9WQUxVRV9TSVgQBhIWChJQX0NBUkRfVkFMVUVfU0VWRU4QBxIWChJQ",
            "X0NBUkRfVkFMVUVfRUlHSFQQCBIVChFQX0NBUkRfVkFMVUVfTklORRAJEhQK",
            "EFBfQ0FSRF9WQUxVRV9URU4QChIVChFQX0NBUkRfVkFMVUVfSkFDSxALEhYK",
            "ElBfQ0FSRF9WQUxVRV9RVUVFThAMEhUKEVBfQ0FSRF9WQUxVRV9LSU5HEA0S",
            "FAoQUF9DQVJEX1ZBTFVFX0FDRRAOEhYKElBfQ0FSRF9WQUxVRV9KT0tFUhAP",
            "QkAKF2NvbS5TdGVsbGFyQXBwcy5TdGVsbGFyUAGqAiJTdGVsbGFyQmV0cy5J",
            "bnRlcm5hbC5Qcm90by5TdGVsbGFyYgZwcm90bzM="));
      // The empty array means the descriptor depends on no other files. The first type array lists
      // enum types, and the null is for extensions. Each following GeneratedClrTypeInfo pairs a
      // message type, its parser and its property names, in the same order the descriptor declares
      // the messages. Reflection finds accessors by these names, and each message's
      // MessageTypes[index] lookup depends on this order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPacketEncryptedType), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPacketCompressType), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventBillingType), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBillingRTP), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PModule), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PDayOfWeek), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventGameState), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBillingBehavior), typeof(global::ZalmeNo.Internal.Proto.Cylarel.POS), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PClient), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PCardColor), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PCardSuit), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PCardValue), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBillingCounter), global::ZalmeNo.Internal.Proto.Cylarel.PBillingCounter.Parser, new[]{ "Entries", "Winnings", "FinalBonus", "PromoBonus" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PValueFormats), global::ZalmeNo.Internal.Proto.Cylarel.PValueFormats.Parser, new[]{ "Default" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PDecimalPoint), global::ZalmeNo.Internal.Proto.Cylarel.PDecimalPoint.Parser, new[]{ "Value", "Scale" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalance), global::ZalmeNo.Internal.Proto.Cylarel.PBalance.Parser, new[]{ "Place", "Value", "Currency", "WinValue", "TwoBalance", "Referrer", "ValueFormat", "BillingName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PAuth), global::ZalmeNo.Internal.Proto.Cylarel.PAuth.Parser, new[]{ "Os", "Version", "Players", "ScreenSize", "ClientKey", "ServerKey", "ClientId", "Ip", "MacAddresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PVector2), global::ZalmeNo.Internal.Proto.Cylarel.PVector2.Parser, new[]{ "X", "Y" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPlayersCount), global::ZalmeNo.Internal.Proto.Cylarel.PPlayersCount.Parser, new[]{ "PlayerCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PDevice), global::ZalmeNo.Internal.Proto.Cylarel.PDevice.Parser, new[]{ "Id", "Token", "GroupId", "Pin", "Otp", "Referrer" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PDevicePin), global::ZalmeNo.Internal.Proto.Cylarel.PDevicePin.Parser, new[]{ "Id", "DeviceId", "Pin" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PMobileOTP), global::ZalmeNo.Internal.Proto.Cylarel.PMobileOTP.Parser, new[]{ "Token", "Code", "Ttl", "ExpiresAt", "Create" }, null, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// A sealed message with four int64 counters. Each counter defaults to zero, and a zero value is
  /// left off the wire entirely. The debugger display shows the JSON text from ToString.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PBillingCounter : pb::IMessage<PBillingCounter>, pb::IBufferMessage {
    /// <summary>
    /// The factory lambda creates an empty instance, which the parser then fills through MergeFrom.
    /// One parser is shared by every caller through the static Parser property.
    /// </summary>
    private static readonly pb::MessageParser<PBillingCounter> _parser = new pb::MessageParser<PBillingCounter>(() => new PBillingCounter());
    /// <summary>
    /// Stays null until a tag that matches no case is read or merged in. Keeping these fields lets
    /// a message pass through unchanged, including fields this type does not know.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)] public static pb::MessageParser<PBillingCounter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the first message in the descriptor, matching the first per-message
      // GeneratedClrTypeInfo entry in the static constructor.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelCommonReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface implementation returns the same static descriptor, so code that
      // only holds an IMessage still reaches it.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PBillingCounter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PBillingCounter(PBillingCounter other) : this() {
      // The four counters are plain longs and are copied by value.
      entries_ = other.entries_;
      winnings_ = other.winnings_;
      finalBonus_ = other.finalBonus_;
      promoBonus_ = other.promoBonus_;
      // The unknown-field set goes through UnknownFieldSet.Clone instead of a direct assignment,
      // so the copy does not take over the source's reference.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PBillingCounter Clone() {
      // Delegates to the copy constructor, so the copy gets the same counters and a cloned
      // unknown-field set.
      return new PBillingCounter(this);
    }

    /// <summary>Field number for the "entries" field.</summary>
    public const int EntriesFieldNumber = 1;
    /// <summary>
    /// Backs field 1. A value of zero counts as absent for writing, sizing, merging and hashing.
    /// </summary>
    private long entries_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long Entries {
      get { return entries_; }
      set {
        // Setters accept any long without checks, including negatives. A negative value takes ten
        // varint bytes on the wire.
        entries_ = value;
      }
    }

    /// <summary>Field number for the "winnings" field.</summary>
    public const int WinningsFieldNumber = 2;
    private long winnings_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long Winnings {
      get { return winnings_; }
      set {
        winnings_ = value;
      }
    }

    /// <summary>Field number for the "final_bonus" field.</summary>
    public const int FinalBonusFieldNumber = 3;
    private long finalBonus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long FinalBonus {
      get { return finalBonus_; }
      set {
        finalBonus_ = value;
      }
    }

    /// <summary>Field number for the "promo_bonus" field.</summary>
    public const int PromoBonusFieldNumber = 4;
    private long promoBonus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long PromoBonus {
      get { return promoBonus_; }
      set {
        promoBonus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast turns a null or any other type into null, which the typed overload then
      // answers with false.
      return Equals(other as PBillingCounter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PBillingCounter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // A message compared with itself returns true without checking any fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The counters are compared first, and the first mismatch returns false.
      if (Entries != other.Entries) return false;
      if (Winnings != other.Winnings) return false;
      if (FinalBonus != other.FinalBonus) return false;
      if (PromoBonus != other.PromoBonus) return false;
      // The static object.Equals is used here, so two messages that both have no unknown fields
      // (both null) still compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-zero counters, so unset fields leave it
      // unchanged. For example, Entries = 5 and Winnings = 5 cancel each other out, giving 1, the
      // same as an empty message. Equals still tells the two apart.
      int hash = 1;
      if (Entries != 0L) hash ^= Entries.GetHashCode();
      if (Winnings != 0L) hash ^= Winnings.GetHashCode();
      if (FinalBonus != 0L) hash ^= FinalBonus.GetHashCode();
      if (PromoBonus != 0L) hash ^= PromoBonus.GetHashCode();
      // A null unknown-field set adds nothing to the hash, matching Equals, which treats two null
      // sets as equal.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces JSON text from the diagnostic formatter, which the DebuggerDisplay attribute on
      // the class also uses.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls InternalWriteTo below through IBufferMessage, so the actual encoding
      // happens there.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type 0 (varint): 8, 16, 24 and 32 for fields 1 to
      // 4. A zero counter writes neither tag nor value.
      if (Entries != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Entries);
      }
      if (Winnings != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Winnings);
      }
      if (FinalBonus != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(FinalBonus);
      }
      if (PromoBonus != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(PromoBonus);
      }
      // Unknown fields come after the known ones. Output order can therefore differ from input
      // order, but the field content is the same.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Each non-zero counter costs one tag byte plus its varint length. For example, Entries =
      // 300 gives 1 + 2 = 3 bytes, and Entries = -1 gives 1 + 10 = 11.
      int size = 0;
      if (Entries != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Entries);
      }
      if (Winnings != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Winnings);
      }
      if (FinalBonus != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FinalBonus);
      }
      if (PromoBonus != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PromoBonus);
      }
      // Sizing includes the unknown fields, so the total matches what InternalWriteTo writes after
      // the known fields.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PBillingCounter other) {
      // A null source is ignored and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-zero source counters overwrite, so a merge can never reset a counter to zero. For
      // example, this.Entries = 7 merged with other.Entries = 0 stays 7.
      if (other.Entries != 0L) {
        Entries = other.Entries;
      }
      if (other.Winnings != 0L) {
        Winnings = other.Winnings;
      }
      if (other.FinalBonus != 0L) {
        FinalBonus = other.FinalBonus;
      }
      if (other.PromoBonus != 0L) {
        PromoBonus = other.PromoBonus;
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls InternalMergeFrom below. Values are merged into this instance rather
      // than replacing it.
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
            // Any tag not listed lands here and is kept, including one of these field numbers sent
            // with a different wire type. For example, tag 10 is field 1 marked as
            // length-delimited.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If a field appears more than once, the last value read wins, because each case simply
          // assigns.
          case 8: {
            Entries = input.ReadInt64();
            break;
          }
          case 16: {
            Winnings = input.ReadInt64();
            break;
          }
          case 24: {
            FinalBonus = input.ReadInt64();
            break;
          }
          case 32: {
            PromoBonus = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
#endregion


#endregion Designer generated code

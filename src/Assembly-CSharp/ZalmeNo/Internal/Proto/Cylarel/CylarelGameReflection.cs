// CylarelGame.proto
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>Holder for reflection information generated from CylarelGame.proto</summary>
  public static class CylarelGameReflection {

    #region Descriptor
    /// <summary>File descriptor for CylarelGame.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor always finishes before this getter first runs, so the getter never
      // returns the field unset. If building the descriptor throws there, every later use of this
      // class raises TypeInitializationException rather than returning null. Code that parses,
      // prints or inspects messages from this schema reaches its field, message and enum metadata
      // through this property, directly or through each message type's own descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Holds the built file descriptor. It is written in one place, at the end of the static
    /// constructor, and is only read through Descriptor after that. It stays unset only while the
    /// constructor is still running; if that constructor fails, the class cannot be used at all.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Does two steps in a fixed order: it decodes the embedded text into a serialized descriptor,
    /// then builds a live FileDescriptor from those bytes and the matching CLR types. The runtime
    /// runs this once per application domain and holds other threads until it finishes, so no
    /// caller sees a half-built descriptor. Reading each dependency's Descriptor property here
    /// starts that class's own static constructor first, so the files this one imports are built
    /// before it.
    /// </summary>
    static CylarelGameReflection() {
      // The concatenated chunks form one Base64 string; the chunk breaks only keep lines short and
      // carry no meaning. Convert.FromBase64String throws FormatException on any character outside
      // the Base64 alphabet or on a bad length. Even a valid edit changes the serialized schema,
      // which must then still agree with the type and property lists passed below. Treat the text
      // as output to regenerate from the schema, not as something to edit by hand.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJTdGVsbGFyX2dhbWUucHJvdG8SF2NvbS5TdGVsbGFyQXBwcy5TdGVsbGFy",
            "GhRTdGVsbGFyX2NvbW1vbi5wcm90bxoTU3RlbGxhcl9kdW1teS5wcm90bxoT",
            "U3RlbGxhcl9waWxvdC5wcm90bxoSU3RlbGxhcl9oaWxvLnByb3RvGhlTdGVs",
            "bGFyX2ZydWl0X3Nsb3RzLnByb3RvGhRTdGVsbGFyX2RvdWJsZS5wcm90bxoV",
            "U3RlbGxhcl9iYWxsb29uLnByb3RvGhJTdGVsbGFyX2Zyb2cucHJvdG8aE1N0",
            "ZWxsYXJfdG93ZXIucHJvdG8aGVN0ZWxsYXJfcGlsb3Rfc3BsaXQucHJvdG8a",
            "FFN0ZWxsYXJfZXZlbnRzLnByb3RvGiFTdGVsbGFyX2luc3RhbnRfZnJ1aXRf",
            "c2xvdHMucHJvdG8aFFN0ZWxsYXJfcGxpbmtvLnByb3RvGhdTdGVsbGFyX2Js",
            "YWNramFjay5wcm90bxoWU3RlbGxhcl9mb290YmFsbC5wcm90bxoTU3RlbGxh",
            "cl9waWdneS5wcm90byKhDAoOUENsaWVudFJlcXVlc3QSDQoFdG9rZW4YASAB",
            "KAwSEQoJZGV2aWNlX2lkGAIgASgEEhAKCHBsYWNlX2lkGAMgASgNEjAKBm1v",
            "ZHVsZRgEIAEoDjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBNb2R1bGUS",
            "CwoDdHJ4GAUgASgMEjgKCmNvbm5lY3Rpb24YCiABKAsyJC5jb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhci5QQ29ubmVjdGlvbhI5CgVkdW1teRgUIAEoCzIqLmNv",
            "bS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBEdW1teUdhbWVSZXF1ZXN0EjkKBXBp",
            "bG90GBUgASgLMiouY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBpbG90R2Ft",
            "ZVJlcXVlc3QSNwoEaGlsbxgWIAEoCzIpLmNvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyLlBIaUxvR2FtZVJlcXVlc3QSQwoLZnJ1aXRfc2xvdHMYFyABKAsyLi5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QRnJ1aXRTbG90R2FtZVJlcXVlc3QS",
            "OwoGZG91YmxlGBggASgLMisuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUERv",
            "dWJsZUdhbWVSZXF1ZXN0Ej0KB2JhbGxvb24YGSABKAsyLC5jb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhci5QQmFsbG9vbkdhbWVSZXF1ZXN0EjcKBGZyb2cYGiAB",
            "KAsyKS5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRnJvZ0dhbWVSZXF1ZXN0",
            "EjkKBXRvd2VyGBsgASgLMiouY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFRv",
            "d2VyR2FtZVJlcXVlc3QSRAoLc3BsaXRfcGlsb3QYHCABKAsyLy5jb20uU3Rl",
            "bGxhckFwcHMuU3RlbGxhci5QU3BsaXRQaWxvdEdhbWVSZXF1ZXN0ElEKEmlu",
            "c3RhbnRfZnJ1aXRfc2xvdBgdIAEoCzI1LmNvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyLlBJbnN0YW50RnJ1aXRTbG90R2FtZVJlcXVlc3QSOwoGcGxpbmtvGCIg",
            "ASgLMisuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBsaW5rb0dhbWVSZXF1",
            "ZXN0EkEKCWJsYWNramFjaxgjIAEoCzIuLmNvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyLlBCbGFja0phY2tHYW1lUmVxdWVzdBI/Cghmb290YmFsbBgkIAEoCzIt",
            "LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBGb290YmFsbEdhbWVSZXF1ZXN0",
            "EjkKBXBpZ2d5GCYgASgLMiouY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBp",
            "Z2d5R2FtZVJlcXVlc3QSPQoNcGxheWVyc19jb3VudBgeIAEoCzImLmNvbS5T",
            "dGVsbGFyQXBwcy5TdGVsbGFyLlBQbGF5ZXJzQ291bnQSLAoEYXV0aBgfIAEo",
            "CzIeLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBBdXRoEiwKBHBpbmcYICAB",
            "KAsyHi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGluZxIwCgNvdHAYISAB",
            "KAsyIy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QTW9iaWxlT1RQEi4KBWxv",
            "YmJ5GCUgASgLMh8uY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUExvYmJ5EjQK",
            "BW5hbWVzGCcgASgLMiUuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUERldmlj",
            "ZU5hbWVzEkUKEWNvbm5lY3Rpb25fcmVwb3J0GCggASgLMiouY29tLlN0ZWxs",
            "YXJBcHBzLlN0ZWxsYXIuUENvbm5lY3Rpb25SZXBvcnQSLgoFZ2lmdHMYKSAB",
            "KAsyHy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QR2lmdHMSEAoIcmVmZXJy",
            "ZXIYMiABKAMSFwoPdGVjaG5pY2FsX3dvcmtzGDMgASgIEhQKDHNraXBfZm9y",
            "bWF0cxhkIAEoCCKGDAoPUENsaWVudFJlc3BvbnNlEg0KBXRva2VuGAEgASgM",
            "EhEKCWRldmljZV9pZBgCIAEoBBIQCghwbGFjZV9pZBgDIAEoDRIwCgZtb2R1",
            "bGUYBCABKA4yIC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QTW9kdWxlEgsK",
            "A3RyeBgFIAEoDBIwCgZzdGF0dXMYBiABKA4yIC5jb20uU3RlbGxhckFwcHMu",
            "U3RlbGxhci5QU3RhdHVzEhoKEnN0YXR1c19kZXNjcmlwdGlvbhgHIAEoCRI4",
            "Cgpjb25uZWN0aW9uGAogASgLMiQuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIu",
            "UENvbm5lY3Rpb24SOgoFZHVtbXkYFCABKAsyKy5jb20uU3RlbGxhckFwcHMu",
            "U3RlbGxhci5QRHVtbXlHYW1lUmVzcG9uc2USOgoFcGlsb3QYFSABKAsyKy5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGlsb3RHYW1lUmVzcG9uc2USOAoE",
            "aGlsbxgWIAEoCzIqLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBIaUxvR2Ft",
            "ZVJlc3BvbnNlEkQKC2ZydWl0X3Nsb3RzGBkgASgLMi8uY29tLlN0ZWxsYXJB",
            "cHBzLlN0ZWxsYXIuUEZydWl0U2xvdEdhbWVSZXNwb25zZRI8CgZkb3VibGUY",
            "GiABKAsyLC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRG91YmxlR2FtZVJl",
            "c3BvbnNlEj4KB2JhbGxvb24YGyABKAsyLS5jb20uU3RlbGxhckFwcHMuU3Rl",
            "bGxhci5QQmFsbG9vbkdhbWVSZXNwb25zZRI4CgRmcm9nGBwgASgLMiouY29t",
            "LlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEZyb2dHYW1lUmVzcG9uc2USOgoFdG93",
            "ZXIYHSABKAsyKy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QVG93ZXJHYW1l",
            "UmVzcG9uc2USRQoLc3BsaXRfcGlsb3QYHiABKAsyMC5jb20uU3RlbGxhckFw",
            "cHMuU3RlbGxhci5QU3BsaXRQaWxvdEdhbWVSZXNwb25zZRJSChJpbnN0YW50",
            "X2ZydWl0X3Nsb3QYHyABKAsyNi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5Q",
            "SW5zdGFudEZydWl0U2xvdEdhbWVSZXNwb25zZRI8CgZwbGlua28YISABKAsy",
            "LC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGxpbmtvR2FtZVJlc3BvbnNl",
            "EkIKCWJsYWNramFjaxgiIAEoCzIvLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFy",
            "LlBCbGFja0phY2tHYW1lUmVzcG9uc2USQAoIZm9vdGJhbGwYJCABKAsyLi5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QRm9vdGJhbGxHYW1lUmVzcG9uc2US",
            "OgoFcGlnZ3kYJSABKAsyKy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGln",
            "Z3lHYW1lUmVzcG9uc2USMwoIYmFsYW5jZXMYFyADKAsyIS5jb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhci5QQmFsYW5jZRIwCgZkZXZpY2UYGCABKAsyIC5jb20u",
            "U3RlbGxhckFwcHMuU3RlbGxhci5QRGV2aWNlEiwKBHBpbmcYICABKAsyHi5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGluZxIuCgVsb2JieRgmIAEoCzIf",
            "LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBMb2JieRI0CgVuYW1lcxgnIAEo",
            "CzIlLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBEZXZpY2VOYW1lcxIyCgVl",
            "dmVudBgoIAEoCzIjLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBHYW1lRXZl",
            "bnQSEgoKaXNfZXhwaXJlZBgpIAEoCBIuCgVnaWZ0cxgqIAEoCzIfLmNvbS5T",
            "dGVsbGFyQXBwcy5TdGVsbGFyLlBHaWZ0cyJGCgxQRGV2aWNlTmFtZXMSNgoK",
            "ZGV2aWNlX2lkcxgBIAMoCzIiLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBE",
            "ZXZpY2VJZCJhCglQRGV2aWNlSWQSEQoJZGV2aWNlX2lkGAEgASgEEjMKCWNs",
            "aWVudF9pZBgCIAEoDjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBDbGll",
            "bnQSDAoEbmFtZRgDIAEoCSKnAQoLUENvbm5lY3Rpb24SMwoEdHlwZRgBIAEo",
            "DjIlLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBSZXF1ZXN0VHlwZRIxCgdt",
            "b2R1bGVzGAIgAygOMiAuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUE1vZHVs",
            "ZRIwCgZyZXN1bHQYAyABKA4yIC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5Q",
            "UmVzdWx0IhUKBVBQaW5nEgwKBHRpbWUYASABKAQiqAEKBlBMb2JieRIMCgRi",
            "ZXRzGAEgAygNEg8KB3ZlcnNpb24YAiABKAQSEwoLdmFsdWVGb3JtYXQYAyAB",
            "KAkSDwoHbWVzc2FnZRgEIAMoCRISCgpzdGF0ZV9uYW1lGAUgASgJEhAKCGxh",
            "bmd1YWdlGAYgASgJEjMKBWZsYWdzGAogAygLMiQuY29tLlN0ZWxsYXJBcHBz",
            "LlN0ZWxsYXIuUENsaWVudEZsYWciUgoRUENvbm5lY3Rpb25SZXBvcnQSPQoI",
            "cHJvYmxlbXMYASADKAsyKy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QQ29u",
            "bmVjdGlvblByb2JsZW0iIgoSUENvbm5lY3Rpb25Qcm9ibGVtEgwKBG5hbWUY",
            "ASABKAkiNwoGUEdpZnRzEi0KBWdpZnRzGAIgAygLMh4uY29tLlN0ZWxsYXJB",
            "cHBzLlN0ZWxsYXIuUEdpZnQiGQoFUEdpZnQSEAoIcGxhY2VfaWQYASABKA0q",
            "RgoHUFN0YXR1cxIRCg1QX1NUQVRVU19OT05FEAASDwoLUF9TVEFUVVNfT0sQ",
            "ARIXChNQX1NUQVRVU19BTllfRVJST1JTEAIqiQEKDFBSZXF1ZXN0VHlwZRIX",
            "ChNQX1JFUVVFU1RfVFlQRV9OT05FEAASHAoYUF9SRVFVRVNUX1RZUEVfU1VC",
            "U0NSSUJFEAESHgoaUF9SRVFVRVNUX1RZUEVfVU5TVUJTQ1JJQkUQAhIiCh5Q",
            "X1JFUVVFU1RfVFlQRV9VTlNVQlNDUklCRV9BTEwQAypqCgdQUmVzdWx0EhEK",
            "DVBfUkVTVUxUX05PTkUQABIUChBQX1JFU1VMVF9TVUNDRVNTEAESEwoPUF9S",
            "RVNVTFRfRkFJTEVEEAISIQodUF9SRVNVTFRfRFVQTElDQVRFX0NPTk5FQ1RJ",
            "T04QA0JAChdjb20uU3RlbGxhckFwcHMuU3RlbGxhclABqgIiU3RlbGxhckJl",
            "dHMuSW50ZXJuYWwuUHJvdG8uU3RlbGxhcmIGcHJvdG8z"));
      // FromGeneratedCode gets three things. The first is the dependency descriptors, which must
      // match the imports listed in the serialized bytes in number and order, or the library
      // throws. The second is a top-level GeneratedClrTypeInfo whose first array holds the file's
      // three top-level enums and whose null means the file declares no extensions. The third is
      // one entry per top-level message, in the same order as the descriptor lists them. In each
      // entry, the name array binds by position: the first name goes to the message's first
      // declared field, and so on. PClientRequest lists 31 names and PClientResponse lists 30, so
      // their field counts must match. The four nulls mean no oneofs, nested enums, extensions or
      // nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.Cylarel.CylarelCommonReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelDummyReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelPilotReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelHiloReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelFruitSlotsReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelDoubleReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelBalloonReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelFrogReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelTowerReflection.Descriptor, global::SolreTec.Internal.Proto.Cylarel.CylarelPilotSplitReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelInstantFruitSlotsReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelPlinkoReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelBlackjackReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelFootballReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelPiggyReflection.Descriptor },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.Cylarel.PStatus), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PRequestType), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PResult), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PClientRequest), global::ZalmeNo.Internal.Proto.Cylarel.PClientRequest.Parser, new[]{ "Token", "DeviceId", "PlaceId", "Module", "Trx", "Connection", "Dummy", "Pilot", "Hilo", "FruitSlots", "Double", "Balloon", "Frog", "Tower", "SplitPilot", "InstantFruitSlot", "Plinko", "Blackjack", "Football", "Piggy", "PlayersCount", "Auth", "Ping", "Otp", "Lobby", "Names", "ConnectionReport", "Gifts", "Referrer", "TechnicalWorks", "SkipFormats" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PClientResponse), global::ZalmeNo.Internal.Proto.Cylarel.PClientResponse.Parser, new[]{ "Token", "DeviceId", "PlaceId", "Module", "Trx", "Status", "StatusDescription", "Connection", "Dummy", "Pilot", "Hilo", "FruitSlots", "Double", "Balloon", "Frog", "Tower", "SplitPilot", "InstantFruitSlot", "Plinko", "Blackjack", "Football", "Piggy", "Balances", "Device", "Ping", "Lobby", "Names", "Event", "IsExpired", "Gifts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PDeviceNames), global::ZalmeNo.Internal.Proto.Cylarel.PDeviceNames.Parser, new[]{ "DeviceIds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PDeviceId), global::ZalmeNo.Internal.Proto.Cylarel.PDeviceId.Parser, new[]{ "DeviceId", "ClientId", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PConnection), global::ZalmeNo.Internal.Proto.Cylarel.PConnection.Parser, new[]{ "Type", "Modules", "Result" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPing), global::ZalmeNo.Internal.Proto.Cylarel.PPing.Parser, new[]{ "Time" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PLobby), global::ZalmeNo.Internal.Proto.Cylarel.PLobby.Parser, new[]{ "Bets", "Version", "ValueFormat", "Message", "StateName", "Language", "Flags" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PConnectionReport), global::ZalmeNo.Internal.Proto.Cylarel.PConnectionReport.Parser, new[]{ "Problems" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PConnectionProblem), global::ZalmeNo.Internal.Proto.Cylarel.PConnectionProblem.Parser, new[]{ "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGifts), global::ZalmeNo.Internal.Proto.Cylarel.PGifts.Parser, new[]{ "Gifts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGift), global::ZalmeNo.Internal.Proto.Cylarel.PGift.Parser, new[]{ "PlaceId" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

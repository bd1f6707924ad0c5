#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>Holder for reflection information generated from Cylarel_events.proto</summary>
  public static class CylarelEventsReflection {
    #region Descriptor
    /// <summary>File descriptor for Cylarel_events.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property is the first access to a static member, so the CLR runs the static
      // constructor beforehand and the caller never sees the field unset. If that constructor
      // throws, the type stays unusable and every later read throws a TypeInitializationException.
      get { return descriptor; }
    }
    /// <summary>
    /// Holds the single shared descriptor instance. Nothing in this class writes it except the
    /// static constructor, and that constructor finishes before any reader can reach it through the
    /// property, so the value never changes after it is first seen.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this constructor once, in a thread-safe way, before the class is first used.
    /// The steps must stay in this order: the bytes are decoded first, then handed to the
    /// descriptor builder. A FormatException from the decode or a failure inside FromGeneratedCode
    /// propagates out of this constructor, and the class then cannot be initialised.
    /// </summary>
    static CylarelEventsReflection() {
      // Only the joined string is decoded, so where one piece ends and the next begins carries no
      // meaning. Every piece has to stay exactly as written and in this order, because changing
      // any character changes the serialized descriptor the builder parses afterwards.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRTdGVsbGFyX2V2ZW50cy5wcm90bxIXY29tLlN0ZWxsYXJBcHBzLlN0ZWxs",
            "YXIaFFN0ZWxsYXJfY29tbW9uLnByb3RvGhNTdGVsbGFyX3N0YXRlLnByb3Rv",
            "IvkFChVQRXZlbnRJbnRlcm5hbFJlcXVlc3QSEQoJZGV2aWNlX2lkGAEgASgE",
            "EhAKCHBsYWNlX2lkGAMgASgNEhAKCGdyb3VwX2lkGAQgASgEEgsKA3RyeBgF",
            "IAEoDBIRCgl0aW1lc3RhbXAYBiABKAMSEgoKYWNjb3VudF9pZBgHIAEoBBIP",
            "Cgd1c2VyX2lkGAggASgEEhEKCXJlbW90ZV9pcBgJIAEoCRIzCgljbGllbnRf",
            "aWQYDyABKA4yIC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QQ2xpZW50EjcK",
            "B2JpbGxpbmcYCiABKAsyJi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZl",
            "bnRCaWxsaW5nEjEKBGdhbWUYCyABKAsyIy5jb20uU3RlbGxhckFwcHMuU3Rl",
            "bGxhci5QRXZlbnRHYW1lEjcKB2phY2twb3QYDCABKAsyJi5jb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhci5QRXZlbnRKYWNrcG90EjkKCGFjdGl2YXRlGA0gASgL",
            "MicuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEV2ZW50QWN0aXZhdGUSMwoF",
            "c3RhdGUYDiABKAsyJC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRT",
            "dGF0ZRJACgxhY3RpdmF0ZV9vdHAYECABKAsyKi5jb20uU3RlbGxhckFwcHMu",
            "U3RlbGxhci5QRXZlbnRBY3RpdmF0ZU9UUBIQCghyZWZlcnJlchgRIAEoBBIz",
            "CgVwcml6ZRgUIAEoCzIkLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVu",
            "dFByaXplEkMKDWNvbmZpZ3VyYXRpb24YMiABKAsyLC5jb20uU3RlbGxhckFw",
            "cHMuU3RlbGxhci5QRXZlbnRDb25maWd1cmF0aW9uEg8KB2RldmljZXMYPCAB",
            "KAgSEwoLZGV2aWNlX2xpc3QYPSADKAwSEwoLY29tbWl0X2hhc2gYZCABKAki",
            "qAcKFlBFdmVudEludGVybmFsUmVzcG9uc2USEQoJZGV2aWNlX2lkGAEgASgE",
            "EhAKCHBsYWNlX2lkGAMgASgNEhAKCGdyb3VwX2lkGAQgASgEEgsKA3RyeBgF",
            "IAEoDBIRCgl0aW1lc3RhbXAYBiABKAMSNwoHYmlsbGluZxgKIAEoCzImLmNv",
            "bS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudEJpbGxpbmcSMQoEZ2FtZRgL",
            "IAEoCzIjLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudEdhbWUSNwoH",
            "amFja3BvdBgMIAEoCzImLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVu",
            "dEphY2twb3QSMwoFc3RhdGUYDSABKAsyJC5jb20uU3RlbGxhckFwcHMuU3Rl",
            "bGxhci5QRXZlbnRTdGF0ZRI1CgZkZXZpY2UYDiABKAsyJS5jb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhci5QRXZlbnREZXZpY2USPgoPYWN0aXZhdGVfZGV2aWNl",
            "GA8gASgLMiUuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEV2ZW50RGV2aWNl",
            "EmEKHWFjY291bnRfY29uZmlndXJhdGlvbl9jaGFuZ2VkGBAgASgLMjouY29t",
            "LlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEV2ZW50QWNjb3VudENvbmZpZ3VyYXRp",
            "b25DaGFuZ2VkEl8KHHByZXNldF9jb25maWd1cmF0aW9uX2NoYW5nZWQYESAB",
            "KAsyOS5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRQcmVzZXRDb25m",
            "aWd1cmF0aW9uQ2hhbmdlZBJDCg1jb25maWd1cmF0aW9uGDIgASgLMiwuY29t",
            "LlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEV2ZW50Q29uZmlndXJhdGlvbhI7Cgxk",
            "ZXZpY2VzX2xpc3QYPCADKAsyJS5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5Q",
            "RXZlbnREZXZpY2USNgoHZGV2aWNlcxg9IAMoCzIlLmNvbS5TdGVsbGFyQXBw",
            "cy5TdGVsbGFyLlBFdmVudERldmljZRITCgtjb21taXRfaGFzaBhkIAEoCRI2",
            "CgZzdGF0dXMYyAEgASgOMiUuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEV2",
            "ZW50U3RhdHVzEhsKEnN0YXR1c19kZXNjcmlwdGlvbhjJASABKAkiygIKDVBF",
            "dmVudEJpbGxpbmcSCwoDdHJ4GAEgASgMEhAKCGN1cnJlbmN5GAIgASgJEjgK",
            "BHR5cGUYAyABKA4yKi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRC",
            "aWxsaW5nVHlwZRI3CgVkZWx0YRgEIAEoCzIoLmNvbS5TdGVsbGFyQXBwcy5T",
            "dGVsbGFyLlBCaWxsaW5nQ291bnRlchI4CgZyZXN1bHQYBSABKAsyKC5jb20u",
            "U3RlbGxhckFwcHMuU3RlbGxhci5QQmlsbGluZ0NvdW50ZXISOwoJb3BlcmF0",
            "aW9uGAYgASgLMiguY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEJpbGxpbmdD",
            "b3VudGVyEjAKBm1vZHVsZRgHIAEoDjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyLlBNb2R1bGUiUgoTUEV2ZW50QmlsbGluZ1BsYWNlcxI7CgZwbGFjZXMY",
            "ASADKAsyKy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRCaWxsaW5n",
            "UGxhY2UidAoSUEV2ZW50QmlsbGluZ1BsYWNlEhAKCHBsYWNlX2lkGAEgASgN",
            "EjoKCGNvdW50ZXJzGAIgASgLMiguY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIu",
            "UEJpbGxpbmdDb3VudGVyEhAKCGN1cnJlbmN5GAMgASgJIogCCgpQRXZlbnRH",
            "YW1lEjAKBm1vZHVsZRgBIAEoDjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFy",
            "LlBNb2R1bGUSNwoFc3RhdGUYAiABKA4yKC5jb20uU3RlbGxhckFwcHMuU3Rl",
            "bGxhci5QRXZlbnRHYW1lU3RhdGUSCwoDYmV0GAMgASgFEgwKBGxpbmUYBCAB",
            "KAUSDQoFYm9udXMYBSABKAUSCwoDd2luGAYgASgFEgoKAmtmGAcgASgFEg8K",
            "B21pbl9iZXQYCCABKAUSDgoGZXZlbnRzGAogAygJEhAKCHN0YXRlX2lkGAsg",
            "ASgJEgwKBGNvc3QYEiABKAMSCwoDcGF5GBMgASgDIq8ECg1QRXZlbnRKYWNr",
            "cG90EhEKCWRldmljZV9pZBgBIAEoBBISCgpqYWNrcG90X2lkGAIgASgEEhQK",
            "DGphY2twb3RfbmFtZRgDIAEoCRISCgphY2N1bXVsYXRlGAQgASgEEg4KBmJv",
            "cmRlchgFIAEoBBISCgpib3JkZXJfbWluGAYgASgEEhIKCmJvcmRlcl9tYXgY",
            "ByABKAQSEwoLc3RhcnRfdmFsdWUYCCABKAQSDwoHbWluX2JldBgJIAEoBBIO",
            "CgZtaW5fa2YYCiABKAUSDQoFY29sb3IYCyABKAUSDwoHcGVyY2VudBgMIAEo",
            "AhILCgN0cngYDSABKAwSDgoGZGVsZXRlGA4gASgIEjAKBm1vZHVsZRgPIAEo",
            "DjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBNb2R1bGUSDgoGanBfa2V5",
            "GBAgASgJEhgKEGNvbmZpZ3VyYXRpb25faWQYESABKAQSDQoFb3JkZXIYEiAB",
            "KA0SGAoQdm9pZF9kcm9wX2NoYW5jZRgTIAEoDRISCgpyZW1vdGVfa2V5GBQg",
            "ASgJEkwKCnRpbWVmcmFtZXMYFSABKAsyOC5jb20uU3RlbGxhckFwcHMuU3Rl",
            "bGxhci5QSmFja3BvdENvbmZpZ3VyYXRpb25UaW1lRnJhbWVzEjsKB2pwX3R5",
            "cGUYGSABKA4yKi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRKYWNr",
            "cG90VHlwZSLEAgoLUEV2ZW50UHJpemUSEQoJZGV2aWNlX2lkGAEgASgEEhAK",
            "CHByaXplX2lkGAIgASgEEhIKCnByaXplX25hbWUYAyABKAkSEgoKYWNjdW11",
            "bGF0ZRgEIAEoBBIOCgZib3JkZXIYBSABKAQSEgoKYm9yZGVyX21pbhgGIAEo",
            "BBISCgpib3JkZXJfbWF4GAcgASgEEhMKC3N0YXJ0X3ZhbHVlGAggASgEEg8K",
            "B21pbl9iZXQYCSABKAQSDgoGbWluX2tmGAogASgFEg0KBWNvbG9yGAsgASgF",
            "Eg8KB3BlcmNlbnQYDCABKAISDgoGZGVsZXRlGA4gASgIEjAKBm1vZHVsZRgP",
            "IAEoDjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBNb2R1bGUSGAoQY29u",
            "ZmlndXJhdGlvbl9pZBgRIAEoBCKAAQofUEphY2twb3RDb25maWd1cmF0aW9u",
            "VGltZUZyYW1lcxIQCghDb29sZG93bhgBIAEoBBJLCgp0aW1lX2ZyYW1lGAIg",
            "AygLMjcuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEphY2twb3RDb25maWd1",
            "cmF0aW9uVGltZUZyYW1lIqkBCh5QSmFja3BvdENvbmZpZ3VyYXRpb25UaW1l",
            "RnJhbWUSOAoLZGF5X29mX3dlZWsYASABKA4yIy5jb20uU3RlbGxhckFwcHMu",
            "U3RlbGxhci5QRGF5T2ZXZWVrEh0KFXN0YXJ0X3RpbWVfaW5fbWludXRlcxgC",
            "IAEoAxIbChNlbmRfdGltZV9pbl9taW51dGVzGAMgASgDEhEKCWlzX2FjdGl2",
            "ZRgEIAEoCCJKCg5QRXZlbnRKYWNrcG90cxI4CghqYWNrcG90cxgBIAMoCzIm",
            "LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudEphY2twb3QiiwEKFlBF",
            "dmVudENvbW11bml0eUphY2twb3QSDQoFdG9rZW4YASABKAwSDQoFcGxhY2UY",
            "AiABKA0SDgoGYW1vdW50GAMgASgDEhEKCWRldmljZV9pZBgEIAEoBBIwCgZj",
            "bGllbnQYBSABKA4yIC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QQ2xpZW50",
            "IvkCChNQRXZlbnRDb25maWd1cmF0aW9uEkQKB2phY2twb3QYASABKAsyMy5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRDb25maWd1cmF0aW9uSmFj",
            "a3BvdBJDCgZkZXZpY2UYAiABKAsyMy5jb20uU3RlbGxhckFwcHMuU3RlbGxh",
            "ci5QRXZlbnRDb25maWd1cmF0aW9uQWNjb3VudBJLCgtmaW5hbF9ib251cxgD",
            "IAEoCzI2LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudEZpbmFsQm9u",
            "dXNDb25maWd1cmF0aW9uEkgKCWdlbmVyYXRvchgEIAEoCzI1LmNvbS5TdGVs",
            "bGFyQXBwcy5TdGVsbGFyLlBFdmVudEdlbmVyYXRvckNvbmZpZ3VyYXRpb24S",
            "QAoFcHJpemUYBSABKAsyMS5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZl",
            "bnRDb25maWd1cmF0aW9uUHJpemUihQIKH1BFdmVudEphY2twb3RHcm91cENv",
            "bmZpZ3VyYXRpb24SGgoSamFja3BvdF9ncm91cF9uYW1lGAEgASgJEhAKCGN1",
            "cnJlbmN5GAIgASgJEjAKBm1vZHVsZRgDIAEoDjIgLmNvbS5TdGVsbGFyQXBw",
            "cy5TdGVsbGFyLlBNb2R1bGUSEgoKYWNjb3VudF9pZBgEIAEoBBJKCg1jb25m",
            "aWd1cmF0aW9uGAUgASgLMjMuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEV2",
            "ZW50Q29uZmlndXJhdGlvbkphY2twb3QSDgoGanBfa2V5GAYgASgJEhIKCnJl",
            "bW90ZV9rZXkYByABKAki2wEKGlBFdmVudENvbmZpZ3VyYXRpb25KYWNrcG90",
            "EhoKEmphY2twb3RfZ3JvdXBfbmFtZRgBIAEoCRI4CghqYWNrcG90cxgCIAMo",
            "CzImLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudEphY2twb3QSDgoG",
            "anBfa2V5GAMgASgJEhIKCnJlbW90ZV9rZXkYBCABKAkSEQoJdGltZWZyYW1l",
            "GAUgASgEEjAKBm1vZHVsZRgGIAEoDjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyLlBNb2R1bGUiagoYUEV2ZW50Q29uZmlndXJhdGlvblByaXplEhgKEHBy",
            "aXplX2dyb3VwX25hbWUYASABKAkSNAoGcHJpemVzGAIgAygLMiQuY29tLlN0",
            "ZWxsYXJBcHBzLlN0ZWxsYXIuUEV2ZW50UHJpemUizAMKGlBFdmVudENvbmZp",
            "Z3VyYXRpb25BY2NvdW50EhMKC3ByZXNldF9uYW1lGAEgASgJEhIKCmFjY291",
            "bnRfaWQYAiABKAQSNwoHZm9ybWF0cxgDIAEoCzImLmNvbS5TdGVsbGFyQXBw",
            "cy5TdGVsbGFyLlBFdmVudEZvcm1hdHMSDwoHbWF4X3dpbhgEIAEoBBIQCghj",
            "dXJyZW5jeRgFIAEoCRIQCghsYW5ndWFnZRgJIAEoCRIQCghsb2dvX3VybBgL",
            "IAEoCRIUCgxkaXNhYmxlX2xvZ28YDCABKAgSMwoFZmxhZ3MYECADKAsyJC5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QQ2xpZW50RmxhZxJTCghzZXJ2aWNl",
            "cxgUIAMoCzJBLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudENvbmZp",
            "Z3VyYXRpb25BY2NvdW50LlNlcnZpY2VzRW50cnkaZQoNU2VydmljZXNFbnRy",
            "eRILCgNrZXkYASABKAUSQwoFdmFsdWUYAiABKAsyNC5jb20uU3RlbGxhckFw",
            "cHMuU3RlbGxhci5QQ29uZmlndXJhdGlvbkRldmljZVNlcnZpY2U6AjgBIikK",
            "C1BDbGllbnRGbGFnEgsKA2tleRgBIAEoCRINCgV2YWx1ZRgCIAEoCSJMCiFQ",
            "RXZlbnRBY2NvdW50Q29uZmlndXJhdGlvbkNoYW5nZWQSEgoKYWNjb3VudF9p",
            "ZBgBIAMoBBITCgtwcmVzZXRfbmFtZRgCIAEoCSKVAQogUEV2ZW50UHJlc2V0",
            "Q29uZmlndXJhdGlvbkNoYW5nZWQSEwoLcHJlc2V0X25hbWUYAiABKAkSEAoI",
            "Y3VycmVuY3kYAyABKAkSSgoNY29uZmlndXJhdGlvbhgEIAEoCzIzLmNvbS5T",
            "dGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudENvbmZpZ3VyYXRpb25BY2NvdW50",
            "Is4BCg1QRXZlbnRGb3JtYXRzEhQKDHZhbHVlX2Zvcm1hdBgBIAEoCRISCgpi",
            "ZXRfZm9ybWF0GAQgASgJEhIKCndpbl9mb3JtYXQYAiABKAkSFgoOamFja3Bv",
            "dF9mb3JtYXQYAyABKAkSFgoOZW50cmllc19mb3JtYXQYBSABKAkSFwoPd2lu",
            "bmluZ3NfZm9ybWF0GAYgASgJEhoKEmZpbmFsX2JvbnVzX2Zvcm1hdBgHIAEo",
            "CRIaChJwcm9tb19ib251c19mb3JtYXQYCCABKAkirQIKDFBFdmVudERldmlj",
            "ZRINCgV0b2tlbhgBIAEoDBIKCgJpZBgCIAEoBBISCgphY2NvdW50X2lkGAMg",
            "ASgEEjwKBnBsYWNlcxgEIAEoCzIsLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFy",
            "LlBFdmVudEJpbGxpbmdQbGFjZXMSOQoIamFja3BvdHMYBSABKAsyJy5jb20u",
            "U3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRKYWNrcG90cxJDCgZjb25maWcY",
            "BiABKAsyMy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRDb25maWd1",
            "cmF0aW9uQWNjb3VudBIwCgZjbGllbnQYByABKA4yIC5jb20uU3RlbGxhckFw",
            "cHMuU3RlbGxhci5QQ2xpZW50IoMEChtQQ29uZmlndXJhdGlvbkRldmljZVNl",
            "cnZpY2USEQoJaXNfYWN0aXZlGAEgASgIEgwKBGJldHMYAiADKA0SDwoHbWF4",
            "X3dpbhgDIAEoBBIxCgNydHAYBCABKA4yJC5jb20uU3RlbGxhckFwcHMuU3Rl",
            "bGxhci5QQmlsbGluZ1JUUBIRCglnZW5lcmF0b3IYBSABKAkSDAoEc2tpbhgG",
            "IAEoBRIMCgRsb2dvGAcgASgFEhAKCG1lc3NhZ2VzGAggAygJEg8KB2pwX2tl",
            "eXMYCSADKAkSOQoLY3VzdG9tX3NraW4YCiABKAsyJC5jb20uU3RlbGxhckFw",
            "cHMuU3RlbGxhci5QQ3VzdG9tU2tpbhISCgpiYW5uZXJfdXJsGAsgASgJEjcK",
            "B2Zvcm1hdHMYDCABKAsyJi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZl",
            "bnRGb3JtYXRzEkoKC3ByaXplX3Bvb2xzGA4gASgLMjUuY29tLlN0ZWxsYXJB",
            "cHBzLlN0ZWxsYXIuUEV2ZW50R2VuZXJhdG9yQ29uZmlndXJhdGlvbhIcChRp",
            "bmRpdmlkdWFsX2dlbmVyYXRvchgPIAEoCBITCgtyZW1vdGVfa2V5cxgQIAMo",
            "CRITCgtkZWZhdWx0X2JldBgRIAEoDRIRCglsdWNreV9iZXQYEiABKA0iQQoL",
            "UEN1c3RvbVNraW4SEgoKYmFja2dyb3VuZBgBIAEoBRIMCgRza2luGAIgASgF",
            "EhAKCGVsZW1lbnRzGAMgAygFIsYDChxQRXZlbnRHZW5lcmF0b3JDb25maWd1",
            "cmF0aW9uEgwKBG5hbWUYASABKAkSSgoLcHJpemVfcG9vbHMYAiADKAsyNS5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRQcml6ZVBvb2xDb25maWd1",
            "cmF0aW9uEhgKEHByaXplX3Bvb2xfaG91cnMYAyABKAQSFAoMZHJvcF9hY2Nv",
            "dW50GAQgASgBEhUKDWx1Y2t5X2FjY291bnQYBSABKA0SMAoGbW9kdWxlGAYg",
            "ASgOMiAuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUE1vZHVsZRJJCgVwaWxv",
            "dBgKIAEoCzI6LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudEdlbmVy",
            "YXRvckNvbmZpZ3VyYXRpb25QaWxvdBITCgtwaWxvdF9ib29zdBgOIAEoCBIU",
            "CgxtaW5fc3RhcnRfa2YYFCABKA0SFAoMbWF4X3N0YXJ0X2tmGBUgASgNEhYK",
            "Dm1pbl9kZWxheV90aW1lGBYgASgNEhYKDm1heF9kZWxheV90aW1lGBcgASgN",
            "EhcKD3RpbWVfYmVmb3JlX2VuZBgYIAEoDSJbCiFQRXZlbnRHZW5lcmF0b3JD",
            "b25maWd1cmF0aW9uUGlsb3QSCwoDcnRwGAEgASgBEhgKEGRyb3BfcHJvYmFi",
            "aWxpdHkYAyABKAESDwoHbWF4X3dpbhgEIAEoBCLYAQocUEV2ZW50UHJpemVQ",
            "b29sQ29uZmlndXJhdGlvbhITCgtjdXJyZW50X3J0cBgBIAEoARITCgtwcm9i",
            "YWJpbGl0eRgCIAEoARIgChhkcm9wX2FjY291bnRfcHJvYmFiaWxpdHkYAyAB",
            "KAESIQoZbHVja3lfYWNjb3VudF9wcm9iYWJpbGl0eRgFIAEoDRJJCgVwaWxv",
            "dBgKIAEoCzI6LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudEdlbmVy",
            "YXRvckNvbmZpZ3VyYXRpb25QaWxvdCLWAQojUEV2ZW50Q29tbXVuaXR5SmFj",
            "a3BvdENvbmZpZ3VyYXRpb24SMAoGbW9kdWxlGAEgASgOMiAuY29tLlN0ZWxs",
            "YXJBcHBzLlN0ZWxsYXIuUE1vZHVsZRIRCglnZW5lcmF0b3IYAiABKAkSEAoI",
            "Y3VycmVuY3kYAyABKAkSEgoKYm9yZGVyX21pbhgEIAEoBBISCgpib3JkZXJf",
            "bWF4GAUgASgEEg8KB3BlcmNlbnQYBiABKA0SDwoHZHJvcF9rZhgHIAEoDRIO",
            "CgZkZWxldGUYCCABKAgi+AEKDlBFdmVudEFjdGl2YXRlEgsKA3BpbhgBIAEo",
            "CRIQCghjdXJyZW5jeRgCIAEoCRISCgphY2NvdW50X2lkGAMgASgEEkoKDWNv",
            "bmZpZ3VyYXRpb24YBCABKAsyMy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5Q",
            "RXZlbnRDb25maWd1cmF0aW9uQWNjb3VudBJLCgtmaW5hbF9ib251cxgFIAEo",
            "CzI2LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBFdmVudEZpbmFsQm9udXND",
            "b25maWd1cmF0aW9uEhoKEmphY2twb3RfZ3JvdXBfbmFtZRgGIAEoCSL8AQoR",
            "UEV2ZW50QWN0aXZhdGVPVFASDAoEY29kZRgBIAEoCRIQCghjdXJyZW5jeRgC",
            "IAEoCRISCgphY2NvdW50X2lkGAMgASgEEkoKDWNvbmZpZ3VyYXRpb24YBCAB",
            "KAsyMy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRDb25maWd1cmF0",
            "aW9uQWNjb3VudBJLCgtmaW5hbF9ib251cxgFIAEoCzI2LmNvbS5TdGVsbGFy",
            "QXBwcy5TdGVsbGFyLlBFdmVudEZpbmFsQm9udXNDb25maWd1cmF0aW9uEhoK",
            "EmphY2twb3RfZ3JvdXBfbmFtZRgGIAEoCSKCAwoLUEV2ZW50U3RhdGUSOAoF",
            "ZHVtbXkYASABKAsyKS5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRHVtbXlF",
            "dmVudFN0YXRlEjgKBXBpbG90GAIgASgLMikuY29tLlN0ZWxsYXJBcHBzLlN0",
            "ZWxsYXIuUFBpbG90RXZlbnRTdGF0ZRJDCgtzcGxpdF9waWxvdBgDIAEoCzIu",
            "LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBTcGxpdFBpbG90RXZlbnRTdGF0",
            "ZRJACglibGFja2phY2sYBCABKAsyLS5jb20uU3RlbGxhckFwcHMuU3RlbGxh",
            "ci5QQmxhY2tqYWNrRXZlbnRTdGF0ZRI+Cghmb290YmFsbBgFIAEoCzIsLmNv",
            "bS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBGb290YmFsbEV2ZW50U3RhdGUSOAoF",
            "cGlnZ3kYBiABKAsyKS5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGlnZ3lF",
            "dmVudFN0YXRlIr0CCh1QRXZlbnRGaW5hbEJvbnVzQ29uZmlndXJhdGlvbhIQ",
            "CghjdXJyZW5jeRgBIAEoCRJZCgpzdW1fbGFkZGVyGAIgAygLMkUuY29tLlN0",
            "ZWxsYXJBcHBzLlN0ZWxsYXIuUEV2ZW50RmluYWxCb251c0NvbmZpZ3VyYXRp",
            "b24uU3VtTGFkZGVyRW50cnkSEgoKYWNjb3VudF9pZBgDIAEoBBIMCgRuYW1l",
            "GAQgASgJEjAKBm1vZHVsZRgFIAEoDjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyLlBNb2R1bGUaWwoOU3VtTGFkZGVyRW50cnkSCwoDa2V5GAEgASgFEjgK",
            "BXZhbHVlGAIgASgLMikuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuRmluYWxC",
            "b251c0xhZGRlcjoCOAEiswEKEEZpbmFsQm9udXNMYWRkZXISRQoGbGFkZGVy",
            "GAEgAygLMjUuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuRmluYWxCb251c0xh",
            "ZGRlci5MYWRkZXJFbnRyeRpYCgtMYWRkZXJFbnRyeRILCgNrZXkYASABKAMS",
            "OAoFdmFsdWUYAiABKAsyKS5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRmlu",
            "YWxCb251c1BhcmFtOgI4ASKGAQoQUEZpbmFsQm9udXNQYXJhbRI0CgNzdW0Y",
            "ASABKAsyJy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRmluYWxCb251c1N1",
            "bRI8CgdwZXJjZW50GAIgASgLMisuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIu",
            "UEZpbmFsQm9udXNQZXJjZW50Ih0KDlBGaW5hbEJvbnVzU3VtEgsKA3N1bRgB",
            "IAEoAyIlChJQRmluYWxCb251c1BlcmNlbnQSDwoHcGVyY2VudBgBIAEoAyLo",
            "BAoKUEdhbWVFdmVudBI7CgdiYWxhbmNlGAEgASgLMiouY29tLlN0ZWxsYXJB",
            "cHBzLlN0ZWxsYXIuUEdhbWVFdmVudEJhbGFuY2USOwoHamFja3BvdBgCIAEo",
            "CzIqLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBHYW1lRXZlbnRKYWNrcG90",
            "EkIKC2ZpbmFsX2JvbnVzGAMgASgLMi0uY29tLlN0ZWxsYXJBcHBzLlN0ZWxs",
            "YXIuUEdhbWVFdmVudEZpbmFsQm9udXMSOwoHcmVzdGFydBgEIAEoCzIqLmNv",
            "bS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBHYW1lRXZlbnRSZXN0YXJ0ElAKEmNv",
            "bW11bml0eV9qYWNrcG90cxgFIAEoCzI0LmNvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyLlBHYW1lRXZlbnRDb21tdW5pdHlKYWNrcG90cxJMChByZWZlcnJlcl9j",
            "aGFuZ2VkGAYgASgLMjIuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEdhbWVF",
            "dmVudFJlZmVycmVyQ2hhbmdlZBI8Cgh0YWtlX2JldBgHIAEoCzIqLmNvbS5T",
            "dGVsbGFyQXBwcy5TdGVsbGFyLlBHYW1lRXZlbnRUYWtlQmV0EkgKDmdsb2Jh",
            "bF9qYWNrcG90GAggASgLMjAuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEdh",
            "bWVFdmVudEdsb2JhbEphY2twb3QSNwoFcHJpemUYCSABKAsyKC5jb20uU3Rl",
            "bGxhckFwcHMuU3RlbGxhci5QR2FtZUV2ZW50UHJpemUiRAoRUEdhbWVFdmVu",
            "dEJhbGFuY2USDQoFcGxhY2UYASABKA0SEAoIcmVmZXJyZXIYAiABKAQSDgoG",
            "YW1vdW50GAMgASgDImsKEVBHYW1lRXZlbnRKYWNrcG90EjcKB2phY2twb3QY",
            "ASABKAsyJi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QRXZlbnRKYWNrcG90",
            "Eg4KBmFtb3VudBgCIAEoAxINCgVwbGFjZRgDIAEoDSJVCg9QR2FtZUV2ZW50",
            "UHJpemUSMwoFcHJpemUYASABKAsyJC5jb20uU3RlbGxhckFwcHMuU3RlbGxh",
            "ci5QRXZlbnRQcml6ZRINCgVwbGFjZRgCIAEoDSKNAgoXUEdhbWVFdmVudEds",
            "b2JhbEphY2twb3QSNwoHamFja3BvdBgBIAEoCzImLmNvbS5TdGVsbGFyQXBw",
            "cy5TdGVsbGFyLlBFdmVudEphY2twb3QSDgoGYW1vdW50GAIgASgDEg0KBXBs",
            "YWNlGAMgASgNEhEKCXNob3BfbmFtZRgEIAEoCRINCgV0b2tlbhgFIAEoDBIz",
            "CgljbGllbnRfaWQYBiABKA4yIC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5Q",
            "Q2xpZW50EhEKCWRldmljZV9pZBgHIAEoBBIwCgZtb2R1bGUYCCABKA4yIC5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QTW9kdWxlIjUKFFBHYW1lRXZlbnRG",
            "aW5hbEJvbnVzEg0KBXBsYWNlGAEgASgNEg4KBmFtb3VudBgDIAEoAyIfChFQ",
            "R2FtZUV2ZW50UmVzdGFydBIKCgJvaxgBIAEoCCKFAQobUEdhbWVFdmVudENv",
            "bW11bml0eUphY2twb3RzEhEKCXRvdGFsX3dpbhgBIAEoAxIQCghjdXJyZW5j",
            "eRgCIAEoCRJBCghqYWNrcG90cxgDIAMoCzIvLmNvbS5TdGVsbGFyQXBwcy5T",
            "dGVsbGFyLlBFdmVudENvbW11bml0eUphY2twb3QiTgoaUEdhbWVFdmVudENv",
            "bW11bml0eUphY2twb3QSEQoJZGV2aWNlX2lkGAEgASgEEg0KBXBsYWNlGAIg",
            "ASgNEg4KBmFtb3VudBgDIAEoAyItChlQR2FtZUV2ZW50UmVmZXJyZXJDaGFu",
            "Z2VkEhAKCHJlZmVycmVyGAEgASgEImUKEVBHYW1lRXZlbnRUYWtlQmV0EjAK",
            "BmNsaWVudBgCIAEoDjIgLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBDbGll",
            "bnQSCwoDd2luGAQgASgFEhEKCWRldmljZV9pZBgFIAEoBCrJAQoMUEV2ZW50",
            "U3RhdHVzEiQKIFBfUVVFVUVfQ0FTSF9ERVNLX1NUQVRVU19VTktOT1dOEAAS",
            "HwobUF9RVUVVRV9DQVNIX0RFU0tfU1RBVFVTX09LEAESJgohUF9RVUVVRV9D",
            "QVNIX0RFU0tfU1RBVFVTX1JFSkVDVEVEEJADEiUKIFBfUVVFVUVfQ0FTSF9E",
            "RVNLX1NUQVRVU19USU1FT1VUEJgDEiMKHlBfUVVFVUVfQ0FTSF9ERVNLX1NU",
            "QVRVU19FUlJPUhD0Ayp3ChFQRXZlbnRKYWNrcG90VHlwZRIgChxQX0VWRU5U",
            "X0pBQ0tQT1RfVFlQRV9ERUZBVUxUEAASHwobUF9FVkVOVF9KQUNLUE9UX1RZ",
            "UEVfR0xPQkFMEAESHwobUF9FVkVOVF9KQUNLUE9UX1RZUEVfUkVNT1RFEAJC",
            "QAoXY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXJQAaoCIlN0ZWxsYXJCZXRzLklu",
            "dGVybmFsLlByb3RvLlN0ZWxsYXJiBnByb3RvMw=="));
      // The two dependency descriptors are read here, which runs their own static constructors
      // before this descriptor is built; the library checks them against the imports recorded in
      // the decoded bytes. The outer type info lists the two file-level enums, no extensions, and
      // 47 message entries that the library pairs with the schema's messages by position. Within
      // each entry, the property names are matched to the message's fields by position, so
      // PEventBilling's seven names, Trx through Module, require exactly seven fields in that
      // order. No entry names any oneofs. The entries for PEventConfigurationAccount,
      // PEventFinalBonusConfiguration and FinalBonusLadder each carry one null nested slot,
      // meaning a nested message that has no CLR class of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.Cylarel.CylarelCommonReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelStateReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventStatus), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpotType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventInternalRequest), global::ZalmeNo.Internal.Proto.Cylarel.PEventInternalRequest.Parser, new[]{ "DeviceId", "PlaceId", "GroupId", "Trx", "Timestamp", "AccountId", "UserId", "RemoteIp", "ClientId", "Billing", "Game", "Jackpot", "Activate", "State", "ActivateOtp", "Referrer", "Prize", "Configuration", "Devices", "DeviceList", "CommitHash" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventInternalResponse), global::ZalmeNo.Internal.Proto.Cylarel.PEventInternalResponse.Parser, new[]{ "DeviceId", "PlaceId", "GroupId", "Trx", "Timestamp", "Billing", "Game", "Jackpot", "State", "Device", "ActivateDevice", "AccountConfigurationChanged", "PresetConfigurationChanged", "Configuration", "DevicesList", "Devices", "CommitHash", "Status", "StatusDescription" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventBilling), global::ZalmeNo.Internal.Proto.Cylarel.PEventBilling.Parser, new[]{ "Trx", "Currency", "Type", "Delta", "Result", "Operation", "Module" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventBillingPlaces), global::ZalmeNo.Internal.Proto.Cylarel.PEventBillingPlaces.Parser, new[]{ "Places" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventBillingPlace), global::ZalmeNo.Internal.Proto.Cylarel.PEventBillingPlace.Parser, new[]{ "PlaceId", "Counters", "Currency" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventGame), global::ZalmeNo.Internal.Proto.Cylarel.PEventGame.Parser, new[]{ "Module", "State", "Bet", "Line", "Bonus", "Win", "Kf", "MinBet", "Events", "StateId", "Cost", "Pay" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot), global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpot.Parser, new[]{ "DeviceId", "JackpotId", "JackpotName", "Accumulate", "Border", "BorderMin", "BorderMax", "StartValue", "MinBet", "MinKf", "Color", "Percent", "Trx", "Delete", "Module", "JpKey", "ConfigurationId", "Order", "VoidDropChance", "RemoteKey", "Timeframes", "JpType" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize), global::ZalmeNo.Internal.Proto.Cylarel.PEventPrize.Parser, new[]{ "DeviceId", "PrizeId", "PrizeName", "Accumulate", "Border", "BorderMin", "BorderMax", "StartValue", "MinBet", "MinKf", "Color", "Percent", "Delete", "Module", "ConfigurationId" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PJackpotConfigurationTimeFrames), global::ZalmeNo.Internal.Proto.Cylarel.PJackpotConfigurationTimeFrames.Parser, new[]{ "Cooldown", "TimeFrame" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PJackpotConfigurationTimeFrame), global::ZalmeNo.Internal.Proto.Cylarel.PJackpotConfigurationTimeFrame.Parser, new[]{ "DayOfWeek", "StartTimeInMinutes", "EndTimeInMinutes", "IsActive" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots), global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpots.Parser, new[]{ "Jackpots" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpot), global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpot.Parser, new[]{ "Token", "Place", "Amount", "DeviceId", "Client" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventConfiguration), global::ZalmeNo.Internal.Proto.Cylarel.PEventConfiguration.Parser, new[]{ "Jackpot", "Device", "FinalBonus", "Generator", "Prize" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpotGroupConfiguration), global::ZalmeNo.Internal.Proto.Cylarel.PEventJackpotGroupConfiguration.Parser, new[]{ "JackpotGroupName", "Currency", "Module", "AccountId", "Configuration", "JpKey", "RemoteKey" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventConfigurationJackpot), global::ZalmeNo.Internal.Proto.Cylarel.PEventConfigurationJackpot.Parser, new[]{ "JackpotGroupName", "Jackpots", "JpKey", "RemoteKey", "Timeframe", "Module" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventConfigurationPrize), global::ZalmeNo.Internal.Proto.Cylarel.PEventConfigurationPrize.Parser, new[]{ "PrizeGroupName", "Prizes" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventConfigurationAccount), global::ZalmeNo.Internal.Proto.Cylarel.PEventConfigurationAccount.Parser, new[]{ "PresetName", "AccountId", "Formats", "MaxWin", "Currency", "Language", "LogoUrl", "DisableLogo", "Flags", "Services" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PClientFlag), global::ZalmeNo.Internal.Proto.Cylarel.PClientFlag.Parser, new[]{ "Key", "Value" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventAccountConfigurationChanged), global::ZalmeNo.Internal.Proto.Cylarel.PEventAccountConfigurationChanged.Parser, new[]{ "AccountId", "PresetName" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventPresetConfigurationChanged), global::ZalmeNo.Internal.Proto.Cylarel.PEventPresetConfigurationChanged.Parser, new[]{ "PresetName", "Currency", "Configuration" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventFormats), global::ZalmeNo.Internal.Proto.Cylarel.PEventFormats.Parser, new[]{ "ValueFormat", "BetFormat", "WinFormat", "JackpotFormat", "EntriesFormat", "WinningsFormat", "FinalBonusFormat", "PromoBonusFormat" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventDevice), global::ZalmeNo.Internal.Proto.Cylarel.PEventDevice.Parser, new[]{ "Token", "Id", "AccountId", "Places", "Jackpots", "Config", "Client" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PConfigurationDeviceService), global::ZalmeNo.Internal.Proto.Cylarel.PConfigurationDeviceService.Parser, new[]{ "IsActive", "Bets", "MaxWin", "Rtp", "Generator", "Skin", "Logo", "Messages", "JpKeys", "CustomSkin", "BannerUrl", "Formats", "PrizePools", "IndividualGenerator", "RemoteKeys", "DefaultBet", "LuckyBet" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PCustomSkin), global::ZalmeNo.Internal.Proto.Cylarel.PCustomSkin.Parser, new[]{ "Background", "Skin", "Elements" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfiguration), global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfiguration.Parser, new[]{ "Name", "PrizePools", "PrizePoolHours", "DropAccount", "LuckyAccount", "Module", "Pilot", "PilotBoost", "MinStartKf", "MaxStartKf", "MinDelayTime", "MaxDelayTime", "TimeBeforeEnd" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot), global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot.Parser, new[]{ "Rtp", "DropProbability", "MaxWin" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventPrizePoolConfiguration), global::ZalmeNo.Internal.Proto.Cylarel.PEventPrizePoolConfiguration.Parser, new[]{ "CurrentRtp", "Probability", "DropAccountProbability", "LuckyAccountProbability", "Pilot" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpotConfiguration), global::ZalmeNo.Internal.Proto.Cylarel.PEventCommunityJackpotConfiguration.Parser, new[]{ "Module", "Generator", "Currency", "BorderMin", "BorderMax", "Percent", "DropKf", "Delete" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventActivate), global::ZalmeNo.Internal.Proto.Cylarel.PEventActivate.Parser, new[]{ "Pin", "Currency", "AccountId", "Configuration", "FinalBonus", "JackpotGroupName" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventActivateOTP), global::ZalmeNo.Internal.Proto.Cylarel.PEventActivateOTP.Parser, new[]{ "Code", "Currency", "AccountId", "Configuration", "FinalBonus", "JackpotGroupName" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventState), global::ZalmeNo.Internal.Proto.Cylarel.PEventState.Parser, new[]{ "Dummy", "Pilot", "SplitPilot", "Blackjack", "Football", "Piggy" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PEventFinalBonusConfiguration), global::ZalmeNo.Internal.Proto.Cylarel.PEventFinalBonusConfiguration.Parser, new[]{ "Currency", "SumLadder", "AccountId", "Name", "Module" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.FinalBonusLadder), global::ZalmeNo.Internal.Proto.Cylarel.FinalBonusLadder.Parser, new[]{ "Ladder" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PFinalBonusParam), global::ZalmeNo.Internal.Proto.Cylarel.PFinalBonusParam.Parser, new[]{ "Sum", "Percent" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PFinalBonusSum), global::ZalmeNo.Internal.Proto.Cylarel.PFinalBonusSum.Parser, new[]{ "Sum" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PFinalBonusPercent), global::ZalmeNo.Internal.Proto.Cylarel.PFinalBonusPercent.Parser, new[]{ "Percent" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEvent), global::ZalmeNo.Internal.Proto.Cylarel.PGameEvent.Parser, new[]{ "Balance", "Jackpot", "FinalBonus", "Restart", "CommunityJackpots", "ReferrerChanged", "TakeBet", "GlobalJackpot", "Prize" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventBalance), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventBalance.Parser, new[]{ "Place", "Referrer", "Amount" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventJackpot), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventJackpot.Parser, new[]{ "Jackpot", "Amount", "Place" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventPrize), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventPrize.Parser, new[]{ "Prize", "Place" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventGlobalJackpot), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventGlobalJackpot.Parser, new[]{ "Jackpot", "Amount", "Place", "ShopName", "Token", "ClientId", "DeviceId", "Module" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventFinalBonus), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventFinalBonus.Parser, new[]{ "Place", "Amount" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventRestart), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventRestart.Parser, new[]{ "Ok" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventCommunityJackpots), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventCommunityJackpots.Parser, new[]{ "TotalWin", "Currency", "Jackpots" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventCommunityJackpot), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventCommunityJackpot.Parser, new[]{ "DeviceId", "Place", "Amount" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventReferrerChanged), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventReferrerChanged.Parser, new[]{ "Referrer" }, null, null, null, null)
            , new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PGameEventTakeBet), global::ZalmeNo.Internal.Proto.Cylarel.PGameEventTakeBet.Parser, new[]{ "Client", "Win", "DeviceId" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

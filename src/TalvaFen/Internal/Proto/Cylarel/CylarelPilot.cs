#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  /// <summary>Holder for reflection information generated from Cylarel_pilot.proto</summary>
  public static partial class CylarelPilotReflection {

    #region Descriptor
    /// <summary>File descriptor for Cylarel_pilot.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The C# runtime runs the static constructor before the first access to any static member,
      // so this getter returns the built descriptor rather than null. If the constructor threw,
      // every access instead raises a TypeInitializationException that wraps the original error.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor, and never written anywhere else in this class. It
    /// is read only through the Descriptor property.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain, and the runtime guarantees that only one thread executes
    /// it. Reading CylarelEventsReflection.Descriptor and CylarelCommonReflection.Descriptor inside
    /// it triggers those types' initializers first. Any failure in them therefore surfaces here as
    /// a type initialization error.
    /// </summary>
    static CylarelPilotReflection() {
      // The pieces are concatenated into one Base64 text and decoded into the serialized
      // descriptor bytes. Convert.FromBase64String throws a FormatException if any piece breaks
      // the Base64 alphabet or padding. The schema held in these bytes has to stay in step with
      // the type list passed to FromGeneratedCode below. Changing one piece without the other
      // leaves the runtime with a descriptor that no longer matches the classes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNTdGVsbGFyX3BpbG90LnByb3RvEhdjb20uU3RlbGxhckFwcHMuU3RlbGxh",
            "choUU3RlbGxhcl9ldmVudHMucHJvdG8aFFN0ZWxsYXJfY29tbW9uLnByb3Rv",
            "IuQEChFQUGlsb3RHYW1lUmVxdWVzdBINCgV0b2tlbhgBIAEoDBILCgN0cngY",
            "AiABKAwSMQoEcGluZxgUIAEoCzIjLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFy",
            "LlBQaWxvdFBpbmcSLwoDYmV0GBYgASgLMiIuY29tLlN0ZWxsYXJBcHBzLlN0",
            "ZWxsYXIuUFBpbG90QmV0EjQKBnVuX2JldBgXIAEoCzIkLmNvbS5TdGVsbGFy",
            "QXBwcy5TdGVsbGFyLlBQaWxvdFVuQmV0EjEKBHRha2UYGCABKAsyIy5jb20u",
            "U3RlbGxhckFwcHMuU3RlbGxhci5QUGlsb3RUYWtlEjEKBGluZm8YGSABKAsy",
            "Iy5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGlsb3RJbmZvEi8KA2J1eRgb",
            "IAEoCzIiLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBQaWxvdEJ1eRIxCgRr",
            "ZXlzGBwgASgLMiMuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBpbG90S2V5",
            "cxIxCgRsb2dvGB0gASgLMiMuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBp",
            "bG90TG9nbxIXCg9uZWlnaGJvcnNfY291bnQYMiABKA0SEgoKc3RhdGVfaW5m",
            "bxhlIAEoCBIRCglnYW1lX2luZm8YZiABKAgSFQoNamFja3BvdHNfaW5mbxhn",
            "IAEoCBIUCgxwbGF5ZXJzX2luZm8YaCABKAgSGQoRY3VycmVudF9iZXRzX2lu",
            "Zm8YaSABKAgSFAoMaGlzdG9yeV9pbmZvGGogASgIIo0HChJQUGlsb3RHYW1l",
            "UmVzcG9uc2USCwoDdHJ4GAIgASgMEjUKBnN0YXR1cxgDIAEoDjIlLmNvbS5T",
            "dGVsbGFyQXBwcy5TdGVsbGFyLlBQaWxvdFN0YXR1cxIaChJzdGF0dXNfZGVz",
            "Y3JpcHRpb24YBCABKAkSMwoFc3RhdGUYBiABKAsyJC5jb20uU3RlbGxhckFw",
            "cHMuU3RlbGxhci5QUGlsb3RTdGF0ZRIPCgdoaXN0b3J5GAkgAygDEjAKBGJv",
            "dHMYCiADKAsyIi5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGlsb3RCb3QS",
            "DAoEbmFtZRgMIAEoCRI5CghqYWNrcG90cxgNIAEoCzInLmNvbS5TdGVsbGFy",
            "QXBwcy5TdGVsbGFyLlBFdmVudEphY2twb3RzEjEKBHBpbmcYFCABKAsyIy5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGlsb3RQaW5nEi8KA2JldBgWIAEo",
            "CzIiLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBQaWxvdEJldBI0CgZ1bl9i",
            "ZXQYFyABKAsyJC5jb20uU3RlbGxhckFwcHMuU3RlbGxhci5QUGlsb3RVbkJl",
            "dBIxCgR0YWtlGBggASgLMiMuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBp",
            "bG90VGFrZRIxCgRpbmZvGBkgASgLMiMuY29tLlN0ZWxsYXJBcHBzLlN0ZWxs",
            "YXIuUFBpbG90SW5mbxJICg1wbGF5ZXJzX2NvdW50GBogASgLMjEuY29tLlN0",
            "ZWxsYXJBcHBzLlN0ZWxsYXIuUFBpbG90VXBkYXRlUGxheWVyc0NvdW50Ei8K",
            "A2J1eRgbIAEoCzIiLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBQaWxvdEJ1",
            "eRIxCgRrZXlzGBwgASgLMiMuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBp",
            "bG90S2V5cxIxCgRsb2dvGB0gASgLMiMuY29tLlN0ZWxsYXJBcHBzLlN0ZWxs",
            "YXIuUFBpbG90TG9nbxJACgxjdXJyZW50X2JldHMYHiABKAsyKi5jb20uU3Rl",
            "bGxhckFwcHMuU3RlbGxhci5QUGlsb3RDdXJyZW50QmV0cxIzCgVldmVudBgo",
            "IAEoCzIkLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBQaWxvdEV2ZW50IscB",
            "CglQUGlsb3RCb3QSCgoCaWQYASABKAQSDQoFcGxhY2UYAyABKA0SCwoDYmV0",
            "GAUgASgEEgsKA3dpbhgGIAEoBBIKCgJrZhgHIAEoBBINCgVyb3VuZBgIIAEo",
            "BBISCgpjcmVhdGVkX2F0GAkgASgDEg4KBndpbl9hdBgKIAEoAxIRCglpc19w",
            "bGF5ZXIYCyABKAgSMwoJY2xpZW50X2lkGAwgASgOMiAuY29tLlN0ZWxsYXJB",
            "cHBzLlN0ZWxsYXIuUENsaWVudCIwChhQUGlsb3RVcGRhdGVQbGF5ZXJzQ291",
            "bnQSFAoMcGxheWVyX2NvdW50GAEgASgNIo4CCgtQUGlsb3RTdGF0ZRIKCgJp",
            "ZBgBIAEoBBI8CgpnYW1lX3N0YXRlGAIgASgOMiguY29tLlN0ZWxsYXJBcHBz",
            "LlN0ZWxsYXIuUEV2ZW50R2FtZVN0YXRlEgwKBHRpY2sYAyABKAQSDQoFdmFs",
            "dWUYBCABKAQSFQoNdGlja19pbnRlcnZhbBgGIAEoBBISCgpzdGFydF90aW1l",
            "GAogASgDEhAKCGVuZF90aW1lGAsgASgDEhQKDGN1cnJlbnRfdGltZRgMIAEo",
            "AxIMCgRuYW1lGA0gASgJEhEKCXVuaXF1ZV9pZBgOIAEoBBISCgptdWx0X2Fj",
            "Y2VsGA8gASgCEhAKCGlzX3R1cmJvGBQgASgIIrwBCglQUGlsb3RCZXQSDQoF",
            "cGxhY2UYASABKA0SCwoDYmV0GAIgASgEEgoKAmlkGAMgASgEEgsKA3dpbhgE",
            "IAEoBBIKCgJrZhgFIAEoBBI4CgZzdGF0dXMYBiABKA4yKC5jb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhci5QUGlsb3RCZXRTdGF0dXMSEAoIY3VycmVuY3kYByAB",
            "KAkSEAoIc3RhdGVfaWQYCCABKAQSEAoIaXNfbHVja3kYCSABKAgiRQoRUFBp",
            "bG90Q3VycmVudEJldHMSMAoEYmV0cxgBIAMoCzIiLmNvbS5TdGVsbGFyQXBw",
            "cy5TdGVsbGFyLlBQaWxvdEJldCIoCgtQUGlsb3RVbkJldBINCgVwbGFjZRgB",
            "IAEoDRIKCgJpZBgDIAEoBCJ1CgpQUGlsb3RUYWtlEg0KBXBsYWNlGAEgASgN",
            "EgwKBHRpY2sYAiABKAQSCgoCaWQYAyABKAQSDQoFdmFsdWUYBCABKAQSCgoC",
            "a2YYBSABKAQSEAoIc3RhdGVfa2YYBiABKAQSEQoJYXV0b190YWtlGAcgASgI",
            "IhsKCVBQaWxvdEJ1eRIOCgZhbW91bnQYASABKAQi7gMKClBQaWxvdEluZm8S",
            "DAoEYmV0cxgBIAMoDRIPCgd2ZXJzaW9uGAIgASgEEg4KBm9ubGluZRgDIAEo",
            "DRITCgt2YWx1ZUZvcm1hdBgEIAEoCRIxCgRza2luGAUgASgOMiMuY29tLlN0",
            "ZWxsYXJBcHBzLlN0ZWxsYXIuUFBpbG90U2tpbhIPCgdtZXNzYWdlGAYgAygJ",
            "EhIKCnN0YXRlX25hbWUYCCABKAkSEAoIbG9nb191cmwYCSABKAkSEAoIbGFu",
            "Z3VhZ2UYCiABKAkSFAoMZGlzYWJsZV9sb2dvGAsgASgIEj4KC2N1c3RvbV9z",
            "a2luGAwgASgLMikuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBpbG90Q3Vz",
            "dG9tU2tpbhISCgpiYW5uZXJfdXJsGA0gASgJEhAKCHJlZmVycmVyGA4gASgE",
            "EhcKD3Nob3dfZGlzY2xhaW1lchgPIAEoCBIzCgVmbGFncxgQIAMoCzIkLmNv",
            "bS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBDbGllbnRGbGFnEiAKGGlzX2xpZ2h0",
            "X2Jsb2NrX2hvbWVfcGxheRgRIAEoCBIfChdpc19oYXJkX2Jsb2NrX2hvbWVf",
            "cGxheRgSIAEoCBITCgtkZWZhdWx0X2JldBgTIAEoDSJUChBQUGlsb3RDdXN0",
            "b21Ta2luEhIKCmJhY2tncm91bmQYASABKAUSEwoLcm9ja2V0X3NraW4YAiAB",
            "KAUSFwoPcm9ja2V0X2VsZW1lbnRzGAMgAygFIjIKClBQaWxvdEtleXMSEQoJ",
            "c2VydmVyS2V5GAEgASgMEhEKCWNsaWVudEtleRgOIAEoDCImCgpQUGlsb3RQ",
            "aW5nEgwKBHRpbWUYASABKAQSCgoCaWQYAiABKAQi3AIKC1BQaWxvdEV2ZW50",
            "EgoKAmlkGAEgASgEEkIKDWJhbGFuY2VfZXZlbnQYAiABKAsyKy5jb20uU3Rl",
            "bGxhckFwcHMuU3RlbGxhci5QUGlsb3RFdmVudEJhbGFuY2USQgoNamFja3Bv",
            "dF9ldmVudBgDIAEoCzIrLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBQaWxv",
            "dEV2ZW50SmFja3BvdBJDCgtmaW5hbF9ib251cxgEIAEoCzIuLmNvbS5TdGVs",
            "bGFyQXBwcy5TdGVsbGFyLlBQaWxvdEV2ZW50RmluYWxCb251cxI2CgR0YWtl",
            "GAUgASgLMiguY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUFBpbG90RXZlbnRU",
            "YWtlEjwKB3Jlc3RhcnQYBiABKAsyKy5jb20uU3RlbGxhckFwcHMuU3RlbGxh",
            "ci5QUGlsb3RFdmVudFJlc3RhcnQiMwoSUFBpbG90RXZlbnRCYWxhbmNlEg0K",
            "BXBsYWNlGAEgASgNEg4KBmFtb3VudBgDIAEoAyJsChJQUGlsb3RFdmVudEph",
            "Y2twb3QSNwoHamFja3BvdBgBIAEoCzImLmNvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyLlBFdmVudEphY2twb3QSDgoGYW1vdW50GAIgASgDEg0KBXBsYWNlGAMg",
            "ASgNIjYKFVBQaWxvdEV2ZW50RmluYWxCb251cxINCgVwbGFjZRgBIAEoDRIO",
            "CgZhbW91bnQYAyABKAMiQgoPUFBpbG90RXZlbnRUYWtlEi8KA2JvdBgBIAEo",
            "CzIiLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBQaWxvdEJvdCIgChJQUGls",
            "b3RFdmVudFJlc3RhcnQSCgoCb2sYASABKAgiJgoKUFBpbG90TG9nbxIKCgJp",
            "ZBgBIAEoDRIMCgRkYXRhGAIgASgMKssCCgxQUGlsb3RTdGF0dXMSHgoaUF9Q",
            "SUxPVF9TVEFUVVNfVU5TUEVDSUZJRUQQABIVChFQX1BJTE9UX1NUQVRVU19P",
            "SxABEhgKFFBfUElMT1RfU1RBVFVTX0VSUk9SEAISJwojUF9QSUxPVF9TVEFU",
            "VVNfSU5TVUZGSUNJRU5UX0JBTEFOQ0UQAxIfChtQX1BJTE9UX1NUQVRVU19N",
            "T1JFX09ORV9CRVQQBBIeChpQX1BJTE9UX1NUQVRVU19XUk9OR19TVEFURRAF",
            "EiIKHlBfUElMT1RfU1RBVFVTX1dST05HX0JFVF9TVEFURRAGEiIKHlBfUElM",
            "T1RfU1RBVFVTX1NUQVRFX05PVF9SRUFEWRAHEh0KGVBfUElMT1RfU1RBVFVT",
            "X0FVVEhfRVJST1IQMhIZChRQX1BJTE9UX1NUQVRVU19FVkVOVBDHASpCCgpQ",
            "UGlsb3RTa2luEhgKFFBfUElMT1RfU0tJTl9ERUZBVUxUEAASGgoWUF9QSUxP",
            "VF9TS0lOX1NVQk1BUklORRABKpkCChFQUGlsb3RTa2luRWxlbWVudBIdChlQ",
            "X1BJTE9UX1NLSU5fRUxFTUVOVF9CT0RZEAASHQoZUF9QSUxPVF9TS0lOX0VM",
            "RU1FTlRfTk9TRRABEh4KGlBfUElMT1RfU0tJTl9FTEVNRU5UX0RFQ0FMEAIS",
            "HQoZUF9QSUxPVF9TS0lOX0VMRU1FTlRfRkxBRxADEh0KGVBfUElMT1RfU0tJ",
            "Tl9FTEVNRU5UX0xPR08QBBIfChtQX1BJTE9UX1NLSU5fRUxFTUVOVF9XSU5E",
            "T1cQBRIiCh5QX1BJTE9UX1NLSU5fRUxFTUVOVF9MRUZUX1dJTkcQBhIjCh9Q",
            "X1BJTE9UX1NLSU5fRUxFTUVOVF9SSUdIVF9XSU5HEAcqigIKD1BQaWxvdEJl",
            "dFN0YXR1cxIiCh5QX1BJTE9UX0JFVF9TVEFUVVNfVU5TUEVDSUZJRUQQABId",
            "ChlQX1BJTE9UX0JFVF9TVEFUVVNfQUNDRVBUEAESHQoZUF9QSUxPVF9CRVRf",
            "U1RBVFVTX0NBTkNFTBACEhoKFlBfUElMT1RfQkVUX1NUQVRVU19XSU4QAxIb",
            "ChdQX1BJTE9UX0JFVF9TVEFUVVNfTE9TRRAEEh4KGlBfUElMT1RfQkVUX1NU",
            "QVRVU19CSUxMSU5HEAUSHQoZUF9QSUxPVF9CRVRfU1RBVFVTX1JFSkVDVBAG",
            "Eh0KGFBfUElMT1RfQkVUX1NUQVRVU19FUlJPUhD0A0JAChdjb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhclABqgIiU3RlbGxhckJldHMuSW50ZXJuYWwuUHJvdG8u",
            "U3RlbGxhcmIGcHJvdG8z"));
      // FromGeneratedCode pairs the decoded bytes with the two dependency descriptors and a
      // GeneratedClrTypeInfo tree. The tree holds the four enum types, null for extensions, and
      // one entry per message, and entries are matched by position to the enums and messages in
      // the descriptor. Within each message entry, the names array binds reflection accessors to
      // fields in declaration order: PPilotGameRequest lists 17 names starting with Token and Trx,
      // and PPilotGameResponse lists 19. The four trailing nulls mean no oneofs, nested enums,
      // extensions or nested types. Reordering any entry or name would attach accessors to the
      // wrong field.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor, global::ZalmeNo.Internal.Proto.Cylarel.CylarelCommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotStatus), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotSkin), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotSkinElement), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotBetStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameRequest), global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameRequest.Parser, new[]{ "Token", "Trx", "Ping", "Bet", "UnBet", "Take", "Info", "Buy", "Keys", "Logo", "NeighborsCount", "StateInfo", "GameInfo", "JackpotsInfo", "PlayersInfo", "CurrentBetsInfo", "HistoryInfo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameResponse), global::ZalmeNo.Internal.Proto.Cylarel.PPilotGameResponse.Parser, new[]{ "Trx", "Status", "StatusDescription", "State", "History", "Bots", "Name", "Jackpots", "Ping", "Bet", "UnBet", "Take", "Info", "PlayersCount", "Buy", "Keys", "Logo", "CurrentBets", "Event" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotBot), global::ZalmeNo.Internal.Proto.Cylarel.PPilotBot.Parser, new[]{ "Id", "Place", "Bet", "Win", "Kf", "Round", "CreatedAt", "WinAt", "IsPlayer", "ClientId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotUpdatePlayersCount), global::ZalmeNo.Internal.Proto.Cylarel.PPilotUpdatePlayersCount.Parser, new[]{ "PlayerCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotState), global::ZalmeNo.Internal.Proto.Cylarel.PPilotState.Parser, new[]{ "Id", "GameState", "Tick", "Value", "TickInterval", "StartTime", "EndTime", "CurrentTime", "Name", "UniqueId", "MultAccel", "IsTurbo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotBet), global::ZalmeNo.Internal.Proto.Cylarel.PPilotBet.Parser, new[]{ "Place", "Bet", "Id", "Win", "Kf", "Status", "Currency", "StateId", "IsLucky" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotCurrentBets), global::ZalmeNo.Internal.Proto.Cylarel.PPilotCurrentBets.Parser, new[]{ "Bets" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet), global::ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet.Parser, new[]{ "Place", "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotTake), global::ZalmeNo.Internal.Proto.Cylarel.PPilotTake.Parser, new[]{ "Place", "Tick", "Id", "Value", "Kf", "StateKf", "AutoTake" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotBuy), global::ZalmeNo.Internal.Proto.Cylarel.PPilotBuy.Parser, new[]{ "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotInfo), global::ZalmeNo.Internal.Proto.Cylarel.PPilotInfo.Parser, new[]{ "Bets", "Version", "Online", "ValueFormat", "Skin", "Message", "StateName", "LogoUrl", "Language", "DisableLogo", "CustomSkin", "BannerUrl", "Referrer", "ShowDisclaimer", "Flags", "IsLightBlockHomePlay", "IsHardBlockHomePlay", "DefaultBet" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotCustomSkin), global::ZalmeNo.Internal.Proto.Cylarel.PPilotCustomSkin.Parser, new[]{ "Background", "RocketSkin", "RocketElements" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotKeys), global::ZalmeNo.Internal.Proto.Cylarel.PPilotKeys.Parser, new[]{ "ServerKey", "ClientKey" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotPing), global::ZalmeNo.Internal.Proto.Cylarel.PPilotPing.Parser, new[]{ "Time", "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotEvent), global::ZalmeNo.Internal.Proto.Cylarel.PPilotEvent.Parser, new[]{ "Id", "BalanceEvent", "JackpotEvent", "FinalBonus", "Take", "Restart" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventBalance), global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventBalance.Parser, new[]{ "Place", "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventJackpot), global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventJackpot.Parser, new[]{ "Jackpot", "Amount", "Place" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventFinalBonus), global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventFinalBonus.Parser, new[]{ "Place", "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventTake), global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventTake.Parser, new[]{ "Bot" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventRestart), global::ZalmeNo.Internal.Proto.Cylarel.PPilotEventRestart.Parser, new[]{ "Ok" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PPilotLogo), global::ZalmeNo.Internal.Proto.Cylarel.PPilotLogo.Parser, new[]{ "Id", "Data" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

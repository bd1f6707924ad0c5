/*
 * Builds the protobuf file descriptor for the balloon game messages and exposes it through
 * Descriptor. The static constructor decodes a serialized descriptor and links it to the events
 * descriptor it depends on. It then binds three enums and seven message classes to their parsers
 * and property names, so the protobuf reflection API can resolve these types by descriptor.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace ZalmeNo.Internal.Proto.Cylarel
{

  /// <summary>Holder for reflection information generated from Cylarel_balloon.proto</summary>
  public static class CylarelBalloonReflection
  {

    #region Descriptor
    /// <summary>File descriptor for Cylarel_balloon.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor first, so callers never see an unbuilt
      // descriptor, and every later call returns the same instance.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only once, in the static constructor, and not changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// C# runs this before the first use of any static member. An exception thrown here surfaces as
    /// a TypeInitializationException and leaves the class unusable for the rest of the process.
    /// </summary>
    static CylarelBalloonReflection() {
      // The serialized descriptor is stored as Base64 chunks that are joined at runtime. Any
      // change to the message layout must replace this whole string together with the type lists
      // below, or the descriptor and the CLR classes will disagree.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVTdGVsbGFyX2JhbGxvb24ucHJvdG8SF2NvbS5TdGVsbGFyQXBwcy5TdGVs",
            "bGFyGhRTdGVsbGFyX2V2ZW50cy5wcm90byKpAQoTUEJhbGxvb25HYW1lUmVx",
            "dWVzdBINCgV0b2tlbhgBIAEoDBILCgN0cngYAiABKAwSDAoEaW5mbxgDIAEo",
            "CBIzCgRwdWxsGAUgASgLMiUuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEJh",
            "bGxvb25QdWxsEjMKBHRha2UYBiABKAsyJS5jb20uU3RlbGxhckFwcHMuU3Rl",
            "bGxhci5QQmFsbG9vblRha2UinQIKFFBCYWxsb29uR2FtZVJlc3BvbnNlEjsK",
            "BnN0YXR1cxgDIAEoDjIrLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBCYWxs",
            "b29uR2FtZVN0YXR1cxIaChJzdGF0dXNfZGVzY3JpcHRpb24YBCABKAkSCwoD",
            "dHJ4GAUgASgMEjMKBGluZm8YCiABKAsyJS5jb20uU3RlbGxhckFwcHMuU3Rl",
            "bGxhci5QQmFsbG9vbkluZm8SNQoFc3RhdGUYCyABKAsyJi5jb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhci5QQmFsbG9vblN0YXRlEjMKBHRha2UYDCABKAsyJS5j",
            "b20uU3RlbGxhckFwcHMuU3RlbGxhci5QQmFsbG9vblRha2UiuwEKDFBCYWxs",
            "b29uSW5mbxIMCgRiZXRzGAEgAygNEg8KB3ZlcnNpb24YAiABKAQSEwoLdmFs",
            "dWVGb3JtYXQYAyABKAkSDwoHbWVzc2FnZRgEIAMoCRISCgpzdGF0ZV9uYW1l",
            "GAUgASgJEhAKCGxhbmd1YWdlGAYgASgJEgsKA2tmcxgHIAMoBBIzCgVmbGFn",
            "cxgKIAMoCzIkLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBDbGllbnRGbGFn",
            "ItsBCg1QQmFsbG9vblN0YXRlEgoKAmlkGAEgASgEEjEKA2JldBgCIAEoCzIk",
            "LmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyLlBCYWxsb29uQmV0EgwKBG5hbWUY",
            "AyABKAkSEgoKc3RlcF9jb3VudBgEIAEoBBINCgV2YWx1ZRgFIAEoBBIQCghs",
            "YXN0X3dpbhgGIAEoBBI7CgVzdGF0ZRgHIAEoDjIsLmNvbS5TdGVsbGFyQXBw",
            "cy5TdGVsbGFyLlBCYWxsb29uU3RhdGVTdGF0dXMSCwoDa2ZzGAggAygEIkEK",
            "DFBCYWxsb29uUHVsbBIxCgNiZXQYASABKAsyJC5jb20uU3RlbGxhckFwcHMu",
            "U3RlbGxhci5QQmFsbG9vbkJldCJBCgxQQmFsbG9vblRha2USMQoDYmV0GAEg",
            "ASgLMiQuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXIuUEJhbGxvb25CZXQipQEK",
            "C1BCYWxsb29uQmV0EgoKAmlkGAEgASgEEhAKCHBsYWNlX2lkGAIgASgNEhAK",
            "CGN1cnJlbmN5GAMgASgJEhAKCHN0YXRlX2lkGAQgASgEEgsKA2JldBgFIAEo",
            "BBILCgN3aW4YBiABKAQSOgoGc3RhdHVzGAcgASgOMiouY29tLlN0ZWxsYXJB",
            "cHBzLlN0ZWxsYXIuUEJhbGxvb25CZXRTdGF0dXMqvwIKElBCYWxsb29uR2Ft",
            "ZVN0YXR1cxIgChxQX0JBTExPT05fU1RBVFVTX1VOU1BFQ0lGSUVEEAASFwoT",
            "UF9CQUxMT09OX1NUQVRVU19PSxABEhoKFlBfQkFMTE9PTl9TVEFUVVNfRVJS",
            "T1IQAhIpCiVQX0JBTExPT05fU1RBVFVTX0lOU1VGRklDSUVOVF9CQUxBTkNF",
            "EAMSIQodUF9CQUxMT09OX1NUQVRVU19NT1JFX09ORV9CRVQQBBIgChxQX0JB",
            "TExPT05fU1RBVFVTX1dST05HX1NUQVRFEAUSJAogUF9CQUxMT09OX1NUQVRV",
            "U19XUk9OR19CRVRfU1RBVEUQBhIfChtQX0JBTExPT05fU1RBVFVTX0FVVEhf",
            "RVJST1IQMhIbChZQX0JBTExPT05fU1RBVFVTX0VWRU5UEMcBKqIBChNQQmFs",
            "bG9vblN0YXRlU3RhdHVzEiYKIlBfQmFsbG9vbl9TVEFURV9TVEFUVVNfVU5T",
            "UEVDSUZJRUQQABIiCh5QX0JhbGxvb25fU1RBVEVfU1RBVFVTX0lOX1BMQVkQ",
            "ARIfChtQX0JhbGxvb25fU1RBVEVfU1RBVFVTX0xPU0UQAhIeChpQX0JhbGxv",
            "b25fU1RBVEVfU1RBVFVTX1dJThADKpwCChFQQmFsbG9vbkJldFN0YXR1cxIk",
            "CiBQX0JBTExPT05fQkVUX1NUQVRVU19VTlNQRUNJRklFRBAAEh8KG1BfQkFM",
            "TE9PTl9CRVRfU1RBVFVTX0FDQ0VQVBABEh8KG1BfQkFMTE9PTl9CRVRfU1RB",
            "VFVTX0NBTkNFTBACEhwKGFBfQkFMTE9PTl9CRVRfU1RBVFVTX1dJThADEh0K",
            "GVBfQkFMTE9PTl9CRVRfU1RBVFVTX0xPU0UQBBIgChxQX0JBTExPT05fQkVU",
            "X1NUQVRVU19CSUxMSU5HEAUSHwobUF9CQUxMT09OX0JFVF9TVEFUVVNfUkVK",
            "RUNUEAYSHwoaUF9CQUxMT09OX0JFVF9TVEFUVVNfRVJST1IQ9ANCQAoXY29t",
            "LlN0ZWxsYXJBcHBzLlN0ZWxsYXJQAaoCIlN0ZWxsYXJCZXRzLkludGVybmFs",
            "LlByb3RvLlN0ZWxsYXJiBnByb3RvMw=="));
      // The dependency array must list every descriptor this file imports. Reading
      // CylarelEventsReflection.Descriptor here forces that class's static constructor to run
      // first, so the event types referenced by these messages already exist.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameStatus), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonStateStatus), typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonBetStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameRequest), global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameRequest.Parser, new[]{ "Token", "Trx", "Info", "Pull", "Take" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameResponse), global::ZalmeNo.Internal.Proto.Cylarel.PBalloonGameResponse.Parser, new[]{ "Status", "StatusDescription", "Trx", "Info", "State", "Take" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonInfo), global::ZalmeNo.Internal.Proto.Cylarel.PBalloonInfo.Parser, new[]{ "Bets", "Version", "ValueFormat", "Message", "StateName", "Language", "Kfs", "Flags" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonState), global::ZalmeNo.Internal.Proto.Cylarel.PBalloonState.Parser, new[]{ "Id", "Bet", "Name", "StepCount", "Value", "LastWin", "State", "Kfs" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonPull), global::ZalmeNo.Internal.Proto.Cylarel.PBalloonPull.Parser, new[]{ "Bet" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonTake), global::ZalmeNo.Internal.Proto.Cylarel.PBalloonTake.Parser, new[]{ "Bet" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.Cylarel.PBalloonBet), global::ZalmeNo.Internal.Proto.Cylarel.PBalloonBet.Parser, new[]{ "Id", "PlaceId", "Currency", "StateId", "Bet", "Win", "Status" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

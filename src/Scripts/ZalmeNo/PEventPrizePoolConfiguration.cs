/*
 * Carries prize-pool settings as a protobuf message. It holds three doubles (currentRtp,
 * probability, dropAccountProbability) under fields 1 to 3, an unsigned 32-bit
 * luckyAccountProbability under field 5, and an optional nested PEventGeneratorConfigurationPilot
 * under field 10. Writing and reading take the same callback path as the nested message: WriteTo
 * and MergeFrom(CodedInputStream) hand off to the library, which calls back into InternalWriteTo
 * and InternalMergeFrom. The pilot is the only reference-typed field, so copying, merging and
 * parsing treat it apart from the scalars. Copies clone it, while merging or parsing into an
 * existing instance merges into it instead of replacing it. Scalars at zero and a null pilot are
 * left off the wire.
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
  /// All state lives in five backing fields plus the unknown-field set, and no member synchronises
  /// access to them.
  /// </summary>
  public sealed class PEventPrizePoolConfiguration : pb::IMessage<PEventPrizePoolConfiguration>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single shared parser whose factory makes an empty instance for InternalMergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<PEventPrizePoolConfiguration> _parser = new pb::MessageParser<PEventPrizePoolConfiguration>(() => new PEventPrizePoolConfiguration());
    /// <summary>
    /// Holds unrecognised wire fields so they are written back out again; it stays null until one
    /// is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PEventPrizePoolConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor lookup by position in the file-level message-type list, so this index has to
      // stay in step with that list.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventPrizePoolConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventPrizePoolConfiguration(PEventPrizePoolConfiguration other) : this() {
      // The four scalar fields copy by value.
      currentRtp_ = other.currentRtp_;
      probability_ = other.probability_;
      dropAccountProbability_ = other.dropAccountProbability_;
      luckyAccountProbability_ = other.luckyAccountProbability_;
      // The pilot is deep-cloned rather than shared, so editing the copy's pilot leaves the
      // source's unchanged; a null pilot stays null.
      Pilot = other.pilot_ != null ? other.Pilot.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventPrizePoolConfiguration Clone() {
      // Delegates to the copy constructor, which clones the nested pilot as well.
      return new PEventPrizePoolConfiguration(this);
    }

    /// <summary>Field number for the "currentRtp" field.</summary>
    public const int CurrentRtpFieldNumber = 1;
    /// <summary>
    /// Backing value for field 1. Zero doubles as "not set" for writing, hashing and merging.
    /// </summary>
    private double currentRtp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public double CurrentRtp {
      get { return currentRtp_; }
      set {
        currentRtp_ = value;
      }
    }

    /// <summary>Field number for the "probability" field.</summary>
    public const int ProbabilityFieldNumber = 2;
    private double probability_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public double Probability {
      get { return probability_; }
      set {
        probability_ = value;
      }
    }

    /// <summary>Field number for the "dropAccountProbability" field.</summary>
    public const int DropAccountProbabilityFieldNumber = 3;
    private double dropAccountProbability_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public double DropAccountProbability {
      get { return dropAccountProbability_; }
      set {
        dropAccountProbability_ = value;
      }
    }

    /// <summary>Field number for the "luckyAccountProbability" field.</summary>
    public const int LuckyAccountProbabilityFieldNumber = 5;
    /// <summary>
    /// Unlike the other numeric fields, this one is an unsigned integer rather than a double, and
    /// it goes on the wire as a varint.
    /// </summary>
    private uint luckyAccountProbability_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint LuckyAccountProbability {
      get { return luckyAccountProbability_; }
      set {
        luckyAccountProbability_ = value;
      }
    }

    /// <summary>Field number for the "pilot" field.</summary>
    public const int PilotFieldNumber = 10;
    /// <summary>
    /// Null means the nested message is absent. The getter returns null in that case rather than an
    /// empty instance, so callers must check before reading the pilot's fields.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot pilot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot Pilot {
      get { return pilot_; }
      set {
        pilot_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PEventPrizePoolConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PEventPrizePoolConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Doubles are compared by bit pattern, so 0.0 and -0.0 differ and identical NaNs match.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CurrentRtp, other.CurrentRtp)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Probability, other.Probability)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DropAccountProbability, other.DropAccountProbability)) return false;
      if (LuckyAccountProbability != other.LuckyAccountProbability) return false;
      // object.Equals treats two null pilots as equal; otherwise it calls the pilot's own Equals,
      // which compares its fields and unknown fields.
      if (!object.Equals(Pilot, other.Pilot)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and folds in only non-default fields with XOR.
      int hash = 1;
      if (CurrentRtp != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CurrentRtp);
      if (Probability != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Probability);
      if (DropAccountProbability != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DropAccountProbability);
      if (LuckyAccountProbability != 0) hash ^= LuckyAccountProbability.GetHashCode();
      // A null pilot adds nothing. An empty but non-null pilot hashes to 1, so it flips the low
      // bit and hashes apart from no pilot.
      if (pilot_ != null) hash ^= Pilot.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // JSON rendering for diagnostics only.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The stream calls back into InternalWriteTo for the encoding.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (CurrentRtp != 0D) {
        // Tag 9 is (1 << 3) | 1, meaning field 1 with fixed 64-bit encoding.
        output.WriteRawTag(9);
        output.WriteDouble(CurrentRtp);
      }
      if (Probability != 0D) {
        // Tag 17 is (2 << 3) | 1, meaning field 2 with fixed 64-bit encoding.
        output.WriteRawTag(17);
        output.WriteDouble(Probability);
      }
      if (DropAccountProbability != 0D) {
        // Tag 25 is (3 << 3) | 1, meaning field 3 with fixed 64-bit encoding.
        output.WriteRawTag(25);
        output.WriteDouble(DropAccountProbability);
      }
      if (LuckyAccountProbability != 0) {
        // Tag 40 is (5 << 3) | 0, meaning field 5 encoded as a varint.
        output.WriteRawTag(40);
        output.WriteUInt32(LuckyAccountProbability);
      }
      if (pilot_ != null) {
        // Tag 82 is (10 << 3) | 2, meaning field 10 as a length-delimited value. WriteMessage
        // writes the pilot's size as a varint and then its bytes, so an empty but non-null pilot
        // still costs a tag byte and a zero length byte.
        output.WriteRawTag(82);
        output.WriteMessage(Pilot);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo exactly. For the pilot, ComputeMessageSize adds the varint
      // length prefix to the pilot's own CalculateSize. For example, a pilot with only Rtp set is
      // 9 bytes, so it costs 1 tag + 1 length + 9 = 11, and with CurrentRtp also set the total is
      // 9 + 11 = 20.
      int size = 0;
      if (CurrentRtp != 0D) {
        size += 1 + 8;
      }
      if (Probability != 0D) {
        size += 1 + 8;
      }
      if (DropAccountProbability != 0D) {
        size += 1 + 8;
      }
      if (LuckyAccountProbability != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LuckyAccountProbability);
      }
      if (pilot_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pilot);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PEventPrizePoolConfiguration other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // Zero values in other never overwrite, so merging cannot clear a scalar already set here.
      if (other.CurrentRtp != 0D) {
        CurrentRtp = other.CurrentRtp;
      }
      if (other.Probability != 0D) {
        Probability = other.Probability;
      }
      if (other.DropAccountProbability != 0D) {
        DropAccountProbability = other.DropAccountProbability;
      }
      if (other.LuckyAccountProbability != 0) {
        LuckyAccountProbability = other.LuckyAccountProbability;
      }
      // A present pilot is merged field by field into this one, creating it first if absent,
      // rather than replacing it. Pilot values set here that are zero in other are therefore kept.
      if (other.pilot_ != null) {
        if (pilot_ == null) {
          Pilot = new global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot();
        }
        Pilot.MergeFrom(other.Pilot);
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The stream calls back into InternalMergeFrom; fields absent from the data keep their
      // current values.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 marks the end of the input or of the current length limit and stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, or known numbers with an unexpected wire type, are kept as
            // unknown fields rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 9: {
            // For repeated scalar fields, the last occurrence wins.
            CurrentRtp = input.ReadDouble();
            break;
          }
          case 17: {
            Probability = input.ReadDouble();
            break;
          }
          case 25: {
            DropAccountProbability = input.ReadDouble();
            break;
          }
          case 40: {
            LuckyAccountProbability = input.ReadUInt32();
            break;
          }
          case 82: {
            // A second field-10 entry merges into the same pilot instead of replacing it; the
            // pilot is created only when the first entry is seen.
            if (pilot_ == null) {
              Pilot = new global::ZalmeNo.Internal.Proto.Cylarel.PEventGeneratorConfigurationPilot();
            }
            // ReadMessage reads the length prefix, limits the pilot's parse to that many bytes,
            // then resumes reading this message.
            input.ReadMessage(Pilot);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code

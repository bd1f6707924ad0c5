/*
 * Holds three scalar settings as a protobuf message and converts it to and from the protobuf
 * binary wire format. The settings are a double rtp under field 1, a double dropProbability under
 * field 3 and an unsigned 64-bit maxWin under field 4. To write, WriteTo hands the message to the
 * library's output stream, which calls back into InternalWriteTo. To read,
 * MergeFrom(CodedInputStream) does the same through InternalMergeFrom. CalculateSize must agree
 * byte for byte with InternalWriteTo, because the library uses it to size buffers and length
 * prefixes when this message is nested. A field at zero is never written, so after a round trip
 * zero and absent cannot be told apart.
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
  /// Implements IBufferMessage so the library can write and parse it through span-based contexts as
  /// well as streams. All of its state is the three backing values plus the unknown-field set.
  /// </summary>
  public sealed class PEventGeneratorConfigurationPilot : pb::IMessage<PEventGeneratorConfigurationPilot>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single parser is shared by all callers; its factory makes an empty instance that parsing
    /// then fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<PEventGeneratorConfigurationPilot> _parser = new pb::MessageParser<PEventGeneratorConfigurationPilot>(() => new PEventGeneratorConfigurationPilot());
    /// <summary>
    /// Keeps fields read from the wire whose tags this message does not recognise, so they survive
    /// a parse-and-write round trip. It stays null until such a field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PEventGeneratorConfigurationPilot> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the message-type list of the
      // file-level reflection descriptor, so this index has to stay in step with that list.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[25]; }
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
    public PEventGeneratorConfigurationPilot() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventGeneratorConfigurationPilot(PEventGeneratorConfigurationPilot other) : this() {
      // All three fields are value types, so plain assignment gives an independent copy. The
      // unknown-field set is cloned so that edits to the copy do not reach the source.
      rtp_ = other.rtp_;
      dropProbability_ = other.dropProbability_;
      maxWin_ = other.maxWin_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventGeneratorConfigurationPilot Clone() {
      // Delegates to the copy constructor, so the clone shares no mutable state with this
      // instance.
      return new PEventGeneratorConfigurationPilot(this);
    }

    /// <summary>Field number for the "rtp" field.</summary>
    public const int RtpFieldNumber = 1;
    /// <summary>
    /// Backing value for field 1. Zero is both the default and the value that writing and merging
    /// treat as not set.
    /// </summary>
    private double rtp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public double Rtp {
      get { return rtp_; }
      set {
        rtp_ = value;
      }
    }

    /// <summary>Field number for the "dropProbability" field.</summary>
    public const int DropProbabilityFieldNumber = 3;
    private double dropProbability_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public double DropProbability {
      get { return dropProbability_; }
      set {
        dropProbability_ = value;
      }
    }

    /// <summary>Field number for the "maxWin" field.</summary>
    public const int MaxWinFieldNumber = 4;
    /// <summary>
    /// Encoded as a varint, so small values take fewer bytes on the wire than large ones.
    /// </summary>
    private ulong maxWin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong MaxWin {
      get { return maxWin_; }
      set {
        maxWin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Anything that is not this type, including null, becomes null through the as cast and so
      // compares unequal.
      return Equals(other as PEventGeneratorConfigurationPilot);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PEventGeneratorConfigurationPilot other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Doubles are compared by bit pattern rather than with ==. Two NaNs with the same bits count
      // as equal, and 0.0 and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Rtp, other.Rtp)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DropProbability, other.DropProbability)) return false;
      if (MaxWin != other.MaxWin) return false;
      // Unknown fields take part in equality, so two messages with equal known values but
      // different unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-zero fields, so a field at its default adds nothing,
      // matching how it is left off the wire.
      int hash = 1;
      if (Rtp != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Rtp);
      if (DropProbability != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DropProbability);
      if (MaxWin != 0UL) hash ^= MaxWin.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The output stream calls back into InternalWriteTo below to do the actual encoding.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Rtp != 0D) {
        // Tag 9 is (1 << 3) | 1, meaning field 1 with wire type 1 (fixed 64-bit); the eight bytes
        // of the double follow.
        output.WriteRawTag(9);
        output.WriteDouble(Rtp);
      }
      if (DropProbability != 0D) {
        // Tag 25 is (3 << 3) | 1, meaning field 3 with fixed 64-bit encoding.
        output.WriteRawTag(25);
        output.WriteDouble(DropProbability);
      }
      if (MaxWin != 0UL) {
        // Tag 32 is (4 << 3) | 0, meaning field 4 encoded as a varint.
        output.WriteRawTag(32);
        output.WriteUInt64(MaxWin);
      }
      if (_unknownFields != null) {
        // Unrecognised fields read earlier are written back after the known ones.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Each double costs one tag byte plus eight data bytes, and maxWin costs one tag byte plus
      // its varint length. For example, Rtp = 0.5 and MaxWin = 300 (a two-byte varint) give 9 + 3
      // = 12 bytes.
      int size = 0;
      if (Rtp != 0D) {
        size += 1 + 8;
      }
      if (DropProbability != 0D) {
        size += 1 + 8;
      }
      if (MaxWin != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(MaxWin);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PEventGeneratorConfigurationPilot other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a zero in other never clears a value set here. Merging
      // {Rtp=0.9} into {Rtp=0.5, MaxWin=10} gives {Rtp=0.9, MaxWin=10}.
      if (other.Rtp != 0D) {
        Rtp = other.Rtp;
      }
      if (other.DropProbability != 0D) {
        DropProbability = other.DropProbability;
      }
      if (other.MaxWin != 0UL) {
        MaxWin = other.MaxWin;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parsing goes through the input stream, which calls back into InternalMergeFrom; current
      // values are overwritten only by fields present in the data.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the length limit of an enclosing message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A tag that matches no case below is kept in the unknown-field set instead of causing
            // a failure. This includes a known field number arriving with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 9: {
            // If the same field appears more than once, the last value read wins.
            Rtp = input.ReadDouble();
            break;
          }
          case 25: {
            DropProbability = input.ReadDouble();
            break;
          }
          case 32: {
            MaxWin = input.ReadUInt64();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code

/*
 * Defines PHiLoTale, a protobuf message with two unsigned 32-bit fields, Id and Kf; it is the
 * element type of PHiLoInfo's Tales list. Zero is treated as unset: it is not written, not counted
 * in the size and not hashed, so a zero value and an unset one look the same on the wire. Reading
 * dispatches on tags 8 and 16 and keeps anything else as unknown fields, which are written back
 * after the known ones.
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
  /// Both fields are plain scalars, so copying, equality and merging come down to two numbers plus
  /// the unknown-field set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PHiLoTale : pb::IMessage<PHiLoTale>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<PHiLoTale> _parser = new pb::MessageParser<PHiLoTale>(() => new PHiLoTale());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PHiLoTale> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 in CylarelHiloReflection's message list; it must match this message's position
      // there.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelHiloReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoTale() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoTale(PHiLoTale other) : this() {
      // uint fields copy by value, so the new instance is independent of the source.
      id_ = other.id_;
      kf_ = other.kf_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoTale Clone() {
      return new PHiLoTale(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "kf" field.</summary>
    public const int KfFieldNumber = 2;
    private uint kf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Kf {
      get { return kf_; }
      set {
        kf_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PHiLoTale);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PHiLoTale other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Messages that differ only in their unknown fields are still unequal.
      if (Id != other.Id) return false;
      if (Kf != other.Kf) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Example: Id = 3, Kf = 5 and no unknown fields give 1 ^ 3 = 2, then 2 ^ 5 = 7, since a uint
      // hashes to its own value.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Kf != 0) hash ^= Kf.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Id != 0) {
        // 8 is field 1 with wire type 0 ((1 << 3) | 0), so the value follows as a varint.
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Kf != 0) {
        // 16 is field 2 with wire type 0, again followed by a varint.
        output.WriteRawTag(16);
        output.WriteUInt32(Kf);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // One tag byte plus the varint length, which grows with the value. Id = 5 takes 1 + 1 = 2
        // bytes, while Id = 300 takes 1 + 2 = 3 bytes (AC 02).
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Kf != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Kf);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PHiLoTale other) {
      if (other == null) {
        return;
      }
      // A zero Id or Kf in other cannot be told apart from unset, so it leaves this value as it
      // was; MergeFrom cannot reset a field to zero.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Kf != 0) {
        Kf = other.Kf;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reading stops when ReadTag returns 0 at the end of input or at the end of the enclosing
      // message's length limit.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, including field numbers this type does not define, are kept rather
            // than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If a tag appears twice, the last value read wins.
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Kf = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }
  #endregion

}

#endregion Designer generated code

/*
 * Defines PHiLoInfo, a protobuf message holding a list of PHiLoTale messages, a list of unsigned
 * integers, an optional single PHiLoCard and a list of PHiLoCard messages, and converts it to and
 * from the protobuf binary format. Writing goes from WriteTo into InternalWriteTo, which emits
 * fields in field-number order and then any unknown fields. Reading goes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on each wire tag.
 * CalculateSize must agree byte for byte with InternalWriteTo, because the library uses it to size
 * the length prefix whenever this message is nested in another.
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
  /// The repeated fields are read-only references filled in place, so callers add to Tales, Bets
  /// and Cards rather than assigning new lists.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PHiLoInfo : pb::IMessage<PHiLoInfo>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser's factory builds a fresh empty PHiLoInfo for each parse, so parsed messages share
    /// no state.
    /// </summary>
    private static readonly pb::MessageParser<PHiLoInfo> _parser = new pb::MessageParser<PHiLoInfo>(() => new PHiLoInfo());
    /// <summary>
    /// Holds fields read under tags this type does not recognise, so they survive a read-then-write
    /// round trip. It stays null until the first such field arrives, which is why writing, sizing
    /// and hashing check it for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PHiLoInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message from the list CylarelHiloReflection exposes. It has to match
      // the message's position there, or reflection and diagnostic formatting would describe the
      // wrong type.
      get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelHiloReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoInfo(PHiLoInfo other) : this() {
      // Deep copy: the repeated fields clone their elements, NewCard is cloned when set, and
      // unknown fields are copied, so changes to the copy do not reach the source.
      tales_ = other.tales_.Clone();
      bets_ = other.bets_.Clone();
      newCard_ = other.newCard_ != null ? other.newCard_.Clone() : null;
      cards_ = other.cards_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoInfo Clone() {
      return new PHiLoInfo(this);
    }

    /// <summary>Field number for the "tales" field.</summary>
    public const int TalesFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 ((1 &lt;&lt; 3) | 2), so each tale is written as its own
    /// length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Cylarel.PHiLoTale> _repeated_tales_codec
        = pb::FieldCodec.ForMessage(10, global::ZalmeNo.Internal.Proto.Cylarel.PHiLoTale.Parser);
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PHiLoTale> tales_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PHiLoTale>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PHiLoTale> Tales {
      get { return tales_; }
    }

    /// <summary>Field number for the "bets" field.</summary>
    public const int BetsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the integers are written packed: one tag, a length,
    /// then the varints back to back. For Bets = [1, 300] that is tag 18, length 3, then bytes 01
    /// AC 02, five bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_bets_codec
        = pb::FieldCodec.ForUInt32(18);
    private readonly pbc::RepeatedField<uint> bets_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<uint> Bets {
      get { return bets_; }
    }

    /// <summary>Field number for the "newCard" field.</summary>
    public const int NewCardFieldNumber = 3;
    /// <summary>
    /// Null means absent: the field is then not written, not sized and not hashed, and reading tag
    /// 26 creates it.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard newCard_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard NewCard {
      get { return newCard_; }
      set {
        newCard_ = value;
      }
    }

    /// <summary>Field number for the "cards" field.</summary>
    public const int CardsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard> _repeated_cards_codec
        = pb::FieldCodec.ForMessage(34, global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard.Parser);
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard> cards_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard> Cards {
      get { return cards_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PHiLoInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PHiLoInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Repeated fields compare element by element in order, so the same cards in a different
      // order are not equal.
      if(!tales_.Equals(other.tales_)) return false;
      if(!bets_.Equals(other.bets_)) return false;
      if (!object.Equals(NewCard, other.NewCard)) return false;
      if(!cards_.Equals(other.cards_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Field hashes are combined with XOR starting from 1. NewCard and the unknown fields are
      // skipped when null, so an unset field adds nothing.
      int hash = 1;
      hash ^= tales_.GetHashCode();
      hash ^= bets_.GetHashCode();
      if (newCard_ != null) hash ^= NewCard.GetHashCode();
      hash ^= cards_.GetHashCode();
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
      // An empty repeated field writes no bytes at all.
      tales_.WriteTo(ref output, _repeated_tales_codec);
      bets_.WriteTo(ref output, _repeated_bets_codec);
      if (newCard_ != null) {
        // 26 is field 3 with wire type 2 ((3 << 3) | 2). WriteMessage then writes NewCard's length
        // before its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(NewCard);
      }
      cards_.WriteTo(ref output, _repeated_cards_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += tales_.CalculateSize(_repeated_tales_codec);
      size += bets_.CalculateSize(_repeated_bets_codec);
      if (newCard_ != null) {
        // The 1 counts the single tag byte 26, and ComputeMessageSize adds NewCard's length prefix
        // to its body size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewCard);
      }
      size += cards_.CalculateSize(_repeated_cards_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PHiLoInfo other) {
      if (other == null) {
        return;
      }
      // Lists are appended rather than replaced: merging Bets [2] into Bets [1] leaves [1, 2].
      tales_.Add(other.tales_);
      bets_.Add(other.bets_);
      // A set NewCard in other is merged field by field into this one, which is created empty
      // first if absent. A null NewCard in other leaves this one unchanged.
      if (other.newCard_ != null) {
        if (newCard_ == null) {
          NewCard = new global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard();
        }
        NewCard.MergeFrom(other.NewCard);
      }
      cards_.Add(other.cards_);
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
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags are stored rather than dropped, so a later write reproduces them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            tales_.AddEntriesFrom(ref input, _repeated_tales_codec);
            break;
          }
          // Both encodings of field 2 are accepted: 18 for the packed form, and 16 ((2 << 3) | 0)
          // for values written one varint each.
          case 18:
          case 16: {
            bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
            break;
          }
          case 26: {
            // If tag 26 appears more than once, later occurrences merge into the NewCard already
            // read instead of replacing it.
            if (newCard_ == null) {
              NewCard = new global::ZalmeNo.Internal.Proto.Cylarel.PHiLoCard();
            }
            input.ReadMessage(NewCard);
            break;
          }
          case 34: {
            cards_.AddEntriesFrom(ref input, _repeated_cards_codec);
            break;
          }
        }
      }
    }

  }
  #endregion

}

#endregion Designer generated code

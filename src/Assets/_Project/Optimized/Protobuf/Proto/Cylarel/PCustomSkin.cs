/*
 * Holds a protobuf message with two int32 values, Background and Skin, and a repeated int32 list,
 * Elements, and converts it to and from the protobuf wire format. Parsing runs through Parser or
 * MergeFrom(CodedInputStream), which hand the bytes to InternalMergeFrom. Writing runs through
 * WriteTo into InternalWriteTo, and CalculateSize has to count exactly the bytes InternalWriteTo
 * emits. Fields left at zero or empty are neither written nor counted. Tags the switch does not
 * know are kept in _unknownFields and written back out, so they survive a parse-and-write round
 * trip.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel {

    #region Messages
    public sealed class PCustomSkin : pb::IMessage<PCustomSkin>
        , pb::IBufferMessage
        ,     global::System.IEquatable<PCustomSkin>, pb::IDeepCloneable<PCustomSkin> {
        /// <summary>
        /// Shared parser whose factory makes a fresh empty PCustomSkin for each parse, which is
        /// then filled from the input.
        /// </summary>
        private static readonly pb::MessageParser<PCustomSkin> _parser = new pb::MessageParser<PCustomSkin>(() => new PCustomSkin());
        /// <summary>
        /// Stays null until an unrecognized tag is read or merged in; every member here either
        /// tests it for null or passes it to an UnknownFieldSet helper or to object.Equals.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<PCustomSkin> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Picks entry 23 of the shared file descriptor's message list, so this index has to
            // match this message's position in that list.
            get { return global::ZalmeNo.Internal.Proto.Cylarel.CylarelEventsReflection.Descriptor.MessageTypes[23]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        /// <summary>Field number for the "background" field.</summary>
        public const int BackgroundFieldNumber = 1;
        private int background_;

        /// <summary>Field number for the "skin" field.</summary>
        public const int SkinFieldNumber = 2;
        private int skin_;

        /// <summary>Field number for the "elements" field.</summary>
        public const int ElementsFieldNumber = 3;
        /// <summary>
        /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), so a non-empty Elements list is
        /// written as one packed, length-prefixed block of varints.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_elements_codec
            = pb::FieldCodec.ForInt32(26);
        /// <summary>
        /// Readonly and exposed without a setter, so callers change the list in place; only the
        /// copy constructor puts a different list here.
        /// </summary>
        private readonly pbc::RepeatedField<int> elements_ = new pbc::RepeatedField<int>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PCustomSkin() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PCustomSkin(PCustomSkin other) : this() {
            background_ = other.background_;
            skin_ = other.skin_;
            // Replaces the list from the field initializer with a clone, so the copy and the
            // source never share one list; the two int fields are plain values and copy directly.
            elements_ = other.elements_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PCustomSkin Clone() {
            return new PCustomSkin(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int Background {
            get { return background_; }
            set {
                background_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int Skin {
            get { return skin_; }
            set {
                skin_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<int> Elements {
            get { return elements_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            // The `as` cast turns any object that is not a PCustomSkin into null, which the typed
            // Equals then rejects.
            return Equals(other as PCustomSkin);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(PCustomSkin other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Background != other.Background) return false;
            if (Skin != other.Skin) return false;
            // RepeatedField equality compares elements in order, so [1, 2] and [2, 1] are not
            // equal.
            if(!elements_.Equals(other.elements_)) return false;
            // Unknown fields count as well: two messages with the same known fields but different
            // unknown tags are not equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            // Zero fields are skipped, matching the rule that zero means absent; int.GetHashCode
            // returns the value itself, so Background = 5 with Skin = 0 gives 1 ^ 5 = 4 before the
            // list hash is mixed in.
            int hash = 1;
            if (Background != 0) hash ^= Background.GetHashCode();
            if (Skin != 0) hash ^= Skin.GetHashCode();
            hash ^= elements_.GetHashCode();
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
            // Tag 8 is field 1 as a varint (1 << 3 | 0); a zero value is left out entirely and
            // reads back as the default 0.
            if (Background != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(Background);
            }
            if (Skin != 0) {
                // Tag 16 is field 2 as a varint (2 << 3 | 0).
                output.WriteRawTag(16);
                output.WriteInt32(Skin);
            }
            // Writes nothing for an empty list; otherwise the codec's tag 26 makes the whole list
            // one packed block.
            elements_.WriteTo(ref output, _repeated_elements_codec);
            if (_unknownFields != null) {
                // Unknown fields go last, after the known fields in field-number order.
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (Background != 0) {
                // One tag byte plus the varint: Background = 300 costs 1 + 2 = 3 bytes, while a
                // negative value is sign-extended to 64 bits and costs 1 + 10 = 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Background);
            }
            if (Skin != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Skin);
            }
            // Includes the packed block's tag and length prefix when the list is non-empty, and
            // adds 0 when it is empty.
            size += elements_.CalculateSize(_repeated_elements_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(PCustomSkin other) {
            if (other == null) {
                return;
            }
            // Only nonzero values overwrite, so a merge can never reset Background or Skin back to
            // 0.
            if (other.Background != 0) {
                Background = other.Background;
            }
            if (other.Skin != 0) {
                Skin = other.Skin;
            }
            // Appends rather than replaces: merging [1, 2] into [3] gives [3, 1, 2].
            elements_.Add(other.elements_);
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
            // ReadTag returns 0 at the end of the input or the current length limit, which ends
            // the loop.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Any other tag is stored together with its value so it can be written back
                    // unchanged.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                // If field 1 appears more than once, each read overwrites the last, so the final
                // value wins.
                case 8: {
                    Background = input.ReadInt32();
                    break;
                }
                case 16: {
                    Skin = input.ReadInt32();
                    break;
                }
                // Accepts both the packed form (26) and the unpacked form (24, field 3 as single
                // varints); AddEntriesFrom appends the values in either case.
                case 26:
                case 24: {
                    elements_.AddEntriesFrom(ref input, _repeated_elements_codec);
                    break;
                }
            }
            }
        }

    }

    #endregion

}

#endregion Designer generated code

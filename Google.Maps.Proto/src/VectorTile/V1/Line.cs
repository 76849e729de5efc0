/*
 * Defines the Line protobuf message, which pairs an optional Vertex2DList of vertex offsets with
 * an int32 z-order and round-trips those fields to and from the protobuf wire format. WriteTo and
 * CalculateSize skip the same absent or zero fields, so the computed size always matches the bytes
 * written. Both MergeFrom overloads fill an existing instance in place, merging nested vertex
 * lists rather than replacing them. Tags the parser does not recognise are kept in the
 * unknown-field set, and they are written back out, compared and hashed along with the known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.VectorTile.V1 {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Line : pb::IMessage<Line> {
    private static readonly pb::MessageParser<Line> _parser = new pb::MessageParser<Line>(() => new Line());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in, and every method checks for
    /// null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Line() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Line(Line other) : this() {
      // The vertex list is cloned, so changing the copy's list does not change the original's.
      vertexOffsets_ = other.vertexOffsets_ != null ? other.vertexOffsets_.Clone() : null;
      zOrder_ = other.zOrder_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Line> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position (index 10) among the generated file's
      // message types.
      get { return global::Google.Maps.VectorTile.V1.VectortileReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Line Clone() {
      return new Line(this);
    }

    /// <summary>Field number for the "vertex_offsets" field.</summary>
    public const int VertexOffsetsFieldNumber = 1;
    private global::Google.Maps.VectorTile.V1.Vertex2DList vertexOffsets_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Google.Maps.VectorTile.V1.Vertex2DList VertexOffsets {
      get { return vertexOffsets_; }
      set {
        vertexOffsets_ = value;
      }
    }

    /// <summary>Field number for the "z_order" field.</summary>
    public const int ZOrderFieldNumber = 2;
    private int zOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ZOrder {
      get { return zOrder_; }
      set {
        zOrder_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as Line);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Line other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null lists as equal and compares non-null lists by value.
      if (!object.Equals(VertexOffsets, other.VertexOffsets)) return false;
      if (ZOrder != other.ZOrder) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (vertexOffsets_ != null) hash ^= VertexOffsets.GetHashCode();
      // A zero ZOrder is skipped, just as WriteTo skips it, so equal messages hash the same.
      if (ZOrder != 0) hash ^= ZOrder.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (vertexOffsets_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), which is (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteMessage(VertexOffsets);
      }
      // Zero is the proto3 default, so it is not written; a reader cannot tell zero apart from an
      // unset value.
      if (ZOrder != 0) {
        // Tag 16 is field 2 with wire type 0 (varint), which is (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(ZOrder);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (vertexOffsets_ != null) {
        // The 1 is the single tag byte; field numbers below 16 fit in one byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VertexOffsets);
      }
      if (ZOrder != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZOrder);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Line other) {
      if (other == null) {
        return;
      }
      if (other.vertexOffsets_ != null) {
        if (vertexOffsets_ == null) {
          // An empty list is created first so the incoming list can be merged into it.
          VertexOffsets = new global::Google.Maps.VectorTile.V1.Vertex2DList();
        }
        VertexOffsets.MergeFrom(other.VertexOffsets);
      }
      // A zero in the source counts as unset and leaves this ZOrder unchanged; any other value
      // overwrites it.
      if (other.ZOrder != 0) {
        ZOrder = other.ZOrder;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If field 1 appears more than once, each later copy merges into the existing list
            // instead of replacing it.
            if (vertexOffsets_ == null) {
              VertexOffsets = new global::Google.Maps.VectorTile.V1.Vertex2DList();
            }
            input.ReadMessage(VertexOffsets);
            break;
          }
          case 16: {
            ZOrder = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

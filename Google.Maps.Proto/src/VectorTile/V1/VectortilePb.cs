#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.VectorTile.V1 {

  /// <summary>
  /// Carries information about a road feature.
  /// </summary>
  public sealed class RoadInfo : pb::IMessage<RoadInfo> {
    /// <summary>Field number for the "is_private" field.</summary>
    public const int IsPrivateFieldNumber = 1;
    private bool isPrivate_;
    /// <summary>
    /// <para>
    /// A flag indicating that the road is private and access is restricted.
    ///
    /// This field is not set if access is unknown.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPrivate {
      get { return isPrivate_; }
      set {
        isPrivate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RoadInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RoadInfo other) {
      // A null argument, including a failed cast from Equals(object), is never equal, so it needs
      // no further checks.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsPrivate != other.IsPrivate) return false;
      // Unknown fields take part in equality. Two messages with the same IsPrivate are unequal if
      // one kept unread fields from the wire.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A false value adds nothing to the hash, which matches WriteTo leaving out the default.
      // Equal messages therefore hash alike whether a field was never set or was set to false.
      if (IsPrivate != false) hash ^= IsPrivate.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // False is the default and is never written. A reader cannot tell an explicit false from an
      // absent field, so "not set" and false look the same on the wire.
      if (IsPrivate != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsPrivate);
      }
      if (_unknownFields != null) {
        // Unknown fields go out after the known ones, so a round trip through this type keeps data
        // it does not understand.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsPrivate != false) {
        // One byte for tag 8 and one byte for the bool varint. This must stay in step with
        // WriteTo, or the length prefix of an enclosing message will be wrong.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RoadInfo other) {
      if (other == null) {
        return;
      }
      // Only a true value is copied. Merging can set the flag but can never clear it back to
      // false.
      if (other.IsPrivate != false) {
        IsPrivate = other.IsPrivate;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the stream or of the enclosing length-delimited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 8 is kept rather than dropped. That includes field 1 arriving
            // with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            IsPrivate = input.ReadBool();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<RoadInfo> _parser = new pb::MessageParser<RoadInfo>(() => new RoadInfo());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RoadInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 must match where RoadInfo is declared among the message types of the file
      // descriptor. Reordering those declarations breaks reflection and JSON formatting.
      get { return global::Google.Maps.VectorTile.V1.VectortileReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoadInfo Clone() {
      return new RoadInfo(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoadInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoadInfo(RoadInfo other) : this() {
      isPrivate_ = other.isPrivate_;
      // Unknown fields are copied, not shared, so changing the clone's unknown fields leaves this
      // instance alone.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
  }

  /// <summary>
  /// Groups the four kinds of tile geometry. Every field is repeated, so an empty Geometry is valid
  /// and writes zero bytes.
  /// </summary>
  public sealed class Geometry : pb::IMessage<Geometry> {
    /// <summary>Field number for the "areas" field.</summary>
    public const int AreasFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, a length-delimited message. The tags 18, 26 and 34 below
    /// follow the same rule for fields 2, 3 and 4.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Maps.VectorTile.V1.Area> _repeated_areas_codec
        = pb::FieldCodec.ForMessage(10, global::Google.Maps.VectorTile.V1.Area.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Area> areas_ = new pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Area>();
    /// <summary>
    /// <para>
    /// Polygonal areas, e.g. parks, buildings, beaches.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Area> Areas {
      get { return areas_; }
    }

    /// <summary>Field number for the "lines" field.</summary>
    public const int LinesFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Google.Maps.VectorTile.V1.Line> _repeated_lines_codec
        = pb::FieldCodec.ForMessage(18, global::Google.Maps.VectorTile.V1.Line.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Line> lines_ = new pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Line>();
    /// <summary>
    /// <para>
    /// Simple, linear elements, e.g. rivers. Also includes transportation
    /// linework.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.VectorTile.V1.Line> Lines {
      get { return lines_; }
    }

    /// <summary>Field number for the "extruded_areas" field.</summary>
    public const int ExtrudedAreasFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Google.Maps.VectorTile.V1.ExtrudedArea> _repeated_extrudedAreas_codec
        = pb::FieldCodec.ForMessage(26, global::Google.Maps.VectorTile.V1.ExtrudedArea.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ExtrudedArea> extrudedAreas_ = new pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ExtrudedArea>();
    /// <summary>
    /// <para>
    /// Flat, prismatic vertically extruded areas. Mainly used for low detail and
    /// far away buildings.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ExtrudedArea> ExtrudedAreas {
      get { return extrudedAreas_; }
    }

    /// <summary>Field number for the "modeled_volumes" field.</summary>
    public const int ModeledVolumesFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Google.Maps.VectorTile.V1.ModeledVolume> _repeated_modeledVolumes_codec
        = pb::FieldCodec.ForMessage(34, global::Google.Maps.VectorTile.V1.ModeledVolume.Parser);
    private readonly pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ModeledVolume> modeledVolumes_ = new pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ModeledVolume>();
    /// <summary>
    /// <para>
    /// 3D triangular-meshes. Used for buildings with varying roof heights and/or
    /// detailed shapes. Also used to model bridges.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Google.Maps.VectorTile.V1.ModeledVolume> ModeledVolumes {
      get { return modeledVolumes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Geometry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Geometry other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are compared element by element in order. The same shapes in a different order are
      // not equal.
      if(!areas_.Equals(other.areas_)) return false;
      if(!lines_.Equals(other.lines_)) return false;
      if(!extrudedAreas_.Equals(other.extrudedAreas_)) return false;
      if(!modeledVolumes_.Equals(other.modeledVolumes_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= areas_.GetHashCode();
      hash ^= lines_.GetHashCode();
      hash ^= extrudedAreas_.GetHashCode();
      hash ^= modeledVolumes_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field number. Each element carries its own tag and length,
      // so an empty list writes nothing.
      areas_.WriteTo(output, _repeated_areas_codec);
      lines_.WriteTo(output, _repeated_lines_codec);
      extrudedAreas_.WriteTo(output, _repeated_extrudedAreas_codec);
      modeledVolumes_.WriteTo(output, _repeated_modeledVolumes_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += areas_.CalculateSize(_repeated_areas_codec);
      size += lines_.CalculateSize(_repeated_lines_codec);
      size += extrudedAreas_.CalculateSize(_repeated_extrudedAreas_codec);
      size += modeledVolumes_.CalculateSize(_repeated_modeledVolumes_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Geometry other) {
      if (other == null) {
        return;
      }
      // Merging appends and never replaces. Merging the same Geometry twice duplicates every
      // shape.
      areas_.Add(other.areas_);
      lines_.Add(other.lines_);
      extrudedAreas_.Add(other.extrudedAreas_);
      modeledVolumes_.Add(other.modeledVolumes_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each occurrence of tag 10 adds one Area. Repeated tags accumulate in wire order.
            areas_.AddEntriesFrom(input, _repeated_areas_codec);
            break;
          }
          case 18: {
            lines_.AddEntriesFrom(input, _repeated_lines_codec);
            break;
          }
          case 26: {
            extrudedAreas_.AddEntriesFrom(input, _repeated_extrudedAreas_codec);
            break;
          }
          case 34: {
            modeledVolumes_.AddEntriesFrom(input, _repeated_modeledVolumes_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<Geometry> _parser = new pb::MessageParser<Geometry>(() => new Geometry());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Geometry> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 must match where Geometry is declared in the file descriptor.
      get { return global::Google.Maps.VectorTile.V1.VectortileReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Geometry Clone() {
      return new Geometry(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Geometry() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Geometry(Geometry other) : this() {
      // Readonly fields can still be reassigned inside a constructor. Clone gives deep copies of
      // each list, so the copy shares no list with the source.
      areas_ = other.areas_.Clone();
      lines_ = other.lines_.Clone();
      extrudedAreas_ = other.extrudedAreas_.Clone();
      modeledVolumes_ = other.modeledVolumes_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
  }

  /// <summary>
  /// Carries information about polygonal shapes.
  /// </summary>
  public sealed class Area : pb::IMessage<Area> {
    /// <summary>Field number for the "vertex_offsets" field.</summary>
    public const int VertexOffsetsFieldNumber = 2;
    /// <summary>
    /// Null means the field is absent. It is written only when non-null and is created on demand
    /// during merge and parse.
    /// </summary>
    private global::Google.Maps.VectorTile.V1.Vertex2DList vertexOffsets_;
    /// <summary>
    /// <para>
    /// Contains a list of vertex offsets.
    ///
    /// These offsets are relative to the vertex buffer's origin offset.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Maps.VectorTile.V1.Vertex2DList VertexOffsets {
      get { return vertexOffsets_; }
      set {
        vertexOffsets_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// TriangleFan is value 0, the default. An Area that never sets Type, or that reads no tag 24,
    /// is treated as a triangle fan.
    /// </summary>
    private global::Google.Maps.VectorTile.V1.Area.Types.Type type_ = global::Google.Maps.VectorTile.V1.Area.Types.Type.TriangleFan;
    /// <summary>
    /// <para>
    /// Specifies how the enumerated list of vertices are being used to represent
    /// one or more triangles.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Maps.VectorTile.V1.Area.Types.Type Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "triangle_indices" field.</summary>
    public const int TriangleIndicesFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 in packed form, (4 &lt;&lt; 3) | 2. Writing uses the packed encoding, and
    /// the parser also accepts unpacked tag 32.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_triangleIndices_codec
        = pb::FieldCodec.ForInt32(34);
    private readonly pbc::RepeatedField<int> triangleIndices_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// <para>
    /// Holds a list of 1-based vertex indices pointing into the list of vertices
    /// specified in the area's vertex_offsets field. These indeces describe the
    /// polygon as a list of concrete triangle that exactly represent the shape
    /// of the area.
    ///
    /// The contents of this field depend on the area's type:
    ///
    /// TRIANGLE_FAN: this field is optional. Its presence would simplify and
    /// accelerate parts of the client's rendering algorithm. Currently, this
    /// field is only populated for TRIANGLE_FAN type `Area`s. This is considered
    /// an implementation detail and subject to change.
    ///
    /// INDEXED_TRIANGLES: In this mode, the set of vertices specified in
    /// vertex_offsets is considered a pool of vertices available to form an
    /// triangle mesh.  The list of vertex_indices specifies which of its vertices
    /// to use in order to form the actual triangles. The triangles are formed
    /// just using the provided indices as stated in the indexed triangles OGL
    /// documentaiton here [1]. The vertex index list must be divisible by 3.
    ///
    /// TRIANGLE_STRIP: In this mode, the set of vertices specified in
    /// vertex_offsets_ is equal to those available to form a triangle strip mesh,
    /// where every subyacent triangle shares an edge geometry with the previous
    /// and following. As described in the original OpenGL triangle strip
    /// definition [2], the first triangle is formed out of the set of vertices
    /// that share an edge. Every subsequent triangle is formed out of the union
    /// of the previous triangle's vertices and the new vertex contributed by the
    /// triangle strip. The vertex list must be at least three elements long.
    ///
    ///1) https://www.khronos.org/opengl/wiki_opengl/index.php/GL_TRIANGLES
    /// 2) https://www.khronos.org/opengl/wiki_opengl/index.php/GL_TRIANGLE_STRIP
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> TriangleIndices {
      get { return triangleIndices_; }
    }

    /// <summary>Field number for the "z_order" field.</summary>
    public const int ZOrderFieldNumber = 5;
    /// <summary>
    /// Negative values are legal. As an int32 varint a negative ZOrder takes 10 bytes on the wire
    /// instead of 1 to 5.
    /// </summary>
    private int zOrder_;
    /// <summary>
    /// <para>
    /// The "draw-order" of a renderable object.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ZOrder {
      get { return zOrder_; }
      set {
        zOrder_ = value;
      }
    }

    /// <summary>Field number for the "loop_breaks" field.</summary>
    public const int LoopBreaksFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 packed. The parser also accepts the unpacked tag 48.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_loopBreaks_codec
        = pb::FieldCodec.ForInt32(50);
    private readonly pbc::RepeatedField<int> loopBreaks_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// <para>
    /// Indices of vertices making up the "loops", the closed contours of one
    /// of the area's subpolygons.
    ///
    /// The first magnitude described by the list specifies the 1-based vertex
    /// offset into the list of vertices specified in vertex_offset.
    ///
    /// Each subsequent magnitude describes the relative offset to the last loop
    /// end or perimiter start respectively. If there is only one entry in the
    /// list, the entire set of vertices specified in vertex_offset forms the
    /// only loop contributing to this area.
    ///
    /// The absence of the field entirely implies there is only one loop, the
    /// entirety of the vertices in vertex_offset.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> LoopBreaks {
      get { return loopBreaks_; }
    }

    /// <summary>Field number for the "has_external_edges" field.</summary>
    public const int HasExternalEdgesFieldNumber = 7;
    private bool hasExternalEdges_;
    /// <summary>
    /// <para>
    /// Specifies whether the preceding triangles have external edges, i.e. ones
    /// that shouldn't be rendered.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasExternalEdges {
      get { return hasExternalEdges_; }
      set {
        hasExternalEdges_ = value;
      }
    }

    /// <summary>Field number for the "internal_edges" field.</summary>
    public const int InternalEdgesFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 packed. The parser also accepts the unpacked tag 64.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_internalEdges_codec
        = pb::FieldCodec.ForInt32(66);
    private readonly pbc::RepeatedField<int> internalEdges_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// <para>
    /// Specifies indices of edges that shouldn't be rendered.
    /// </para>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> InternalEdges {
      get { return internalEdges_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Area);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Area other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a non-null as unequal, so a
      // missing VertexOffsets never equals an empty list that is present.
      if (!object.Equals(VertexOffsets, other.VertexOffsets)) return false;
      if (Type != other.Type) return false;
      if(!triangleIndices_.Equals(other.triangleIndices_)) return false;
      if (ZOrder != other.ZOrder) return false;
      if(!loopBreaks_.Equals(other.loopBreaks_)) return false;
      if (HasExternalEdges != other.HasExternalEdges) return false;
      if(!internalEdges_.Equals(other.internalEdges_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (vertexOffsets_ != null) hash ^= VertexOffsets.GetHashCode();
      // Default values are left out of the hash to match the fields that WriteTo leaves out.
      if (Type != global::Google.Maps.VectorTile.V1.Area.Types.Type.TriangleFan) hash ^= Type.GetHashCode();
      hash ^= triangleIndices_.GetHashCode();
      if (ZOrder != 0) hash ^= ZOrder.GetHashCode();
      hash ^= loopBreaks_.GetHashCode();
      if (HasExternalEdges != false) hash ^= HasExternalEdges.GetHashCode();
      hash ^= internalEdges_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (vertexOffsets_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(VertexOffsets);
      }
      // TriangleFan is never written because it is the default. Readers rely on the absence of tag
      // 24 meaning TriangleFan.
      if (Type != global::Google.Maps.VectorTile.V1.Area.Types.Type.TriangleFan) {
        output.WriteRawTag(24);
        // The enum goes out as its integer value, so a value outside the declared members survives
        // a round trip unchanged.
        output.WriteEnum((int) Type);
      }
      triangleIndices_.WriteTo(output, _repeated_triangleIndices_codec);
      // Zero is the default and is not written, so a draw order of 0 cannot be told apart from an
      // unset one.
      if (ZOrder != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ZOrder);
      }
      loopBreaks_.WriteTo(output, _repeated_loopBreaks_codec);
      if (HasExternalEdges != false) {
        output.WriteRawTag(56);
        output.WriteBool(HasExternalEdges);
      }
      internalEdges_.WriteTo(output, _repeated_internalEdges_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (vertexOffsets_ != null) {
        // One byte for tag 18, plus the nested message size with its own length prefix.
        // ComputeMessageSize includes that prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VertexOffsets);
      }
      if (Type != global::Google.Maps.VectorTile.V1.Area.Types.Type.TriangleFan) {
        // Tag byte 24 plus the enum as a varint. Values 1 and 2 take one byte each.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      // The packed size counts one tag, the length prefix and every varint, and it is 0 for an
      // empty list. For example, indices {1, 2, 3} give 1 + 1 + 3 = 5 bytes.
      size += triangleIndices_.CalculateSize(_repeated_triangleIndices_codec);
      if (ZOrder != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZOrder);
      }
      size += loopBreaks_.CalculateSize(_repeated_loopBreaks_codec);
      if (HasExternalEdges != false) {
        // One tag byte (56) and one byte for the bool.
        size += 1 + 1;
      }
      size += internalEdges_.CalculateSize(_repeated_internalEdges_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Area other) {
      if (other == null) {
        return;
      }
      // The nested vertex list is merged into the existing one, not replaced. Its own MergeFrom
      // decides how the contents combine.
      if (other.vertexOffsets_ != null) {
        if (vertexOffsets_ == null) {
          vertexOffsets_ = new global::Google.Maps.VectorTile.V1.Vertex2DList();
        }
        VertexOffsets.MergeFrom(other.VertexOffsets);
      }
      // A TriangleFan type on the other side cannot override a non-default type here, because the
      // default is never copied.
      if (other.Type != global::Google.Maps.VectorTile.V1.Area.Types.Type.TriangleFan) {
        Type = other.Type;
      }
      // Index lists are appended. Indices that refer to this Area's vertices and indices that
      // refer to the other Area's vertices end up in one list, so they are not renumbered.
      triangleIndices_.Add(other.triangleIndices_);
      if (other.ZOrder != 0) {
        ZOrder = other.ZOrder;
      }
      // Loop breaks are appended without adjustment, so their relative offsets continue from this
      // Area's last entry.
      loopBreaks_.Add(other.loopBreaks_);
      if (other.HasExternalEdges != false) {
        HasExternalEdges = other.HasExternalEdges;
      }
      internalEdges_.Add(other.internalEdges_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 18: {
            // A repeated tag 18 merges into the same instance instead of starting fresh, which is
            // the usual rule for a singular message field seen more than once.
            if (vertexOffsets_ == null) {
              vertexOffsets_ = new global::Google.Maps.VectorTile.V1.Vertex2DList();
            }
            input.ReadMessage(vertexOffsets_);
            break;
          }
          case 24: {
            // The stored value is cast directly from the wire, so unknown enum numbers are kept as
            // they are and not rejected.
            type_ = (global::Google.Maps.VectorTile.V1.Area.Types.Type) input.ReadEnum();
            break;
          }
          // Tag 32 is the unpacked form of field 4 and tag 34 is the packed form. AddEntriesFrom
          // handles both, and older or other writers may send either.
          case 32:
          case 34: {
            triangleIndices_.AddEntriesFrom(input, _repeated_triangleIndices_codec);
            break;
          }
          case 40: {
            ZOrder = input.ReadInt32();
            break;
          }
          // Tag 48 is unpacked and tag 50 is packed for loop_breaks.
          case 48:
          case 50: {
            loopBreaks_.AddEntriesFrom(input, _repeated_loopBreaks_codec);
            break;
          }
          case 56: {
            HasExternalEdges = input.ReadBool();
            break;
          }
          // Tag 64 is unpacked and tag 66 is packed for internal_edges.
          case 64:
          case 66: {
            internalEdges_.AddEntriesFrom(input, _repeated_internalEdges_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<Area> _parser = new pb::MessageParser<Area>(() => new Area());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Area> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 must match where Area is declared in the file descriptor.
      get { return global::Google.Maps.VectorTile.V1.VectortileReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Area Clone() {
      return new Area(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Area() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Area(Area other) : this() {
      // A null VertexOffsets stays null in the copy, so the copy keeps "absent" distinct from
      // "empty".
      vertexOffsets_ = other.vertexOffsets_ != null ? other.vertexOffsets_.Clone() : null;
      type_ = other.type_;
      triangleIndices_ = other.triangleIndices_.Clone();
      zOrder_ = other.zOrder_;
      loopBreaks_ = other.loopBreaks_.Clone();
      hasExternalEdges_ = other.hasExternalEdges_;
      internalEdges_ = other.internalEdges_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Area message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// The numbers are written to the wire. Renumbering a member changes the meaning of data
      /// already stored, and 0 must remain the default, TriangleFan.
      /// </summary>
      public enum Type {
        [pbr::OriginalName("TRIANGLE_FAN")] TriangleFan = 0,
        [pbr::OriginalName("INDEXED_TRIANGLES")] IndexedTriangles = 1,
        [pbr::OriginalName("TRIANGLE_STRIP")] TriangleStrip = 2,
      }

    }
    #endregion

  }

}

#endregion Designer generated code

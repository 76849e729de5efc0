/*
 * Defines the request message for terrain tiles: a tile name, upper and lower bounds on elevation
 * cells, an altitude precision, an optional ClientInfo sub-message and an ordered list of accepted
 * terrain formats. WriteTo and CalculateSize walk the same fields with the same skip rules, so the
 * size they report matches the bytes written. MergeFrom(CodedInputStream) reads tags until the
 * input ends and routes each one to its field. Tags it does not recognise are kept in
 * _unknownFields and written back out, so they survive a parse and re-serialize. Clone deep-copies
 * the sub-message and the list, so a copy can be edited without touching the source.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.VectorTile.V1 {
    #region Messages

    /// <summary>
    /// The request to retrieve terrain geometry and elevation tiles.
    /// </summary>
    public sealed partial class GetTerrainTileRequest : pb::IMessage<GetTerrainTileRequest> {
        /// <summary>
        /// The single shared parser builds an empty instance for each parse, which is then filled
        /// through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly
          pb::MessageParser<GetTerrainTileRequest> _parser =
          new pb::MessageParser<GetTerrainTileRequest>(
          () => new GetTerrainTileRequest());
        /// <summary>
        /// Stays null until an unrecognised tag is read or merged in; when present it counts toward
        /// Equals, GetHashCode, CalculateSize and WriteTo.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GetTerrainTileRequest() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GetTerrainTileRequest(GetTerrainTileRequest other) : this() {
            name_ = other.name_;
            maxElevationResolutionCells_ = other.maxElevationResolutionCells_;
            minElevationResolutionCells_ = other.minElevationResolutionCells_;
            altitudePrecisionCentimeters_ = other.altitudePrecisionCentimeters_;
            // The sub-message is cloned rather than shared, so changing the copy's ClientInfo does
            // not change the original's.
            clientInfo_ = other.clientInfo_ != null ? other.clientInfo_.Clone() : null;
            // The list is cloned into the readonly field, so the two messages do not share one
            // list.
            terrainFormats_ = other.terrainFormats_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<GetTerrainTileRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pr::MessageDescriptor Descriptor {
            // Position 16 selects this message's descriptor from the list of message types held by
            // the file's descriptor.
            get { return global::Google.Maps.VectorTile.V1.VectortileReflection.Descriptor.MessageTypes[16]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GetTerrainTileRequest Clone() {
            return new GetTerrainTileRequest(this);
        }

        /// <summary>Field number for the "name" field.</summary>
        public const int NameFieldNumber = 1;
        private string name_ = "";
        /// <summary>
        /// Name field identifying the terrain tile. See GetTerrainTileMetadata for
        /// details.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
            get { return name_; }
            set {
                // Null is rejected, so the empty string is the only "unset" value, which is the
                // value WriteTo and CalculateSize test for through Length.
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "max_elevation_resolution_cells" field.</summary>
        public const int MaxElevationResolutionCellsFieldNumber = 2;
        /// <summary>
        /// Zero counts as unset: it is not written, not hashed and does not overwrite a value
        /// during MergeFrom(other).
        /// </summary>
        private int maxElevationResolutionCells_;
        /// <summary>
        /// The maximum number of elevation cells to return. This represents the
        /// maximum resolution of terrain elevation data to return in the response.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int MaxElevationResolutionCells {
            get { return maxElevationResolutionCells_; }
            set {
                maxElevationResolutionCells_ = value;
            }
        }

        /// <summary>Field number for the "min_elevation_resolution_cells" field.</summary>
        public const int MinElevationResolutionCellsFieldNumber = 6;
        /// <summary>
        /// Field number 6 is declared here, but WriteTo emits it after field 5 so that the fields
        /// go out in ascending number order.
        /// </summary>
        private int minElevationResolutionCells_;
        /// <summary>
        /// The minimum number of elevation cells to return. This will enable the
        /// smallest size of the cells to be provided for a given tile.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int MinElevationResolutionCells {
            get { return minElevationResolutionCells_; }
            set {
                minElevationResolutionCells_ = value;
            }
        }

        /// <summary>Field number for the "altitude_precision_centimeters" field.</summary>
        public const int AltitudePrecisionCentimetersFieldNumber = 3;
        private int altitudePrecisionCentimeters_;
        /// <summary>
        /// The maximum precision of values returned by the tile service,
        /// represented in centimeters. This allows the tile service to
        /// reduce the elevation model precision for certain higher zoom tiles (where
        /// sub-meter precision could be easily derived). Encoding an elevation value
        /// can require as many as 32 bits, and therefore reducing the low-order
        /// precision bits can yield a significant boost in compression.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AltitudePrecisionCentimeters {
            get { return altitudePrecisionCentimeters_; }
            set {
                altitudePrecisionCentimeters_ = value;
            }
        }

        /// <summary>Field number for the "client_info" field.</summary>
        public const int ClientInfoFieldNumber = 4;
        /// <summary>
        /// Null means the sub-message is absent; the setter accepts null and does no check.
        /// </summary>
        private global::Google.Maps.VectorTile.V1.ClientInfo clientInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Google.Maps.VectorTile.V1.ClientInfo ClientInfo {
            get { return clientInfo_; }
            set {
                clientInfo_ = value;
            }
        }

        /// <summary>Field number for the "terrain_formats" field.</summary>
        public const int TerrainFormatsFieldNumber = 5;
        /// <summary>
        /// Tag 42 is field 5 with wire type 2, that is (5 &lt;&lt; 3) | 2, the packed form. Enum
        /// values are converted to and from int when written and read.
        /// </summary>
        private static readonly pb::FieldCodec<global::Google.Maps.VectorTile.V1.GetTerrainTileRequest.Types.TerrainFormat> _repeated_terrainFormats_codec
            = pb::FieldCodec.ForEnum(42, x => (int) x, x => (global::Google.Maps.VectorTile.V1.GetTerrainTileRequest.Types.TerrainFormat) x);
        /// <summary>
        /// Readonly with no setter: callers change the list in place, and MergeFrom appends to it
        /// instead of replacing it.
        /// </summary>
        private readonly pbc::RepeatedField<global::Google.Maps.VectorTile.V1.GetTerrainTileRequest.Types.TerrainFormat> terrainFormats_ = new pbc::RepeatedField<global::Google.Maps.VectorTile.V1.GetTerrainTileRequest.Types.TerrainFormat>();
        /// <summary>
        /// Identifies the supported formats by this client, in preference order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Google.Maps.VectorTile.V1.GetTerrainTileRequest.Types.TerrainFormat> TerrainFormats {
            get { return terrainFormats_; }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the GetTerrainTileRequest message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static partial class Types {
            /// <summary>
            /// Supported terrain formats.
            /// </summary>
            public enum TerrainFormat {
              /// <summary>
              /// Zero is the enum default, so an unrecognised or unset value reads back as Unknown.
              /// </summary>
              [pr::OriginalName("TERRAIN_FORMAT_UNKNOWN")] Unknown = 0,
              [pr::OriginalName("FIRST_DERIVATIVE")] FirstDerivative = 1,
              [pr::OriginalName("SECOND_DERIVATIVE")] SecondDerivative = 2,
            }

        }
        #endregion

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // The "as" cast yields null for any other type, and the typed overload then returns
            // false.
            return Equals(other as GetTerrainTileRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(GetTerrainTileRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Name != other.Name) return false;
            if (MaxElevationResolutionCells != other.MaxElevationResolutionCells) return false;
            if (MinElevationResolutionCells != other.MinElevationResolutionCells) return false;
            if (AltitudePrecisionCentimeters != other.AltitudePrecisionCentimeters) return false;
            if (!object.Equals(ClientInfo, other.ClientInfo)) return false;
            // The lists are compared element by element, so the same formats in a different
            // preference order make the messages unequal.
            if(!terrainFormats_.Equals(other.terrainFormats_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Only non-default fields are XORed into the seed of 1. A message with fields
            // explicitly set to their defaults therefore hashes the same as an empty one, which
            // keeps the hash consistent with Equals.
            int hash = 1;
            if (Name.Length != 0) hash ^= Name.GetHashCode();
            if (MaxElevationResolutionCells != 0) hash ^= MaxElevationResolutionCells.GetHashCode();
            if (MinElevationResolutionCells != 0) hash ^= MinElevationResolutionCells.GetHashCode();
            if (AltitudePrecisionCentimeters != 0) hash ^= AltitudePrecisionCentimeters.GetHashCode();
            if (clientInfo_ != null) hash ^= ClientInfo.GetHashCode();
            // The list's hash is always mixed in, even when the list is empty.
            hash ^= terrainFormats_.GetHashCode();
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
            if (Name.Length != 0) {
                // Tag 10 is (1 << 3) | 2: field 1 with a length-delimited value.
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            if (MaxElevationResolutionCells != 0) {
                // Tag 16 is (2 << 3) | 0: field 2 as a varint.
                output.WriteRawTag(16);
                output.WriteInt32(MaxElevationResolutionCells);
            }
            if (AltitudePrecisionCentimeters != 0) {
                // Tag 24 is field 3 as a varint; field 6 is deferred until after the list.
                output.WriteRawTag(24);
                output.WriteInt32(AltitudePrecisionCentimeters);
            }
            if (clientInfo_ != null) {
                // Tag 34 is (4 << 3) | 2: the sub-message is written length-prefixed.
                output.WriteRawTag(34);
                output.WriteMessage(ClientInfo);
            }
            // Writes nothing for an empty list; otherwise writes one packed block under tag 42.
            terrainFormats_.WriteTo(output, _repeated_terrainFormats_codec);
            if (MinElevationResolutionCells != 0) {
                // Tag 48 is (6 << 3) | 0.
                output.WriteRawTag(48);
                output.WriteInt32(MinElevationResolutionCells);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Name.Length != 0) {
                // Each tag here is below 128, so it takes one varint byte. ComputeStringSize adds
                // the length prefix and the UTF-8 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (MaxElevationResolutionCells != 0) {
                // A negative Int32 is sign-extended as a varint and takes 10 bytes, so negative
                // values make the message noticeably larger.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxElevationResolutionCells);
            }
            if (MinElevationResolutionCells != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinElevationResolutionCells);
            }
            if (AltitudePrecisionCentimeters != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AltitudePrecisionCentimeters);
            }
            if (clientInfo_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientInfo);
            }
            // The codec's tag decides the packed layout, so the size counted here matches what
            // WriteTo emits for the list.
            size += terrainFormats_.CalculateSize(_repeated_terrainFormats_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(GetTerrainTileRequest other) {
            // A null source leaves this message unchanged.
            if (other == null) {
                return;
            }
            // Only non-default values overwrite, so an empty or zero field in the source cannot
            // clear a value already set here.
            if (other.Name.Length != 0) {
                Name = other.Name;
            }
            if (other.MaxElevationResolutionCells != 0) {
                MaxElevationResolutionCells = other.MaxElevationResolutionCells;
            }
            if (other.MinElevationResolutionCells != 0) {
                MinElevationResolutionCells = other.MinElevationResolutionCells;
            }
            if (other.AltitudePrecisionCentimeters != 0) {
                AltitudePrecisionCentimeters = other.AltitudePrecisionCentimeters;
            }
            // The source's sub-message is merged into the existing one, field by field, rather
            // than replacing it. A new empty ClientInfo is created first when none exists.
            if (other.clientInfo_ != null) {
                if (clientInfo_ == null) {
                    ClientInfo = new global::Google.Maps.VectorTile.V1.ClientInfo();
                }
                ClientInfo.MergeFrom(other.ClientInfo);
            }
            // Entries are appended, not replaced. For example, merging [FirstDerivative,
            // SecondDerivative] into [FirstDerivative] gives three entries, with FirstDerivative
            // twice.
            terrainFormats_.Add(other.terrainFormats_);
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                  default:
                    // Any tag not listed below, including a known field sent with an unexpected
                    // wire type, is stored rather than dropped.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                  case 10: {
                      Name = input.ReadString();
                      break;
                  }
                  case 16: {
                      // If the field appears more than once in the input, the last occurrence
                      // wins.
                      MaxElevationResolutionCells = input.ReadInt32();
                      break;
                  }
                  case 24: {
                      AltitudePrecisionCentimeters = input.ReadInt32();
                      break;
                  }
                  case 34: {
                      // Repeated occurrences of field 4 merge into the same ClientInfo instead of
                      // replacing it.
                      if (clientInfo_ == null) {
                          ClientInfo = new global::Google.Maps.VectorTile.V1.ClientInfo();
                      }
                      input.ReadMessage(ClientInfo);
                      break;
                  }
                  // Both encodings of field 5 are accepted: 42 is the packed block, and 40, that
                  // is (5 << 3) | 0, is a single unpacked varint.
                  case 42:
                  case 40: {
                      terrainFormats_.AddEntriesFrom(input, _repeated_terrainFormats_codec);
                      break;
                  }
                  case 48: {
                      // Field 6 can arrive in any order; its position in the byte stream does not
                      // matter when reading.
                      MinElevationResolutionCells = input.ReadInt32();
                      break;
                  }
                }
            }
        }

    }

    #endregion
}

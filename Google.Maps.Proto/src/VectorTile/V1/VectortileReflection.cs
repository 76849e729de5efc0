#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Google.Maps.VectorTile.V1 {

  /// <summary>Holder for reflection information generated from vectortile.proto</summary>
  public static class VectortileReflection {

    #region Descriptor
    /// <summary>File descriptor for vectortile.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter just returns the cached field. The runtime runs the static constructor before
      // this first read and guarantees it runs only once, even across threads, so the getter needs
      // no lock or null check. If construction fails, this and every later access throws
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Written exactly once, inside the static constructor, and never reassigned afterwards. Every
    /// caller of Descriptor therefore sees the same FileDescriptor instance for the life of the
    /// application domain.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The static constructor runs lazily, on the first touch of any static member of this class.
    /// Building the descriptor here means decoding and cross-linking all message types at that
    /// moment, rather than eagerly at assembly load.
    /// </summary>
    static VectortileReflection() {
      // The string pieces are joined with no separators into one Base64 payload, then decoded to
      // the serialized descriptor bytes. Splitting the payload across many literals does not
      // change the result, because only the concatenated text is decoded. A malformed payload
      // would raise FormatException here, which the runtime rethrows as
      // TypeInitializationException from Descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChB2ZWN0b3J0aWxlLnByb3RvEhlnb29nbGUubWFwcy52ZWN0b3J0aWxlLnYx",
            "Ghxnb29nbGUvYXBpL2Fubm90YXRpb25zLnByb3RvItgCCgtGZWF0dXJlVGls",
            "ZRIMCgRuYW1lGAEgASgJEj8KC2Nvb3JkaW5hdGVzGAIgASgLMiouZ29vZ2xl",
            "Lm1hcHMudmVjdG9ydGlsZS52MS5UaWxlQ29vcmRpbmF0ZXMSNAoIZmVhdHVy",
            "ZXMYAyADKAsyIi5nb29nbGUubWFwcy52ZWN0b3J0aWxlLnYxLkZlYXR1cmUS",
            "OgoJcHJvdmlkZXJzGAUgAygLMicuZ29vZ2xlLm1hcHMudmVjdG9ydGlsZS52",
            "MS5Qcm92aWRlckluZm8SPQoGc3RhdHVzGAYgASgOMi0uZ29vZ2xlLm1hcHMu",
            "dmVjdG9ydGlsZS52MS5GZWF0dXJlVGlsZS5TdGF0dXMSEgoKdmVyc2lvbl9p",
            "ZBgJIAEoCSI1CgZTdGF0dXMSDQoJU1RBVFVTX09LEAASHAoYU1RBVFVTX09L",
            "X0RBVEFfVU5DSEFOR0VEEAEi4wQKC1RlcnJhaW5UaWxlEgwKBG5hbWUYASAB",
            "KAkSPwoLY29vcmRpbmF0ZXMYAiABKAsyKi5nb29nbGUubWFwcy52ZWN0b3J0",
            "aWxlLnYxLlRpbGVDb29yZGluYXRlcxJfChBmaXJzdF9kZXJpdmF0aXZlGAMg",
            "ASgLMkMuZ29vZ2xlLm1hcHMudmVjdG9ydGlsZS52MS5UZXJyYWluVGlsZS5G",
            "aXJzdERlcml2YXRpdmVFbGV2YXRpb25HcmlkSAASYQoRc2Vjb25kX2Rlcml2",
            "YXRpdmUYBCABKAsyRC5nb29nbGUubWFwcy52ZWN0b3J0aWxlLnYxLlRlcnJh",
            "aW5UaWxlLlNlY29uZERlcml2YXRpdmVFbGV2YXRpb25HcmlkSAAasQEKHEZp",
            "cnN0RGVyaXZhdGl2ZUVsZXZhdGlvbkdyaWQSGwoTYWx0aXR1ZGVfbXVsdGlw",
            "bGllchgBIAEoAhJVCgRyb3dzGAIgAygLMkcuZ29vZ2xlLm1hcHMudmVjdG9y",
            "dGlsZS52MS5UZXJyYWluVGlsZS5GaXJzdERlcml2YXRpdmVFbGV2YXRpb25H",
            "cmlkLlJvdxodCgNSb3cSFgoOYWx0aXR1ZGVfZGlmZnMYASADKBEaewodU2Vj",
            "b25kRGVyaXZhdGl2ZUVsZXZhdGlvbkdyaWQSFAoMZW5jb2RlZF9kYXRhGAEg",
            "ASgMEhQKDGNvbHVtbl9jb3VudBgCIAEoBRIRCglyb3dfY291bnQYAyABKAUS",
            "GwoTYWx0aXR1ZGVfbXVsdGlwbGllchgEIAEoAkIQCg5lbGV2YXRpb25fZGF0",
            "YSI1Cg9UaWxlQ29vcmRpbmF0ZXMSCQoBeBgBIAEoBRIJCgF5GAIgASgFEgwK",
            "BHpvb20YAyABKAUiIwoMUHJvdmlkZXJJbmZvEhMKC2Rlc2NyaXB0aW9uGAEg",
            "ASgJIpQCCgdGZWF0dXJlEhAKCHBsYWNlX2lkGAEgASgJEjQKBHR5cGUYAiAB",
            "KA4yJi5nb29nbGUubWFwcy52ZWN0b3J0aWxlLnYxLkZlYXR1cmVUeXBlEjUK",
            "CGdlb21ldHJ5GAMgASgLMiMuZ29vZ2xlLm1hcHMudmVjdG9ydGlsZS52MS5H",
            "ZW9tZXRyeRIUCgxkaXNwbGF5X25hbWUYBCABKAkSNgoJcmVsYXRpb25zGAUg",
            "AygLMiMuZ29vZ2xlLm1hcHMudmVjdG9ydGlsZS52MS5SZWxhdGlvbhI8Cgxz",
            "ZWdtZW50X2luZm8YBiABKAsyJi5nb29nbGUubWFwcy52ZWN0b3J0aWxlLnYx",
            "LlNlZ21lbnRJbmZvIsoBCghSZWxhdGlvbhJHCg1yZWxhdGlvbl90eXBlGAEg",
            "ASgOMjAuZ29vZ2xlLm1hcHMudmVjdG9ydGlsZS52MS5SZWxhdGlvbi5SZWxh",
            "dGlvblR5cGUSHQoVcmVsYXRlZF9mZWF0dXJlX2luZGV4GAIgASgFIlYKDFJl",
            "bGF0aW9uVHlwZRIdChlSRUxBVElPTl9UWVBFX1VOU1BFQ0lGSUVEEAASDAoI",
            "T0NDVVBJRVMQARIZChVQUklNQVJJTFlfT0NDVVBJRURfQlkQAiJFCgtTZWdt",
            "ZW50SW5mbxI2Cglyb2FkX2luZm8YASABKAsyIy5nb29nbGUubWFwcy52ZWN0",
            "b3J0aWxlLnYxLlJvYWRJbmZvIh4KCFJvYWRJbmZvEhIKCmlzX3ByaXZhdGUY",
            "ASABKAgi7gEKCEdlb21ldHJ5Ei4KBWFyZWFzGAEgAygLMh8uZ29vZ2xlLm1h",
            "cHMudmVjdG9ydGlsZS52MS5BcmVhEi4KBWxpbmVzGAIgAygLMh8uZ29vZ2xl",
            "Lm1hcHMudmVjdG9ydGlsZS52MS5MaW5lEj8KDmV4dHJ1ZGVkX2FyZWFzGAMg",
            "AygLMicuZ29vZ2xlLm1hcHMudmVjdG9ydGlsZS52MS5FeHRydWRlZEFyZWES",
            "QQoPbW9kZWxlZF92b2x1bWVzGAQgAygLMiguZ29vZ2xlLm1hcHMudmVjdG9y",
            "dGlsZS52MS5Nb2RlbGVkVm9sdW1lIrQCCgRBcmVhEj8KDnZlcnRleF9vZmZz",
            "ZXRzGAIgASgLMicuZ29vZ2xlLm1hcHMudmVjdG9ydGlsZS52MS5WZXJ0ZXgy",
            "RExpc3QSMgoEdHlwZRgDIAEoDjIkLmdvb2dsZS5tYXBzLnZlY3RvcnRpbGUu",
            "djEuQXJlYS5UeXBlEhgKEHRyaWFuZ2xlX2luZGljZXMYBCADKAUSDwoHel9v",
            "cmRlchgFIAEoBRITCgtsb29wX2JyZWFrcxgGIAMoBRIaChJoYXNfZXh0ZXJu",
            "YWxfZWRnZXMYByABKAgSFgoOaW50ZXJuYWxfZWRnZXMYCCADKAUiQwoEVHlw",
            "ZRIQCgxUUklBTkdMRV9GQU4QABIVChFJTkRFWEVEX1RSSUFOR0xFUxABEhIK",
            "DlRSSUFOR0xFX1NUUklQEAIiWAoETGluZRI/Cg52ZXJ0ZXhfb2Zmc2V0cxgB",
            "IAEoCzInLmdvb2dsZS5tYXBzLnZlY3RvcnRpbGUudjEuVmVydGV4MkRMaXN0",
            "Eg8KB3pfb3JkZXIYAiABKAUiWwoMRXh0cnVkZWRBcmVhEi0KBGFyZWEYASAB",
            "KAsyHy5nb29nbGUubWFwcy52ZWN0b3J0aWxlLnYxLkFyZWESDQoFbWluX3oY",
            "AiABKAUSDQoFbWF4X3oYAyABKAUiwQEKDU1vZGVsZWRWb2x1bWUSPwoOdmVy",
            "dGV4X29mZnNldHMYASABKAsyJy5nb29nbGUubWFwcy52ZWN0b3J0aWxlLnYx",
            "LlZlcnRleDNETGlzdBJGCgZzdHJpcHMYAiADKAsyNi5nb29nbGUubWFwcy52",
            "ZWN0b3J0aWxlLnYxLk1vZGVsZWRWb2x1bWUuVHJpYW5nbGVTdHJpcBonCg1U",
            "cmlhbmdsZVN0cmlwEhYKDnZlcnRleF9pbmRpY2VzGAEgAygFIjwKDFZlcnRl",
            "eDJETGlzdBIVCgl4X29mZnNldHMYASADKBFCAhABEhUKCXlfb2Zmc2V0cxgC",
            "IAMoEUICEAEiRwoMVmVydGV4M0RMaXN0EhEKCXhfb2Zmc2V0cxgBIAMoERIR",
            "Cgl5X29mZnNldHMYAiADKBESEQoJel9vZmZzZXRzGAMgAygRIvcCChVHZXRG",
            "ZWF0dXJlVGlsZVJlcXVlc3QSDAoEbmFtZRgBIAEoCRIeChZjbGllbnRfdGls",
            "ZV92ZXJzaW9uX2lkGAIgASgJEhUKDWxhbmd1YWdlX2NvZGUYAyABKAkSEwoL",
            "cmVnaW9uX2NvZGUYBCABKAkSOgoLY2xpZW50X2luZm8YBSABKAsyJS5nb29n",
            "bGUubWFwcy52ZWN0b3J0aWxlLnYxLkNsaWVudEluZm8SHgoWZW5hYmxlX21v",
            "ZGVsZWRfdm9sdW1lcxgGIAEoCBIcChRlbmFibGVfZmVhdHVyZV9uYW1lcxgH",
            "IAEoCBIhChllbmFibGVfcG9saXRpY2FsX2ZlYXR1cmVzGAggASgIEiIKGmVu",
            "YWJsZV91bmNsaXBwZWRfYnVpbGRpbmdzGAkgASgIEiUKHWVuYWJsZV9kZXRh",
            "aWxlZF9oaWdod2F5X3R5cGVzGAogASgIEhwKFGVuYWJsZV9wcml2YXRlX3Jv",
            "YWRzGAwgASgIIowDChVHZXRUZXJyYWluVGlsZVJlcXVlc3QSDAoEbmFtZRgB",
            "IAEoCRImCh5tYXhfZWxldmF0aW9uX3Jlc29sdXRpb25fY2VsbHMYAiABKAUS",
            "JgoebWluX2VsZXZhdGlvbl9yZXNvbHV0aW9uX2NlbGxzGAYgASgFEiYKHmFs",
            "dGl0dWRlX3ByZWNpc2lvbl9jZW50aW1ldGVycxgDIAEoBRI6CgtjbGllbnRf",
            "aW5mbxgEIAEoCzIlLmdvb2dsZS5tYXBzLnZlY3RvcnRpbGUudjEuQ2xpZW50",
            "SW5mbxJXCg90ZXJyYWluX2Zvcm1hdHMYBSADKA4yPi5nb29nbGUubWFwcy52",
            "ZWN0b3J0aWxlLnYxLkdldFRlcnJhaW5UaWxlUmVxdWVzdC5UZXJyYWluRm9y",
            "bWF0IlgKDVRlcnJhaW5Gb3JtYXQSGgoWVEVSUkFJTl9GT1JNQVRfVU5LTk9X",
            "ThAAEhQKEEZJUlNUX0RFUklWQVRJVkUQARIVChFTRUNPTkRfREVSSVZBVElW",
            "RRACItACCgpDbGllbnRJbmZvEg8KB3VzZXJfaWQYASABKAkSFgoOYXBwbGlj",
            "YXRpb25faWQYAiABKAkSGwoTYXBwbGljYXRpb25fdmVyc2lvbhgDIAEoCRJA",
            "CghwbGF0Zm9ybRgEIAEoDjIuLmdvb2dsZS5tYXBzLnZlY3RvcnRpbGUudjEu",
            "Q2xpZW50SW5mby5QbGF0Zm9ybRIYChBvcGVyYXRpbmdfc3lzdGVtGAUgASgJ",
            "EhIKCmFwaV9jbGllbnQYBiABKAkSFAoMZGV2aWNlX21vZGVsGAcgASgJInYK",
            "CFBsYXRmb3JtEhgKFFBMQVRGT1JNX1VOU1BFQ0lGSUVEEAASCgoGRURJVE9S",
            "EAESCgoGTUFDX09TEAISCwoHV0lORE9XUxADEgkKBUxJTlVYEAQSCwoHQU5E",
            "Uk9JRBAFEgcKA0lPUxAGEgoKBldFQl9HTBAHKsgDCgtGZWF0dXJlVHlwZRIc",
            "ChhGRUFUVVJFX1RZUEVfVU5TUEVDSUZJRUQQABINCglTVFJVQ1RVUkUQARIH",
            "CgNCQVIQERIICgRCQU5LEBISCwoHTE9ER0lORxATEggKBENBRkUQFBIOCgpS",
            "RVNUQVVSQU5UEBUSDwoLRVZFTlRfVkVOVUUQFhIXChNUT1VSSVNUX0RFU1RJ",
            "TkFUSU9OEBcSDAoIU0hPUFBJTkcQGBIKCgZTQ0hPT0wQGRILCgdTRUdNRU5U",
            "EAISCAoEUk9BRBAhEg8KCkxPQ0FMX1JPQUQQkgQSEgoNQVJURVJJQUxfUk9B",
            "RBCTBBIMCgdISUdIV0FZEJQEEh4KGUNPTlRST0xMRURfQUNDRVNTX0hJR0hX",
            "QVkQwUISDAoIRk9PVFBBVEgQIhIICgRSQUlMECMSCQoFRkVSUlkQJBIKCgZS",
            "RUdJT04QAxIICgRQQVJLEDESCQoFQkVBQ0gQMhIKCgZGT1JFU1QQMxINCglQ",
            "T0xJVElDQUwQNBIZChRBRE1JTklTVFJBVElWRV9BUkVBMRDBBhINCghMT0NB",
            "TElUWRDCBhIQCgtTVUJMT0NBTElUWRDDBhIJCgVXQVRFUhAEMqcCCgVUaWxl",
            "cxKNAQoOR2V0RmVhdHVyZVRpbGUSMC5nb29nbGUubWFwcy52ZWN0b3J0aWxl",
            "LnYxLkdldEZlYXR1cmVUaWxlUmVxdWVzdBomLmdvb2dsZS5tYXBzLnZlY3Rv",
            "cnRpbGUudjEuRmVhdHVyZVRpbGUiIYLT5JMCGxIZL3YxL3tuYW1lPWZlYXR1",
            "cmV0aWxlcy8qfRKNAQoOR2V0VGVycmFpblRpbGUSMC5nb29nbGUubWFwcy52",
            "ZWN0b3J0aWxlLnYxLkdldFRlcnJhaW5UaWxlUmVxdWVzdBomLmdvb2dsZS5t",
            "YXBzLnZlY3RvcnRpbGUudjEuVGVycmFpblRpbGUiIYLT5JMCGxIZL3YxL3tu",
            "YW1lPXRlcnJhaW50aWxlcy8qfUJVCh1jb20uZ29vZ2xlLm1hcHMudmVjdG9y",
            "dGlsZS52MUIPVmVjdG9yVGlsZVByb3RvUAGiAgRHTUFGqgIZR29vZ2xlLk1h",
            "cHMuVmVjdG9yVGlsZS5WMWIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Maps.Api.AnnotationsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Google.Maps.VectorTile.V1.FeatureType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.FeatureTile), global::Google.Maps.VectorTile.V1.FeatureTile.Parser, new[]{ "Name", "Coordinates", "Features", "Providers", "Status", "VersionId" }, null, new[]{ typeof(global::Google.Maps.VectorTile.V1.FeatureTile.Types.Status) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.TerrainTile), global::Google.Maps.VectorTile.V1.TerrainTile.Parser, new[]{ "Name", "Coordinates", "FirstDerivative", "SecondDerivative" }, new[]{ "ElevationData" }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.TerrainTile.Types.FirstDerivativeElevationGrid), global::Google.Maps.VectorTile.V1.TerrainTile.Types.FirstDerivativeElevationGrid.Parser, new[]{ "AltitudeMultiplier", "Rows" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.TerrainTile.Types.FirstDerivativeElevationGrid.Types.Row), global::Google.Maps.VectorTile.V1.TerrainTile.Types.FirstDerivativeElevationGrid.Types.Row.Parser, new[]{ "AltitudeDiffs" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.TerrainTile.Types.SecondDerivativeElevationGrid), global::Google.Maps.VectorTile.V1.TerrainTile.Types.SecondDerivativeElevationGrid.Parser, new[]{ "EncodedData", "ColumnCount", "RowCount", "AltitudeMultiplier" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.TileCoordinates), global::Google.Maps.VectorTile.V1.TileCoordinates.Parser, new[]{ "X", "Y", "Zoom" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.ProviderInfo), global::Google.Maps.VectorTile.V1.ProviderInfo.Parser, new[]{ "Description" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.Feature), global::Google.Maps.VectorTile.V1.Feature.Parser, new[]{ "PlaceId", "Type", "Geometry", "DisplayName", "Relations", "SegmentInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.Relation), global::Google.Maps.VectorTile.V1.Relation.Parser, new[]{ "RelationType", "RelatedFeatureIndex" }, null, new[]{ typeof(global::Google.Maps.VectorTile.V1.Relation.Types.RelationType) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.SegmentInfo), global::Google.Maps.VectorTile.V1.SegmentInfo.Parser, new[]{ "RoadInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.RoadInfo), global::Google.Maps.VectorTile.V1.RoadInfo.Parser, new[]{ "IsPrivate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.Geometry), global::Google.Maps.VectorTile.V1.Geometry.Parser, new[]{ "Areas", "Lines", "ExtrudedAreas", "ModeledVolumes" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.Area), global::Google.Maps.VectorTile.V1.Area.Parser, new[]{ "VertexOffsets", "Type", "TriangleIndices", "ZOrder", "LoopBreaks", "HasExternalEdges", "InternalEdges" }, null, new[]{ typeof(global::Google.Maps.VectorTile.V1.Area.Types.Type) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.Line), global::Google.Maps.VectorTile.V1.Line.Parser, new[]{ "VertexOffsets", "ZOrder" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.ExtrudedArea), global::Google.Maps.VectorTile.V1.ExtrudedArea.Parser, new[]{ "Area", "MinZ", "MaxZ" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.ModeledVolume), global::Google.Maps.VectorTile.V1.ModeledVolume.Parser, new[]{ "VertexOffsets", "Strips" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.ModeledVolume.Types.TriangleStrip), global::Google.Maps.VectorTile.V1.ModeledVolume.Types.TriangleStrip.Parser, new[]{ "VertexIndices" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.Vertex2DList), global::Google.Maps.VectorTile.V1.Vertex2DList.Parser, new[]{ "XOffsets", "YOffsets" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.Vertex3DList), global::Google.Maps.VectorTile.V1.Vertex3DList.Parser, new[]{ "XOffsets", "YOffsets", "ZOffsets" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.GetFeatureTileRequest), global::Google.Maps.VectorTile.V1.GetFeatureTileRequest.Parser, new[]{ "Name", "ClientTileVersionId", "LanguageCode", "RegionCode", "ClientInfo", "EnableModeledVolumes", "EnableFeatureNames", "EnablePoliticalFeatures", "EnableUnclippedBuildings", "EnableDetailedHighwayTypes", "EnablePrivateRoads" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.GetTerrainTileRequest), global::Google.Maps.VectorTile.V1.GetTerrainTileRequest.Parser, new[]{ "Name", "MaxElevationResolutionCells", "MinElevationResolutionCells", "AltitudePrecisionCentimeters", "ClientInfo", "TerrainFormats" }, null, new[]{ typeof(global::Google.Maps.VectorTile.V1.GetTerrainTileRequest.Types.TerrainFormat) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.VectorTile.V1.ClientInfo), global::Google.Maps.VectorTile.V1.ClientInfo.Parser, new[]{ "UserId", "ApplicationId", "ApplicationVersion", "Platform", "OperatingSystem", "ApiClient", "DeviceModel" }, null, new[]{ typeof(global::Google.Maps.VectorTile.V1.ClientInfo.Types.Platform) }, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

/*
 * Builds the protobuf file descriptor for the Playable Locations v3 request and response messages
 * and makes it available through a static property. The static constructor runs before the
 * property is first read. It decodes an embedded serialized descriptor, links it to the
 * descriptors of the files it imports, and binds each message it declares to its C# class, parser
 * and properties. The message classes and the service code can then use the resulting descriptor
 * for reflection, such as looking up fields by name or number.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.PlayableLocations.V3 {

  /// <summary>Holder for reflection information generated from google/maps/playablelocations/v3/playablelocations.proto</summary>
  public static class PlayablelocationsReflection {

    #region Descriptor
    /// <summary>File descriptor for google/maps/playablelocations/v3/playablelocations.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor has finished before this getter first runs, so callers see the
      // built descriptor. If that constructor threw, every read here throws a
      // TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor below and never reassigned afterwards, so all
    /// callers share one descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once per application domain, before the first static member access,
    /// and guards it against concurrent callers, so the descriptor is never built twice.
    /// </summary>
    static PlayablelocationsReflection() {
      // The serialized descriptor is stored as Base64 text split into short literal chunks. The
      // chunks are joined and decoded back to raw bytes here, and a malformed chunk would make
      // FromBase64String throw a FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cjhnb29nbGUvbWFwcy9wbGF5YWJsZWxvY2F0aW9ucy92My9wbGF5YWJsZWxv",
            "Y2F0aW9ucy5wcm90bxIgZ29vZ2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMu",
            "djMaHGdvb2dsZS9hcGkvYW5ub3RhdGlvbnMucHJvdG8aF2dvb2dsZS9hcGkv",
            "Y2xpZW50LnByb3RvGh9nb29nbGUvYXBpL2ZpZWxkX2JlaGF2aW9yLnByb3Rv",
            "GjBnb29nbGUvbWFwcy9wbGF5YWJsZWxvY2F0aW9ucy92My9yZXNvdXJjZXMu",
            "cHJvdG8aImdvb2dsZS9tYXBzL3VuaXR5L2NsaWVudGluZm8ucHJvdG8aHmdv",
            "b2dsZS9wcm90b2J1Zi9kdXJhdGlvbi5wcm90byKsAQoeU2VhcmNoUGxheWFi",
            "bGVMb2NhdGlvbnNSZXF1ZXN0EkYKC2FyZWFfZmlsdGVyGAEgASgLMiwuZ29v",
            "Z2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMudjMuQXJlYUZpbHRlckID4EEC",
            "EkIKCGNyaXRlcmlhGAIgAygLMisuZ29vZ2xlLm1hcHMucGxheWFibGVsb2Nh",
            "dGlvbnMudjMuQ3JpdGVyaW9uQgPgQQIi0AIKH1NlYXJjaFBsYXlhYmxlTG9j",
            "YXRpb25zUmVzcG9uc2USiQEKHmxvY2F0aW9uc19wZXJfZ2FtZV9vYmplY3Rf",
            "dHlwZRgBIAMoCzJhLmdvb2dsZS5tYXBzLnBsYXlhYmxlbG9jYXRpb25zLnYz",
            "LlNlYXJjaFBsYXlhYmxlTG9jYXRpb25zUmVzcG9uc2UuTG9jYXRpb25zUGVy",
            "R2FtZU9iamVjdFR5cGVFbnRyeRImCgN0dGwYCSABKAsyGS5nb29nbGUucHJv",
            "dG9idWYuRHVyYXRpb24aeQofTG9jYXRpb25zUGVyR2FtZU9iamVjdFR5cGVF",
            "bnRyeRILCgNrZXkYASABKAUSRQoFdmFsdWUYAiABKAsyNi5nb29nbGUubWFw",
            "cy5wbGF5YWJsZWxvY2F0aW9ucy52My5QbGF5YWJsZUxvY2F0aW9uTGlzdDoC",
            "OAEiuAEKF0xvZ1BsYXllclJlcG9ydHNSZXF1ZXN0EksKDnBsYXllcl9yZXBv",
            "cnRzGAEgAygLMi4uZ29vZ2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMudjMu",
            "UGxheWVyUmVwb3J0QgPgQQISFwoKcmVxdWVzdF9pZBgCIAEoCUID4EECEjcK",
            "C2NsaWVudF9pbmZvGAMgASgLMh0uZ29vZ2xlLm1hcHMudW5pdHkuQ2xpZW50",
            "SW5mb0ID4EECIhoKGExvZ1BsYXllclJlcG9ydHNSZXNwb25zZSKxAQoVTG9n",
            "SW1wcmVzc2lvbnNSZXF1ZXN0EkYKC2ltcHJlc3Npb25zGAEgAygLMiwuZ29v",
            "Z2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMudjMuSW1wcmVzc2lvbkID4EEC",
            "EhcKCnJlcXVlc3RfaWQYAiABKAlCA+BBAhI3CgtjbGllbnRfaW5mbxgDIAEo",
            "CzIdLmdvb2dsZS5tYXBzLnVuaXR5LkNsaWVudEluZm9CA+BBAiIYChZMb2dJ",
            "bXByZXNzaW9uc1Jlc3BvbnNlIocBChpHZW5lcmF0ZVRlcnJpdG9yaWVzUmVx",
            "dWVzdBISCgpzMl9jZWxsX2lkGAEgASgGEiQKHHRlcnJpdG9yeV9zaXplX3Nx",
            "dWFyZV9tZXRlcnMYAiABKAESGgoSc3VidGVycml0b3J5X2NvdW50GAMgASgF",
            "EhMKC3NuYXBzaG90X2lkGAQgASgJInQKG0dlbmVyYXRlVGVycml0b3JpZXNS",
            "ZXNwb25zZRJACgt0ZXJyaXRvcmllcxgBIAMoCzIrLmdvb2dsZS5tYXBzLnBs",
            "YXlhYmxlbG9jYXRpb25zLnYzLlRlcnJpdG9yeRITCgtzbmFwc2hvdF9pZBgC",
            "IAEoCTKMBgoRUGxheWFibGVMb2NhdGlvbnMSxgEKF1NlYXJjaFBsYXlhYmxl",
            "TG9jYXRpb25zEkAuZ29vZ2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMudjMu",
            "U2VhcmNoUGxheWFibGVMb2NhdGlvbnNSZXF1ZXN0GkEuZ29vZ2xlLm1hcHMu",
            "cGxheWFibGVsb2NhdGlvbnMudjMuU2VhcmNoUGxheWFibGVMb2NhdGlvbnNS",
            "ZXNwb25zZSImgtPkkwIgIhsvdjM6c2VhcmNoUGxheWFibGVMb2NhdGlvbnM6",
            "ASoSqgEKEExvZ1BsYXllclJlcG9ydHMSOS5nb29nbGUubWFwcy5wbGF5YWJs",
            "ZWxvY2F0aW9ucy52My5Mb2dQbGF5ZXJSZXBvcnRzUmVxdWVzdBo6Lmdvb2ds",
            "ZS5tYXBzLnBsYXlhYmxlbG9jYXRpb25zLnYzLkxvZ1BsYXllclJlcG9ydHNS",
            "ZXNwb25zZSIfgtPkkwIZIhQvdjM6bG9nUGxheWVyUmVwb3J0czoBKhKiAQoO",
            "TG9nSW1wcmVzc2lvbnMSNy5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9u",
            "cy52My5Mb2dJbXByZXNzaW9uc1JlcXVlc3QaOC5nb29nbGUubWFwcy5wbGF5",
            "YWJsZWxvY2F0aW9ucy52My5Mb2dJbXByZXNzaW9uc1Jlc3BvbnNlIh2C0+ST",
            "AhciEi92Mzpsb2dJbXByZXNzaW9uczoBKhK2AQoTR2VuZXJhdGVUZXJyaXRv",
            "cmllcxI8Lmdvb2dsZS5tYXBzLnBsYXlhYmxlbG9jYXRpb25zLnYzLkdlbmVy",
            "YXRlVGVycml0b3JpZXNSZXF1ZXN0Gj0uZ29vZ2xlLm1hcHMucGxheWFibGVs",
            "b2NhdGlvbnMudjMuR2VuZXJhdGVUZXJyaXRvcmllc1Jlc3BvbnNlIiKC0+ST",
            "AhwiFy92MzpnZW5lcmF0ZVRlcnJpdG9yaWVzOgEqGiPKQSBwbGF5YWJsZWxv",
            "Y2F0aW9ucy5nb29nbGVhcGlzLmNvbUK9AQokY29tLmdvb2dsZS5tYXBzLnBs",
            "YXlhYmxlbG9jYXRpb25zLnYzQhZQbGF5YWJsZUxvY2F0aW9uc1Byb3RvUAFa",
            "UWdvb2dsZS5nb2xhbmcub3JnL2dlbnByb3RvL2dvb2dsZWFwaXMvbWFwcy9w",
            "bGF5YWJsZWxvY2F0aW9ucy92MztwbGF5YWJsZWxvY2F0aW9uc6ICBEdNUEyq",
            "AiBHb29nbGUuTWFwcy5QbGF5YWJsZUxvY2F0aW9ucy5WM2IGcHJvdG8z"));
      // Reading each dependency's Descriptor property runs that class's own static constructor
      // first, so the imported files are built before this one links to them. The six dependencies
      // follow the order of the imports recorded in the serialized data. The outer type info has
      // no CLR type because it stands for the file itself. Its eight entries must follow the
      // message declaration order in the data, and each property-name array lists fields in
      // declaration order. For example, GenerateTerritoriesRequest maps its four fields to
      // S2CellId, TerritorySizeSquareMeters, SubterritoryCount and SnapshotId. The trailing nulls
      // mean no oneofs, nested enums or nested message classes. The two logging responses pass
      // null names because they have no fields. SearchPlayableLocationsResponse instead carries a
      // one-element nested array holding null, which is the slot for the map entry behind
      // LocationsPerGameObjectType, since map entries have no C# class.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Maps.Api.AnnotationsReflection.Descriptor, global::Google.Maps.Api.ClientReflection.Descriptor, global::Google.Maps.Api.FieldBehaviorReflection.Descriptor, global::Google.Maps.PlayableLocations.V3.ResourcesReflection.Descriptor, global::Google.Maps.Unity.ClientinfoReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.DurationReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.SearchPlayableLocationsRequest), global::Google.Maps.PlayableLocations.V3.SearchPlayableLocationsRequest.Parser, new[]{ "AreaFilter", "Criteria" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.SearchPlayableLocationsResponse), global::Google.Maps.PlayableLocations.V3.SearchPlayableLocationsResponse.Parser, new[]{ "LocationsPerGameObjectType", "Ttl" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.LogPlayerReportsRequest), global::Google.Maps.PlayableLocations.V3.LogPlayerReportsRequest.Parser, new[]{ "PlayerReports", "RequestId", "ClientInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.LogPlayerReportsResponse), global::Google.Maps.PlayableLocations.V3.LogPlayerReportsResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.LogImpressionsRequest), global::Google.Maps.PlayableLocations.V3.LogImpressionsRequest.Parser, new[]{ "Impressions", "RequestId", "ClientInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.LogImpressionsResponse), global::Google.Maps.PlayableLocations.V3.LogImpressionsResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.GenerateTerritoriesRequest), global::Google.Maps.PlayableLocations.V3.GenerateTerritoriesRequest.Parser, new[]{ "S2CellId", "TerritorySizeSquareMeters", "SubterritoryCount", "SnapshotId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.GenerateTerritoriesResponse), global::Google.Maps.PlayableLocations.V3.GenerateTerritoriesResponse.Parser, new[]{ "Territories", "SnapshotId" }, null, null, null)
          }));
    }
    #endregion
  }
}

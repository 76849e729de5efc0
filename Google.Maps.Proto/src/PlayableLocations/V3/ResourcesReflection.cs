/*
 * Builds and exposes the protobuf file descriptor for the Google.Maps.PlayableLocations.V3
 * resource types. A static constructor decodes a Base64 text into the descriptor's serialized
 * bytes. It then links that descriptor to three dependency descriptors and to the C# enum and
 * message classes. The result is stored in a static field that a read-only property returns.
 * Protobuf reflection, parsing by descriptor and JSON formatting for these messages depend on this
 * descriptor. The warning codes turned off here are for missing XML doc comments (1591), use of
 * obsolete members (0612) and CLS-compliance attributes (3021).
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Google.Maps.PlayableLocations.V3 {
  /// <summary>
  /// Holds no instance state: its only state is the single descriptor built once by the type
  /// initializer. The message classes named in that initializer can reach their own descriptors
  /// through it.
  /// </summary>
  public static class ResourcesReflection {
    #region Descriptor
    /// <summary>
    /// Reading this property is a first access to the class, so the runtime runs the static
    /// constructor beforehand. Callers therefore get a fully built descriptor, not null. If that
    /// constructor throws, every access fails with a TypeInitializationException instead.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, at the end of the static constructor, and never changed afterwards. The
    /// property above is its only reader in this class.
    /// </summary>
    static pbr::FileDescriptor descriptor;
    
    /// <summary>
    /// The runtime runs this once per application domain and guards it against concurrent first
    /// use, so no extra locking is needed. It reads the Descriptor of each of its three
    /// dependencies, which runs their own initializers first. That ordering matters because a file
    /// descriptor can only be built once the files it imports exist.
    /// </summary>
    static ResourcesReflection() {
      // String.Concat joins the pieces into a single Base64 text before decoding, and only that
      // joined text is decoded. The split points have no effect, but changing any character
      // changes the descriptor bytes. A malformed text throws FormatException here, which leaves
      // the whole class unusable for the rest of the process.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjBnb29nbGUvbWFwcy9wbGF5YWJsZWxvY2F0aW9ucy92My9yZXNvdXJjZXMu",
            "cHJvdG8SIGdvb2dsZS5tYXBzLnBsYXlhYmxlbG9jYXRpb25zLnYzGh9nb29n",
            "bGUvYXBpL2ZpZWxkX2JlaGF2aW9yLnByb3RvGiBnb29nbGUvcHJvdG9idWYv",
            "ZmllbGRfbWFzay5wcm90bxoYZ29vZ2xlL3R5cGUvbGF0bG5nLnByb3RvInEK",
            "C0Rpc3BsYXlOYW1lEhUKDWxhbmd1YWdlX2NvZGUYASABKAkSPQoFZmxhZ3MY",
            "AiADKA4yLi5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9ucy52My5MYW5n",
            "dWFnZUZsYWcSDAoEdGV4dBgDIAEoCSK7AQoQRm9ybWF0dGVkQWRkcmVzcxJN",
            "CgZmb3JtYXQYASABKA4yPS5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9u",
            "cy52My5Gb3JtYXR0ZWRBZGRyZXNzLkZvcm1hdFR5cGUSDQoFbGluZXMYAiAD",
            "KAkiSQoKRm9ybWF0VHlwZRIbChdGT1JNQVRfVFlQRV9VTlNQRUNJRklFRBAA",
            "EgwKCExPQ0FMSVRZEAESEAoMRlVMTF9BRERSRVNTEAIipgEKB0FkZHJlc3MS",
            "FQoNbGFuZ3VhZ2VfY29kZRgBIAEoCRI9CgVmbGFncxgCIAMoDjIuLmdvb2ds",
            "ZS5tYXBzLnBsYXlhYmxlbG9jYXRpb25zLnYzLkxhbmd1YWdlRmxhZxJFCglm",
            "b3JtYXR0ZWQYAyADKAsyMi5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9u",
            "cy52My5Gb3JtYXR0ZWRBZGRyZXNzIq0BCg5CaW9tZVR5cGVQcm90byKaAQoJ",
            "QmlvbWVUeXBlEgsKB1VOS05PV04QABIKCgZGT1JFU1QQARINCglTSFJVQkxB",
            "TkQQAhILCgdTQVZBTk5BEAMSDQoJR1JBU1NMQU5EEAQSCwoHV0VUTEFORBAF",
            "EgwKCENST1BMQU5EEAYSCQoFVVJCQU4QBxIMCghTTk9XX0lDRRAIEgoKBkJB",
            "UlJFThAJEgkKBVdBVEVSEAoi1gMKEFBsYXlhYmxlTG9jYXRpb24SDAoEbmFt",
            "ZRgBIAEoCRISCghwbGFjZV9pZBgCIAEoCUgAEhMKCXBsdXNfY29kZRgDIAEo",
            "CUgAEg0KBXR5cGVzGAQgAygJEikKDGNlbnRlcl9wb2ludBgFIAEoCzITLmdv",
            "b2dsZS50eXBlLkxhdExuZxIqCg1zbmFwcGVkX3BvaW50GAYgASgLMhMuZ29v",
            "Z2xlLnR5cGUuTGF0TG5nEkQKDWRpc3BsYXlfbmFtZXMYByADKAsyLS5nb29n",
            "bGUubWFwcy5wbGF5YWJsZWxvY2F0aW9ucy52My5EaXNwbGF5TmFtZRI8Cglh",
            "ZGRyZXNzZXMYCCADKAsyKS5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9u",
            "cy52My5BZGRyZXNzEk4KCmJpb21lX3R5cGUYCSADKA4yOi5nb29nbGUubWFw",
            "cy5wbGF5YWJsZWxvY2F0aW9ucy52My5CaW9tZVR5cGVQcm90by5CaW9tZVR5",
            "cGUSQgoMbmVhcmJ5X3R5cGVzGAsgAygLMiwuZ29vZ2xlLm1hcHMucGxheWFi",
            "bGVsb2NhdGlvbnMudjMuTmVhcmJ5VHlwZUINCgtsb2NhdGlvbl9pZCLpAgoM",
            "UGxheWVyUmVwb3J0EhoKDWxvY2F0aW9uX25hbWUYASABKAlCA+BBAhJWCgdy",
            "ZWFzb25zGAIgAygOMkAuZ29vZ2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMu",
            "djMuUGxheWVyUmVwb3J0LkJhZExvY2F0aW9uUmVhc29uQgPgQQISGwoOcmVh",
            "c29uX2RldGFpbHMYAyABKAlCA+BBAhIVCg1sYW5ndWFnZV9jb2RlGAQgASgJ",
            "IrABChFCYWRMb2NhdGlvblJlYXNvbhIjCh9CQURfTE9DQVRJT05fUkVBU09O",
            "X1VOU1BFQ0lGSUVEEAASCQoFT1RIRVIQARIdChlOT1RfUEVERVNUUklBTl9B",
            "Q0NFU1NJQkxFEAISFgoSTk9UX09QRU5fVE9fUFVCTElDEAQSFgoSUEVSTUFO",
            "RU5UTFlfQ0xPU0VEEAUSHAoYVEVNUE9SQVJJTFlfSU5BQ0NFU1NJQkxFEAYi",
            "7wEKCkltcHJlc3Npb24SGgoNbG9jYXRpb25fbmFtZRgBIAEoCUID4EECElkK",
            "D2ltcHJlc3Npb25fdHlwZRgCIAEoDjI7Lmdvb2dsZS5tYXBzLnBsYXlhYmxl",
            "bG9jYXRpb25zLnYzLkltcHJlc3Npb24uSW1wcmVzc2lvblR5cGVCA+BBAhIY",
            "ChBnYW1lX29iamVjdF90eXBlGAQgASgFIlAKDkltcHJlc3Npb25UeXBlEh8K",
            "G0lNUFJFU1NJT05fVFlQRV9VTlNQRUNJRklFRBAAEg0KCVBSRVNFTlRFRBAB",
            "Eg4KCklOVEVSQUNURUQQAiLPAQoOU3BhY2luZ09wdGlvbnMSHwoSbWluX3Nw",
            "YWNpbmdfbWV0ZXJzGAEgASgBQgPgQQISTgoKcG9pbnRfdHlwZRgCIAEoDjI6",
            "Lmdvb2dsZS5tYXBzLnBsYXlhYmxlbG9jYXRpb25zLnYzLlNwYWNpbmdPcHRp",
            "b25zLlBvaW50VHlwZSJMCglQb2ludFR5cGUSGgoWUE9JTlRfVFlQRV9VTlNQ",
            "RUNJRklFRBAAEhAKDENFTlRFUl9QT0lOVBABEhEKDVNOQVBQRURfUE9JTlQQ",
            "AiLEAwoGRmlsdGVyEhoKEm1heF9sb2NhdGlvbl9jb3VudBgBIAEoBRJBCgdz",
            "cGFjaW5nGAIgASgLMjAuZ29vZ2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMu",
            "djMuU3BhY2luZ09wdGlvbnMSFgoOaW5jbHVkZWRfdHlwZXMYAyADKAkSFgoO",
            "ZXhjbHVkZWRfdHlwZXMYBCADKAkSRwoOY29udGVudF9yYXRpbmcYBSABKA4y",
            "Ly5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9ucy52My5Db250ZW50UmF0",
            "aW5nEkIKDGFjY2Vzc190eXBlcxgGIAMoDjIsLmdvb2dsZS5tYXBzLnBsYXlh",
            "YmxlbG9jYXRpb25zLnYzLkFjY2Vzc1R5cGUSTwoLYmlvbWVfdHlwZXMYByAD",
            "KA4yOi5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9ucy52My5CaW9tZVR5",
            "cGVQcm90by5CaW9tZVR5cGUSTQoRcHJveGltaXR5X29wdGlvbnMYCCADKAsy",
            "Mi5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9ucy52My5Qcm94aW1pdHlP",
            "cHRpb25zIrMBCghCdXN5bmVzcxJNCghidXN5bmVzcxgBIAEoDjI7Lmdvb2ds",
            "ZS5tYXBzLnBsYXlhYmxlbG9jYXRpb25zLnYzLkJ1c3luZXNzLkJ1c3luZXNz",
            "TW9kaWZpZXIiWAoQQnVzeW5lc3NNb2RpZmllchIYChRNT0RJRklFUl9VTlNQ",
            "RUNJRklFRBAAEhQKEE1PUkVfQlVTWV9CRVRURVIQARIUChBMRVNTX0JVU1lf",
            "QkVUVEVSEAIikgEKCENhcGFjaXR5Ek0KCGNhcGFjaXR5GAEgASgOMjsuZ29v",
            "Z2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMudjMuQ2FwYWNpdHkuQ2FwYWNp",
            "dHlNb2RpZmllciI3ChBDYXBhY2l0eU1vZGlmaWVyEhgKFE1PRElGSUVSX1VO",
            "U1BFQ0lGSUVEEAASCQoFTEFSR0UQASKlAQoMRHdlbGxhYmlsaXR5ElkKDGR3",
            "ZWxsYWJpbGl0eRgBIAEoDjJDLmdvb2dsZS5tYXBzLnBsYXlhYmxlbG9jYXRp",
            "b25zLnYzLkR3ZWxsYWJpbGl0eS5Ed2VsbGFiaWxpdHlNb2RpZmllciI6ChRE",
            "d2VsbGFiaWxpdHlNb2RpZmllchIYChRNT0RJRklFUl9VTlNQRUNJRklFRBAA",
            "EggKBExPTkcQASLkAQoXQXJ0aXN0aWNhbGx5SW50ZXJlc3RpbmcSewoYYXJ0",
            "aXN0aWNhbGx5X2ludGVyZXN0aW5nGAEgASgOMlkuZ29vZ2xlLm1hcHMucGxh",
            "eWFibGVsb2NhdGlvbnMudjMuQXJ0aXN0aWNhbGx5SW50ZXJlc3RpbmcuQXJ0",
            "aXN0aWNhbGx5SW50ZXJlc3RpbmdNb2RpZmllciJMCh9BcnRpc3RpY2FsbHlJ",
            "bnRlcmVzdGluZ01vZGlmaWVyEhgKFE1PRElGSUVSX1VOU1BFQ0lGSUVEEAAS",
            "DwoLSU5URVJFU1RJTkcQASLTAwoHUmFua2luZxJpChl0eXBlc19wcm9taW5l",
            "bmNlX21vZGlmaWVyGAggAygLMkYuZ29vZ2xlLm1hcHMucGxheWFibGVsb2Nh",
            "dGlvbnMudjMuUmFua2luZy5UeXBlc1Byb21pbmVuY2VNb2RpZmllckVudHJ5",
            "EjwKCGJ1c3luZXNzGAMgASgLMiouZ29vZ2xlLm1hcHMucGxheWFibGVsb2Nh",
            "dGlvbnMudjMuQnVzeW5lc3MSPAoIY2FwYWNpdHkYBCABKAsyKi5nb29nbGUu",
            "bWFwcy5wbGF5YWJsZWxvY2F0aW9ucy52My5DYXBhY2l0eRJECgxkd2VsbGFi",
            "aWxpdHkYBSABKAsyLi5nb29nbGUubWFwcy5wbGF5YWJsZWxvY2F0aW9ucy52",
            "My5Ed2VsbGFiaWxpdHkSWwoYYXJ0aXN0aWNhbGx5X2ludGVyZXN0aW5nGAYg",
            "ASgLMjkuZ29vZ2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMudjMuQXJ0aXN0",
            "aWNhbGx5SW50ZXJlc3RpbmcaPgocVHlwZXNQcm9taW5lbmNlTW9kaWZpZXJF",
            "bnRyeRILCgNrZXkYASABKAkSDQoFdmFsdWUYAiABKAU6AjgBItYBCglDcml0",
            "ZXJpb24SHQoQZ2FtZV9vYmplY3RfdHlwZRgBIAEoBUID4EECEjgKBmZpbHRl",
            "chgCIAEoCzIoLmdvb2dsZS5tYXBzLnBsYXlhYmxlbG9jYXRpb25zLnYzLkZp",
            "bHRlchI6CgdyYW5raW5nGAMgASgLMikuZ29vZ2xlLm1hcHMucGxheWFibGVs",
            "b2NhdGlvbnMudjMuUmFua2luZxI0ChBmaWVsZHNfdG9fcmV0dXJuGAQgASgL",
            "MhouZ29vZ2xlLnByb3RvYnVmLkZpZWxkTWFzayJACg5Qb2ludEV4Y2x1c2lv",
            "bhISCgVwb2ludBgBIAEoBkID4EECEhoKEm1pbl9zcGFjaW5nX21ldGVycxgC",
            "IAEoASJxCgpBcmVhRmlsdGVyEhcKCnMyX2NlbGxfaWQYASABKAZCA+BBAhJK",
            "ChBwb2ludF9leGNsdXNpb25zGAIgAygLMjAuZ29vZ2xlLm1hcHMucGxheWFi",
            "bGVsb2NhdGlvbnMudjMuUG9pbnRFeGNsdXNpb24izQEKEFByb3hpbWl0eU9w",
            "dGlvbnMSEgoFdHlwZXMYASADKAlCA+BBAhIgChNtYXhfZGlzdGFuY2VfbWV0",
            "ZXJzGAIgASgBQgPgQQISRQoEbW9kZRgDIAEoDjI3Lmdvb2dsZS5tYXBzLnBs",
            "YXlhYmxlbG9jYXRpb25zLnYzLlByb3hpbWl0eU9wdGlvbnMuTW9kZSI8CgRN",
            "b2RlEhQKEE1PREVfVU5TUEVDSUZJRUQQABIPCgtJTkZPUk1BVElPThABEg0K",
            "CUZJTFRFUklORxACIjMKCk5lYXJieVR5cGUSDAoEdHlwZRgBIAEoCRIXCg9k",
            "aXN0YW5jZV9tZXRlcnMYAiABKAEiXQoUUGxheWFibGVMb2NhdGlvbkxpc3QS",
            "RQoJbG9jYXRpb25zGAEgAygLMjIuZ29vZ2xlLm1hcHMucGxheWFibGVsb2Nh",
            "dGlvbnMudjMuUGxheWFibGVMb2NhdGlvbiKNAQoJVGVycml0b3J5EjsKCHBv",
            "bHlnb25zGAEgAygLMikuZ29vZ2xlLm1hcHMucGxheWFibGVsb2NhdGlvbnMu",
            "djMuUG9seWdvbhJDCg5zdWJ0ZXJyaXRvcmllcxgCIAMoCzIrLmdvb2dsZS5t",
            "YXBzLnBsYXlhYmxlbG9jYXRpb25zLnYzLlRlcnJpdG9yeSKAAQoHUG9seWdv",
            "bhI+Cg5vdXRlcl9ib3VuZGFyeRgBIAEoCzImLmdvb2dsZS5tYXBzLnBsYXlh",
            "YmxlbG9jYXRpb25zLnYzLlJpbmcSNQoFaG9sZXMYAiADKAsyJi5nb29nbGUu",
            "bWFwcy5wbGF5YWJsZWxvY2F0aW9ucy52My5SaW5nIi0KBFJpbmcSJQoIdmVy",
            "dGljZXMYASADKAsyEy5nb29nbGUudHlwZS5MYXRMbmcqRAoMTGFuZ3VhZ2VG",
            "bGFnEh0KGUxBTkdVQUdFX0ZMQUdfVU5TUEVDSUZJRUQQABIVChFJTl9MT0NB",
            "TF9MQU5HVUFHRRABKk4KDUNvbnRlbnRSYXRpbmcSHgoaQ09OVEVOVF9SQVRJ",
            "TkdfVU5TUEVDSUZJRUQQABIMCghFVkVSWU9ORRABEg8KC0FEVUxUU19PTkxZ",
            "EAIqPQoKQWNjZXNzVHlwZRIbChdBQ0NFU1NfVFlQRV9VTlNQRUNJRklFRBAA",
            "EggKBEZSRUUQARIICgRQQUlEEAJCtQEKJGNvbS5nb29nbGUubWFwcy5wbGF5",
            "YWJsZWxvY2F0aW9ucy52M0IOUmVzb3VyY2VzUHJvdG9QAVpRZ29vZ2xlLmdv",
            "bGFuZy5vcmcvZ2VucHJvdG8vZ29vZ2xlYXBpcy9tYXBzL3BsYXlhYmxlbG9j",
            "YXRpb25zL3YzO3BsYXlhYmxlbG9jYXRpb25zogIER01QTKoCIEdvb2dsZS5N",
            "YXBzLlBsYXlhYmxlTG9jYXRpb25zLlYzYgZwcm90bzM="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Maps.Api.FieldBehaviorReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.FieldMaskReflection.Descriptor, global::Google.Maps.Type.LatlngReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Google.Maps.PlayableLocations.V3.LanguageFlag), typeof(global::Google.Maps.PlayableLocations.V3.ContentRating), typeof(global::Google.Maps.PlayableLocations.V3.AccessType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.DisplayName), global::Google.Maps.PlayableLocations.V3.DisplayName.Parser, new[]{ "LanguageCode", "Flags", "Text" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.FormattedAddress), global::Google.Maps.PlayableLocations.V3.FormattedAddress.Parser, new[]{ "Format", "Lines" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.FormattedAddress.Types.FormatType) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Address), global::Google.Maps.PlayableLocations.V3.Address.Parser, new[]{ "LanguageCode", "Flags", "Formatted" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.BiomeTypeProto), global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Parser, null, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.BiomeTypeProto.Types.BiomeType) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.PlayableLocation), global::Google.Maps.PlayableLocations.V3.PlayableLocation.Parser, new[]{ "Name", "PlaceId", "PlusCode", "Types_", "CenterPoint", "SnappedPoint", "DisplayNames", "Addresses", "BiomeType", "NearbyTypes" }, new[]{ "LocationId" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.PlayerReport), global::Google.Maps.PlayableLocations.V3.PlayerReport.Parser, new[]{ "LocationName", "Reasons", "ReasonDetails", "LanguageCode" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.PlayerReport.Types.BadLocationReason) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Impression), global::Google.Maps.PlayableLocations.V3.Impression.Parser, new[]{ "LocationName", "ImpressionType", "GameObjectType" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.Impression.Types.ImpressionType) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.SpacingOptions), global::Google.Maps.PlayableLocations.V3.SpacingOptions.Parser, new[]{ "MinSpacingMeters", "PointType" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.SpacingOptions.Types.PointType) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Filter), global::Google.Maps.PlayableLocations.V3.Filter.Parser, new[]{ "MaxLocationCount", "Spacing", "IncludedTypes", "ExcludedTypes", "ContentRating", "AccessTypes", "BiomeTypes", "ProximityOptions" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Busyness), global::Google.Maps.PlayableLocations.V3.Busyness.Parser, new[]{ "Busyness_" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.Busyness.Types.BusynessModifier) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Capacity), global::Google.Maps.PlayableLocations.V3.Capacity.Parser, new[]{ "Capacity_" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.Capacity.Types.CapacityModifier) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Dwellability), global::Google.Maps.PlayableLocations.V3.Dwellability.Parser, new[]{ "Dwellability_" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.Dwellability.Types.DwellabilityModifier) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.ArtisticallyInteresting), global::Google.Maps.PlayableLocations.V3.ArtisticallyInteresting.Parser, new[]{ "ArtisticallyInteresting_" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.ArtisticallyInteresting.Types.ArtisticallyInterestingModifier) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Ranking), global::Google.Maps.PlayableLocations.V3.Ranking.Parser, new[]{ "TypesProminenceModifier", "Busyness", "Capacity", "Dwellability", "ArtisticallyInteresting" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Criterion), global::Google.Maps.PlayableLocations.V3.Criterion.Parser, new[]{ "GameObjectType", "Filter", "Ranking", "FieldsToReturn" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.PointExclusion), global::Google.Maps.PlayableLocations.V3.PointExclusion.Parser, new[]{ "Point", "MinSpacingMeters" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.AreaFilter), global::Google.Maps.PlayableLocations.V3.AreaFilter.Parser, new[]{ "S2CellId", "PointExclusions" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.ProximityOptions), global::Google.Maps.PlayableLocations.V3.ProximityOptions.Parser, new[]{ "Types_", "MaxDistanceMeters", "Mode" }, null, new[]{ typeof(global::Google.Maps.PlayableLocations.V3.ProximityOptions.Types.Mode) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.NearbyType), global::Google.Maps.PlayableLocations.V3.NearbyType.Parser, new[]{ "Type", "DistanceMeters" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.PlayableLocationList), global::Google.Maps.PlayableLocations.V3.PlayableLocationList.Parser, new[]{ "Locations" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Territory), global::Google.Maps.PlayableLocations.V3.Territory.Parser, new[]{ "Polygons", "Subterritories" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Polygon), global::Google.Maps.PlayableLocations.V3.Polygon.Parser, new[]{ "OuterBoundary", "Holes" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Google.Maps.PlayableLocations.V3.Ring), global::Google.Maps.PlayableLocations.V3.Ring.Parser, new[]{ "Vertices" }, null, null, null)
          }));
    }
    #endregion
    
  }
}

#endregion Designer generated code

namespace Google.Maps.Unity.Metadata {
  /// <summary>
  /// Marks an object that can be stored against a GameObject in a <see cref="MetadataRegister"/>.
  /// </summary>
  public interface IMetadata {
  }
}

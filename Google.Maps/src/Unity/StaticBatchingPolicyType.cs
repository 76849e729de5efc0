namespace Google.Maps.Unity {
  /// <summary>
  /// Controls which created objects are marked for static batching.
  /// </summary>
  public enum StaticBatchingPolicyType {
    /// <summary>
    /// Use the default batching policy - batch most objects, excluding terrain,
    /// but ensure to exclude prefabs from batching.
    /// </summary>
    Default,

    /// <summary>
    /// All objects can be batched.
    /// </summary>
    Batch,

    /// <summary>
    /// No objects can be batched.
    /// </summary>
    DoNotBatch
  }
}

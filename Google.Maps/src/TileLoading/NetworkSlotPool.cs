namespace Google.Maps.TileLoading {
  /// <summary>
  /// Maintains a pool of network slots that can be unavailable, making the maximum parallelism
  /// level of the ILoadTileMethod adjustable.
  /// </summary>
  internal sealed class NetworkSlotPool {
    /// <summary>
    /// Gets the total number of slots.
    /// </summary>
    private readonly int TotalSlots;

    /// <summary>
    /// Gets the number of free slots.
    /// </summary>
    private int FreeSlots;

    /// <summary>
    /// Initializes a new instance of the <see cref="NetworkSlotPool"/> class with the specified
    /// number of slots.
    /// </summary>
    /// <param name="size">The number of slots.</param>
    public NetworkSlotPool(int size) {
      TotalSlots = size;
      FreeSlots = size;
    }

    /// <summary>
    /// Acquires a network slot if one is available, returning true on success and false on
    /// failure.
    /// </summary>
    /// <returns>True if a slot becomes available, False otherwise.</returns>
    public bool TryAcquireSlot() {
      // A pool built with size 0 never grants a slot.
      if (FreeSlots <= 0) {
        return false;
      }
      --FreeSlots;
      return true;
    }

    /// <summary>
    /// Releases a network slot.
    /// </summary>
    public void ReleaseSlot() {
      ++FreeSlots;
    }

    /// <summary>
    /// Releases all network slots.
    /// </summary>
    public void ReleaseAllSlots() {
      // Resets to the full count whatever slots are still held.
      FreeSlots = TotalSlots;
    }
  }
}

using System.Collections;
using System.Collections.Generic;

namespace Google.Maps.Util {
  /// <summary>
  /// Interface for a cancellable object that can have children.
  /// </summary>
  interface ICancellable {
    /// <summary>
    /// Cancel this object, as well as its children. When the
    /// coroutine completes, you are guaranteed that the object is
    /// done all processing.
    /// </summary>
    IEnumerator Cancel();

    /// <summary>
    /// Adds a cancellable object as a child to a parent object.
    /// If the parent object is canceled, its children will
    /// also be canceled.
    /// </summary>
    void AddChild(ICancellable child);

    /// <summary>
    /// Waits for the cancellable object and all of its children to be done.
    /// </summary>
    IEnumerator WaitUntilAllDone();
  }
}

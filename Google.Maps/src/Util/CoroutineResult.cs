using System.Collections;
using System.Collections.Generic;

namespace Google.Maps.Util {
  /// <summary>
  /// The out value of a coroutine, which the caller examines once <see cref="Done"/> is set. The
  /// caller can cancel the coroutine; the coroutine sees this through
  /// <see cref="AbortIfCancelled"/> and stops.
  /// </summary>
  /// <typeparam name="T">The type of the value returned.</typeparam>
  internal class CoroutineResult<T> : ICancellable {
    private readonly List<ICancellable> Children = new List<ICancellable>();
    private bool Cancelled;

    /// <summary>
    /// Initializes a new instance of the <see cref="CoroutineResult{T}"/> class.
    /// </summary>
    public CoroutineResult() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CoroutineResult{T}"/> class that is
    /// cancelled together with the given parent.
    /// </summary>
    public CoroutineResult(ICancellable parent) {
      parent.AddChild(this);
    }

    /// <summary>
    /// Gets whether the coroutine has returned a value or has stopped after a cancel.
    /// </summary>
    public bool Done { get; private set; }

    /// <summary>
    /// Gets the returned value; meaningful once <see cref="Done"/> is set.
    /// </summary>
    public T Value { get; private set; }

    /// <summary>
    /// Called by the coroutine to hand over its value.
    /// </summary>
    public void Return(T value) {
      Value = value;
      Done = true;
    }

    /// <summary>
    /// Called by the coroutine at the points where it may stop. Returns true if it has been
    /// cancelled, in which case the coroutine must stop, and the result counts as done.
    /// </summary>
    public bool AbortIfCancelled() {
      if (Cancelled) {
        Done = true;
      }
      return Cancelled;
    }

    /// <inheritdoc/>
    /// <remarks>
    /// The flag is set as soon as this is called, here and (for results) in all descendants; the
    /// returned coroutine waits until this coroutine has stopped and the children's cancels end.
    /// </remarks>
    public IEnumerator Cancel() {
      Cancelled = true;
      var childCancels = new List<IEnumerator>();
      foreach (var child in Children) {
        childCancels.Add(child.Cancel());
      }
      return WaitUntilCancelled(childCancels);
    }

    private IEnumerator WaitUntilCancelled(List<IEnumerator> childCancels) {
      while (!Done) {
        yield return null;
      }
      foreach (var childCancel in childCancels) {
        yield return childCancel;
      }
    }

    /// <inheritdoc/>
    public void AddChild(ICancellable child) {
      Children.Add(child);
    }

    /// <inheritdoc/>
    public IEnumerator WaitUntilAllDone() {
      while (!Done) {
        yield return null;
      }
      foreach (var child in Children) {
        yield return child.WaitUntilAllDone();
      }
    }
  }
}

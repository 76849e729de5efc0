using System.Collections;

namespace Google.Maps.Util {
  /// <summary>
  /// Interface for something that can start coroutines.
  /// </summary>
  interface ICoroutineStarter {
    /// <summary>
    /// Starts the given coroutine.
    /// </summary>
    /// <param name="coroutine">Coroutine to start.</param>
    void StartCoroutine(IEnumerator coroutine);

    /// <summary>
    /// Adds the coroutine starter listener. It will be notified when a coroutine is started.
    /// </summary>
    /// <param name="listener">Listener to add.</param>
    void AddCoroutineStarterListener(ICoroutineStarterListener listener);

    /// <summary>
    /// Removes the coroutine starter listener.
    /// </summary>
    /// <param name="listener">Listener to remove.</param>
    void RemoveCoroutineStarterListener(ICoroutineStarterListener listener);
  }
}

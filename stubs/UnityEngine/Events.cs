// Stand-in for the Unity engine API: UnityEngine.Events (UnityEvent<T>, UnityAction<T>).
// Listeners added in code only; there are no persistent (inspector-set) listeners.
using System.Collections.Generic;

namespace UnityEngine.Events
{
  public delegate void UnityAction<T0>(T0 arg0);

  public abstract class UnityEventBase
  {
    public int GetPersistentEventCount() => 0;
  }

  public class UnityEvent<T0> : UnityEventBase
  {
    private readonly List<UnityAction<T0>> Listeners = new List<UnityAction<T0>>();

    public void AddListener(UnityAction<T0> call) => Listeners.Add(call);
    public void RemoveListener(UnityAction<T0> call) => Listeners.Remove(call);

    public void Invoke(T0 arg0)
    {
      foreach (var listener in Listeners.ToArray())
      {
        listener(arg0);
      }
    }
  }
}

// Stand-in for the Unity engine API: Coroutine and the things a coroutine can yield
// (CustomYieldInstruction, WaitForSecondsRealtime, UnityWebRequestAsyncOperation). StandInHost.Step
// resumes them.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;

namespace UnityEngine
{
  /// <summary>A running coroutine: a stack of routines, the innermost (a yielded IEnumerator) on top.</summary>
  public sealed class Coroutine
  {
    private readonly MonoBehaviour Owner;
    private readonly Stack<IEnumerator> Routines = new Stack<IEnumerator>();
    private UnityWebRequestAsyncOperation Waiting;
    private int YieldFrame;
    internal bool Done;

    internal Coroutine(MonoBehaviour owner, IEnumerator routine)
    {
      Owner = owner;
      Routines.Push(routine);
    }

    internal void Stop()
    {
      Done = true;
      Owner.Coroutines.Remove(this);
    }

    /// <summary>Whether what it waits for has happened (never in the frame it yielded).</summary>
    internal bool Ready() => !Done && Time.frameCount > YieldFrame && (Waiting == null || Waiting.Done);

    /// <summary>Runs the routine until it yields something to wait for, or ends.</summary>
    internal void Advance()
    {
      while (!Done)
      {
        var top = Routines.Peek();
        bool more;
        try
        {
          more = top.MoveNext();
        }
        catch (Exception e)
        {
          Debug.LogException(e);
          Stop();
          return;
        }
        if (Done)
        {
          return;
        }
        if (!more)
        {
          Routines.Pop();
          if (Routines.Count == 0)
          {
            Stop();
            return;
          }
          continue;
        }
        var yielded = top.Current;
        if (yielded is IEnumerator nested)
        {
          Routines.Push(nested);
          continue;
        }
        Waiting = yielded as UnityWebRequestAsyncOperation;
        YieldFrame = Time.frameCount;
        return;
      }
    }
  }

  /// <summary>Waits while <see cref="keepWaiting"/> is true (checked once a frame).</summary>
  public abstract class CustomYieldInstruction : IEnumerator
  {
    public abstract bool keepWaiting { get; }
    public object Current => null;
    public bool MoveNext() => keepWaiting;
    public void Reset()
    {
    }
  }

  public class WaitForSecondsRealtime : CustomYieldInstruction
  {
    private readonly float End;

    public WaitForSecondsRealtime(float time)
    {
      End = Time.realtimeSinceStartup + time;
    }

    public override bool keepWaiting => Time.realtimeSinceStartup < End;
  }
}

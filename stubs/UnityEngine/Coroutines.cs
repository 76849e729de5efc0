// Stand-in for the Unity engine API: Coroutine and the things a coroutine can yield
// (YieldInstruction, CustomYieldInstruction, WaitForSeconds, WaitForSecondsRealtime,
// AsyncOperation). StandInHost.Step resumes them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
  public class YieldInstruction
  {
  }

  /// <summary>A running coroutine: a stack of routines, the innermost (a yielded IEnumerator) on top.</summary>
  public sealed class Coroutine : YieldInstruction
  {
    internal readonly MonoBehaviour Owner;
    internal readonly IEnumerator Routine;
    private readonly Stack<IEnumerator> Routines = new Stack<IEnumerator>();
    private readonly List<Coroutine> Waiters = new List<Coroutine>();
    private object Waiting;
    private int YieldFrame;
    private float WaitEnd;
    internal bool Done;

    internal Coroutine(MonoBehaviour owner, IEnumerator routine)
    {
      Owner = owner;
      Routine = routine;
      Routines.Push(routine);
    }

    internal void Stop()
    {
      Done = true;
      Owner.Coroutines.Remove(this);
    }

    /// <summary>Whether what it waits for has happened (never in the frame it yielded).</summary>
    internal bool Ready()
    {
      if (Done || Time.frameCount <= YieldFrame)
      {
        return false;
      }
      switch (Waiting)
      {
        case Coroutine other:
          return other.Done;
        case AsyncOperation operation:
          return operation.isDone;
        case WaitForSeconds _:
          return Time.time >= WaitEnd;
        default:
          return true;
      }
    }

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
            // As in the engine, a coroutine waiting for this one goes on in the same frame.
            foreach (var waiter in Waiters)
            {
              if (waiter.Waiting == this && !waiter.Done)
              {
                waiter.Advance();
              }
            }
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
        Waiting = yielded;
        YieldFrame = Time.frameCount;
        if (yielded is Coroutine other && !other.Done)
        {
          other.Waiters.Add(this);
        }
        if (yielded is WaitForSeconds wait)
        {
          WaitEnd = Time.time + wait.Seconds;
        }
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

  public sealed class WaitForSeconds : YieldInstruction
  {
    internal readonly float Seconds;

    public WaitForSeconds(float seconds)
    {
      Seconds = seconds;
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

  /// <summary>An operation that finishes in the background; a coroutine yielding it waits for isDone.</summary>
  public class AsyncOperation : YieldInstruction
  {
    private volatile bool Finished;

    public bool isDone => Finished;

    internal void Finish()
    {
      Finished = true;
    }
  }
}

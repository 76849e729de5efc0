// Stand-in for the Unity engine API: the engine's player loop, which only exists in this stand-in.
//
// StandInHost is what a host program (or a test) calls in place of the engine running frames:
//   StandInHost.Step()                    one frame: Time advances; Start for behaviours not yet started;
//                                         Update; coroutines resume (yield null, nested IEnumerator,
//                                         CustomYieldInstruction/WaitForSecondsRealtime,
//                                         UnityWebRequestAsyncOperation); LateUpdate; OnPreCull on
//                                         behaviours on each enabled camera's GameObject;
//                                         Canvas.willRenderCanvases; then the objects given to
//                                         Object.Destroy are destroyed (OnDisable, OnDestroy).
//   StandInHost.RunUntil(done, maxFrames) steps frames (about 1 ms apart) until done() is true;
//                                         returns whether it became true.
//   StandInHost.Reset()                   OnApplicationQuit, then destroys every object, stops every
//                                         coroutine, clears PlayerPrefs and time (test isolation).
//   StandInHost.IsPlaying / IsEditor      what Application.isPlaying / isEditor answer (true / false).
//                                         While not playing only behaviours marked [ExecuteInEditMode]
//                                         get messages, as in the editor.
// As in the engine, Awake and OnEnable run inside AddComponent (or when the object becomes active),
// and StartCoroutine runs the routine up to its first yield at once. A message that throws is
// logged through Debug.LogException and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
  public static class StandInHost
  {
    public static bool IsPlaying = true;
    public static bool IsEditor = false;

    private static readonly List<Coroutine> Running = new List<Coroutine>();
    private static readonly List<Object> DestroyQueue = new List<Object>();
    private static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();

    /// <summary>Runs one frame.</summary>
    public static void Step()
    {
      Time.BeginFrame();
      foreach (var mb in Behaviours())
      {
        if (!mb.Started && mb.EnabledCalled && !mb.Destroyed)
        {
          mb.Started = true;
          SendMessage(mb, "Start");
        }
      }
      SendToAll("Update");
      foreach (var coroutine in Running.ToArray())
      {
        if (coroutine.Ready())
        {
          coroutine.Advance();
        }
      }
      Running.RemoveAll(c => c.Done);
      SendToAll("LateUpdate");
      foreach (var camera in Object.FindObjectsOfType<Camera>())
      {
        if (camera.enabled)
        {
          camera.SendPreCull();
        }
      }
      Canvas.SendWillRenderCanvases();
      FlushDestroyed();
    }

    /// <summary>Steps frames until <paramref name="done"/> is true or maxFrames have run.</summary>
    public static bool RunUntil(Func<bool> done, int maxFrames = 100000)
    {
      for (int frame = 0; frame < maxFrames; frame++)
      {
        if (done())
        {
          return true;
        }
        Step();
        Thread.Sleep(1);
      }
      return done();
    }

    /// <summary>Quits and destroys everything, so that the next test starts from an empty scene.</summary>
    public static void Reset()
    {
      foreach (var mb in Behaviours())
      {
        if (mb.Awoken)
        {
          SendMessage(mb, "OnApplicationQuit");
        }
      }
      foreach (var obj in Object.Live.ToArray())
      {
        if (obj is GameObject go && go.transform.parent == null)
        {
          go.DestroyNow();
        }
      }
      foreach (var obj in Object.Live.ToArray())
      {
        obj.DestroyNow();
      }
      foreach (var coroutine in Running)
      {
        coroutine.Done = true;
      }
      Running.Clear();
      DestroyQueue.Clear();
      Object.Live.Clear();
      Canvas.ClearWillRenderCanvases();
      PlayerPrefs.DeleteAll();
      Time.Reset();
      IsPlaying = true;
      IsEditor = false;
    }

    internal static void QueueDestroy(Object obj) => DestroyQueue.Add(obj);

    private static void FlushDestroyed()
    {
      while (DestroyQueue.Count > 0)
      {
        var queued = DestroyQueue.ToArray();
        DestroyQueue.Clear();
        foreach (var obj in queued)
        {
          obj.DestroyNow();
        }
      }
      Object.Live.RemoveAll(o => o.Destroyed);
    }

    private static MonoBehaviour[] Behaviours() => Object.Live.OfType<MonoBehaviour>().ToArray();

    private static void SendToAll(string message)
    {
      foreach (var mb in Behaviours())
      {
        if (mb.EnabledCalled && mb.Started && !mb.Destroyed)
        {
          SendMessage(mb, message);
        }
      }
    }

    /// <summary>Whether the engine would send messages to this behaviour now.</summary>
    private static bool Runs(MonoBehaviour mb) => IsPlaying || mb.GetType().IsDefined(typeof(ExecuteInEditMode), true);

    internal static void Activate(MonoBehaviour mb)
    {
      if (!Runs(mb) || mb.Destroyed)
      {
        return;
      }
      if (!mb.Awoken)
      {
        mb.Awoken = true;
        SendMessage(mb, "Awake");
      }
      if (mb.enabled && !mb.EnabledCalled && !mb.Destroyed && mb.gameObject.activeInHierarchy)
      {
        mb.EnabledCalled = true;
        SendMessage(mb, "OnEnable");
      }
    }

    internal static void Deactivate(MonoBehaviour mb, bool stopCoroutines)
    {
      if (mb.EnabledCalled)
      {
        mb.EnabledCalled = false;
        SendMessage(mb, "OnDisable");
      }
      if (stopCoroutines)
      {
        mb.StopAllCoroutines();
      }
    }

    /// <summary>Calls the parameterless method of that name (of any access) if the object's class has one.</summary>
    internal static void SendMessage(Object target, string message)
    {
      var type = target.GetType();
      MethodInfo method;
      lock (Messages)
      {
        if (!Messages.TryGetValue((type, message), out method))
        {
          for (var t = type; t != null && method == null && t != typeof(MonoBehaviour); t = t.BaseType)
          {
            method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
          }
          Messages[(type, message)] = method;
        }
      }
      if (method == null)
      {
        return;
      }
      try
      {
        method.Invoke(target, null);
      }
      catch (TargetInvocationException e)
      {
        Debug.LogException(e.InnerException ?? e);
      }
    }

    internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
    {
      var coroutine = new Coroutine(owner, routine);
      owner.Coroutines.Add(coroutine);
      Running.Add(coroutine);
      coroutine.Advance();
      return coroutine;
    }
  }
}

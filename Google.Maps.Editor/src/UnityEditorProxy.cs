/*
 * Wraps UnityEditor calls behind IUnityEditorProxy, so callers that hold only the interface can
 * check whether a player build is running, show dialogs, and manage beforeAssemblyReload handlers.
 * They can also switch continuous player-loop updates in the editor on or off. The factory returns
 * a new proxy on each call.
 */
using Google.Maps.Util;
using System;
using System.Reflection;
using UnityEditor;

namespace Google.Maps
{
  public static class UnityEditorProxyFactory
  {
    public static IUnityEditorProxy GetInstance()
    {
      return new UnityEditorProxy();
    }
  }

  public class UnityEditorProxy : IUnityEditorProxy
  {
    /// <summary>
    /// Returns Unity.BuildPipeline.isBuildingPlayer.
    /// </summary>
    public bool IsBuildingPlayer()
    {
      return BuildPipeline.isBuildingPlayer;
    }

    /// <summary>
    /// Proxies Unity.EditorUtility.DisplayDialog.
    /// </summary>
    public bool DisplayDialog(string title, string message, string ok, string cancel)
    {
      return EditorUtility.DisplayDialog(title, message, ok, cancel);
    }

    /// <summary>
    /// Creates a Unity.AssemblyReloadEvents.AssemblyReloadCallback delegate.
    /// </summary>
    public Delegate CreateAssemblyReloadCallback(Action callback)
    {
      // Wraps the Action in Unity's delegate type. Callers should keep this instance and pass it
      // to the add and remove methods, because those methods cast to this type and removal needs a
      // matching delegate.
      return new AssemblyReloadEvents.AssemblyReloadCallback(callback);
    }

    /// <summary>
    /// Adds a delegate to Unity.AssemblyReloadEvents.beforeAssemblyReload
    /// </summary>
    public void AddToBeforeAssemblyReload(Delegate callback)
    {
      AssemblyReloadEvents.beforeAssemblyReload += (AssemblyReloadEvents.AssemblyReloadCallback)callback;
    }

    /// <summary>
    /// Removes a delegate from Unity.AssemblyReloadEvents.beforeAssemblyReload
    /// </summary>
    public void RemoveFromBeforeAssemblyReload(Delegate callback)
    {
      AssemblyReloadEvents.beforeAssemblyReload -= (AssemblyReloadEvents.AssemblyReloadCallback)callback;
    }

    /// <summary>
    /// Gets the delegates attached to Unity.AssemblyReloadEvents.beforeAssemblyReload
    /// </summary>
    public Delegate[] GetBeforeAssemblyReloadDelegates()
    {
      // Reads the event's private static backing field by reflection, since the event itself only
      // exposes add and remove.
      FieldInfo field = typeof(AssemblyReloadEvents).GetField("beforeAssemblyReload", BindingFlags.NonPublic | BindingFlags.Static);
      var multiCastDelegate = field.GetValue(null) as MulticastDelegate;

      Delegate[] delegates = null;
      // The field is null when no handler is attached, and this method then returns null, not an
      // empty array.
      if (multiCastDelegate != null)
      {
        delegates = multiCastDelegate.GetInvocationList();
      }

      return delegates;
    }

    /// <summary>
    /// Enables or disables Unity editor updates.
    /// </summary>
    public void SetEditorUpdateEnabled(bool enabled)
    {
      // Removing first means repeated calls with true still leave a single subscription. Removing
      // a handler that is not attached has no effect, so calling with false is harmless too.
      EditorApplication.update -= EditorApplication.QueuePlayerLoopUpdate;
      if (enabled)
        EditorApplication.update += EditorApplication.QueuePlayerLoopUpdate;
    }
  }
}

/*
 * Runs a Unity component's lifecycle through a start-once, shut-down-once protocol keyed on the
 * Initialized flag. Unity's OnEnable, OnDisable, OnDestroy and Update, plus the public TryStartup
 * and TryShutdown, funnel into the abstract hooks and skip them when startup has not happened or
 * has already happened. Registered listeners learn when coroutines may start and when they have
 * been stopped. In the editor, a before-assembly-reload hook calls TryShutdown, and the internal
 * Simulate methods drive these paths directly.
 */
namespace Google.Maps.Unity {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using Util;

  public abstract class HotLoadableMonoBehaviour : UnityEngine.MonoBehaviour, ICoroutineStarter {
    [NonSerialized]
    protected bool Initialized = false;

    /// <summary>
    /// Created only in the editor, so it stays null in player builds and SimulateAssemblyReload
    /// then does nothing.
    /// </summary>
    private SimulableBeforeAssemblyReloadHook BeforeAssemblyReloadHook;

    protected abstract void Startup();
    protected abstract void Shutdown();
    protected abstract void Enable();
    protected abstract void Disable();
    protected abstract void Destroy();
    protected abstract void FrameUpdate();

    private HashSet<ICoroutineStarterListener>
        CoroutineStarterListeners = new HashSet<ICoroutineStarterListener>();

    internal HotLoadableMonoBehaviour() {
    }

    internal void SimulateOnEnable() {
      OnEnable();
    }

    internal void SimulateOnDisable() {
      OnDisable();
    }

    internal void SimulateAssemblyReload() {
      if (BeforeAssemblyReloadHook != null) {
        BeforeAssemblyReloadHook.Simulate();
      }
    }

    private void Update() {
      if (!Initialized) {
        return;
      }

      FrameUpdate();
    }

    void TriggerCoroutineStartupHandlers() {
      foreach (var listener in CoroutineStarterListeners) {
        listener.OnCoroutineStartup();
      }
    }

    void TriggerCoroutineShutdownHandlers() {
      foreach (var listener in CoroutineStarterListeners) {
        listener.OnCoroutineShutdown();
      }
    }

    /// <summary>
    /// Startup runs once per shutdown cycle. Enable and the listener notice fire here only if the
    /// component is enabled; otherwise the next OnEnable supplies them.
    /// </summary>
    public void TryStartup() {
      EnsureHooksInstalled();

      if (Initialized) {
        return;
      }

      Startup();
      Initialized = true;

      if (enabled) {
        Enable();
        TriggerCoroutineStartupHandlers();
      }
    }

    internal static int BeforeAssemblyReloadHookCount() {
      return UnityEditorProxySingleton.GetInstance().GetBeforeAssemblyReloadDelegates().Length;
    }

    private void OnEnable() {
      EnsureHooksInstalled();

      if (!Initialized) {
        // component is being re-enabled after registration; invoke registration here.
        TryStartup();
        // Returning matters because TryStartup has already called Enable and notified listeners,
        // since enabled is true here; falling through would do both twice.
        return;
      }

      Enable();
      TriggerCoroutineStartupHandlers();
    }

    private void OnDisable() {
      if (!Initialized) {
        return;
      }

      // Writing this first is important for some MapsComponents -- StopAllCoroutines() terminates actively-running
      // coroutines without transitioning coroutine state to Stopped. CoroutineRunner relies on being able to observe
      // Stopped state to correctly manage its internal dictionary -- not executing this call first causes
      // CoroutineRunner to erroneously use stale entries and leave requests in an incorrect state on disable.
      StopAllCoroutines();
      // Listeners hear of shutdown only after every coroutine is stopped, and before Disable runs.
      TriggerCoroutineShutdownHandlers();
      Disable();
    }

    private void OnDestroy() {
      EnsureHooksUninstalled();

      if (!Initialized) {
        return;
      }

      Destroy();
      // Unity calls OnDisable before OnDestroy, so shutdown skips a second disable pass.
      TryShutdownAux(suppressDisable: true);
    }

    private void EnsureHooksInstalled() {
      if (BeforeAssemblyReloadHook == null && UnityEngine.Application.isEditor) {
        BeforeAssemblyReloadHook = new SimulableBeforeAssemblyReloadHook();
        BeforeAssemblyReloadHook.Register(TryShutdown);
      }
    }

    private void EnsureHooksUninstalled() {
      if (BeforeAssemblyReloadHook != null && UnityEngine.Application.isEditor) {
        BeforeAssemblyReloadHook.Close();
        BeforeAssemblyReloadHook = null;
      }
    }

    public void TryShutdown() {
      TryShutdownAux(suppressDisable: false);
    }

    private void TryShutdownAux(bool suppressDisable) {
      // Releases the reload hook before the Initialized check, so it goes even when startup never
      // ran.
      EnsureHooksUninstalled();

      if (!Initialized) {
        return;
      }

      // An enabled component is routed through the normal stop, notify and Disable steps before
      // Shutdown.
      if (enabled && !suppressDisable) {
        OnDisable();
      }

      Shutdown();

      Initialized = false;
      // Stops any coroutines that Shutdown started. Clearing the listeners means they must
      // register again after the next startup.
      StopAllCoroutines();
      CoroutineStarterListeners.Clear();
    }

    public void StartCoroutine(IEnumerator coroutine) {
      base.StartCoroutine(coroutine);
    }

    void ICoroutineStarter.AddCoroutineStarterListener(ICoroutineStarterListener listener) {
      this.CoroutineStarterListeners.Add(listener);
    }

    void ICoroutineStarter.RemoveCoroutineStarterListener(
        ICoroutineStarterListener listener) {
      this.CoroutineStarterListeners.Remove(listener);
    }
  }
}

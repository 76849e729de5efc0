/*
 * Exposes Unity Editor operations through an interface: checking for a player build, showing
 * dialogs, managing before-assembly-reload callbacks and toggling editor updates.
 */
using System;

namespace Google.Maps.Util {
  public interface IUnityEditorProxy {
    bool IsBuildingPlayer();
    bool DisplayDialog(string title, string message, string ok, string cancel);

    Delegate CreateAssemblyReloadCallback(Action callback);
    void AddToBeforeAssemblyReload(Delegate callback);
    void RemoveFromBeforeAssemblyReload(Delegate callback);
    Delegate[] GetBeforeAssemblyReloadDelegates();

    void SetEditorUpdateEnabled(bool enabled);
  }
}

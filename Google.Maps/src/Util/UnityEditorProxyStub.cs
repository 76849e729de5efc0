using System;
using UnityEngine;

namespace Google.Maps.Util
{
    /// <summary>
    /// A proxy used to access UnityEditor functions safely when the Maps SDK for Unity is
    /// not golobally compiled to all targets. That means that scripts accessing UnityEditor
    /// should be in a separate Maps SDK for Unity editor assembly with "Editor" platform alone.
    /// </summary>
    public class UnityEditorProxyStub : IUnityEditorProxy
    {
        /// <summary>
        /// In a player it answers false, since no player build can be running; in the editor,
        /// reaching the stub means the editor assembly did not load, so it throws.
        /// </summary>
        public bool IsBuildingPlayer()
        {
            if (!Application.isEditor)
            {
                return false;
            }

            throw new DynamicLoadException(
                "Internal error: editor-only functionality accessed outside of editor");
        }

        /// <summary>
        /// Every other member throws in all cases, so callers must check Application.isEditor
        /// before using them.
        /// </summary>
        public bool DisplayDialog(string title, string message, string ok, string cancel)
        {
            throw new DynamicLoadException(
                "Internal error: editor-only functionality accessed outside of editor");
        }

        public Delegate CreateAssemblyReloadCallback(Action callback)
        {
            throw new DynamicLoadException(
                "Internal error: editor-only functionality accessed outside of editor");
        }

        public void AddToBeforeAssemblyReload(Delegate callback)
        {
            throw new DynamicLoadException(
                "Internal error: editor-only functionality accessed outside of editor");
        }

        public void RemoveFromBeforeAssemblyReload(Delegate callback)
        {
            throw new DynamicLoadException(
                "Internal error: editor-only functionality accessed outside of editor");
        }

        public Delegate[] GetBeforeAssemblyReloadDelegates()
        {
            throw new DynamicLoadException(
                "Internal error: editor-only functionality accessed outside of editor");
        }

        public void SetEditorUpdateEnabled(bool enabled)
        {
            throw new DynamicLoadException(
                "Internal error: editor-only functionality accessed outside of editor");
        }
    }
}

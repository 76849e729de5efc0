/*
 * Runs the registered actions before the editor reloads assemblies, and lets the same actions be
 * triggered by hand through Simulate. In the editor, the constructor builds a delegate through the
 * editor proxy and registers it. Outside the editor nothing is registered, and Simulate does
 * nothing.
 */
using System;

namespace Google.Maps.Util
{
    internal class SimulableBeforeAssemblyReloadHook
    {
        private IUnityEditorProxy UnityEditorProxy = UnityEditorProxySingleton.GetInstance();
        private readonly Delegate BeforeAssemblyReloadDelegate;
        /// <summary>
        /// Starts as an empty action, so invoking it with nothing registered does nothing.
        /// </summary>
        private Action callbacks = () => {};
        private bool DelegateRegistered;

        public SimulableBeforeAssemblyReloadHook()
        {
            if (UnityEngine.Application.isEditor)
            {
                BeforeAssemblyReloadDelegate = UnityEditorProxy.CreateAssemblyReloadCallback(ExecuteCallbacks);
                UnityEditorProxy.AddToBeforeAssemblyReload(BeforeAssemblyReloadDelegate);
                DelegateRegistered = true;
            }
        }

        private void ExecuteCallbacks()
        {
            callbacks();
        }

        public void Register(Action callback)
        {
            // Removing first keeps each callback in the list once, so registering the same
            // delegate twice still runs it only once.
            callbacks -= callback;
            callbacks += callback;
        }

        public void Unregister(Action callback)
        {
            callbacks -= callback;
        }

        public void Simulate()
        {
            if (DelegateRegistered)
            {
                ExecuteCallbacks();
            }
        }

        public void Close()
        {
            // After Close, Simulate no longer runs the callbacks.
            DelegateRegistered = false;
            UnityEditorProxy.RemoveFromBeforeAssemblyReload(BeforeAssemblyReloadDelegate);
        }
    }
}

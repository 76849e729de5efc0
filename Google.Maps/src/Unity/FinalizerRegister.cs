namespace Google.Maps.Unity
{
    using System;
    using System.Collections.Generic;

    /// @cond HIDDEN
    /// <summary>
    /// Register for finalizers.
    /// </summary>
    /// <remarks>
    /// Holds cumulative callbacks invoked when the given key (typically a
    /// data/request object) is complete.
    /// </remarks>
    internal class FinalizerRegister<T>
    {
        #region Fields

        /// <summary>
        /// Every key maps to a multicast delegate holding all callbacks registered for it.
        /// </summary>
        Dictionary<T, Action> Finalizers = new Dictionary<T, Action>();

        #endregion

        #region Public Functions

        /// <summary>
        /// Invoke all finalizers associated with key `obj` and remove them from 
        /// the register.
        /// </summary>
        /// <param name="obj">The object for which to invoke finalizers.</param>
        public void InvokeFinalizers(T obj)
        {
            // Unknown keys are ignored.
            if (!Finalizers.ContainsKey(obj)) {
                return;
            }

            // If a callback throws, the entry is not removed.
            Finalizers[obj]();

            Finalizers.Remove(obj);
        }

        /// <summary>
        /// Invoke all finalizers and empty the register.
        /// </summary>
        public void InvokeAllFinalizers()
        {
            // Callbacks must not register or invoke finalizers, because changing the dictionary
            // during enumeration throws.
            foreach (var finalizer in Finalizers) {
                finalizer.Value();
            }

            Finalizers.Clear();
        }

        /// <summary>
        /// register the given action to be invoked when <see cref="InvokeFinalizers"/> is invoked on the
        /// given object.
        /// </summary>
        /// <param name="obj">Object to 'key'</param>
        /// <param name="finalizer">Finalizer to invoke.</param>
        public void RegisterFinalizer(T obj, Action finalizer)
        {
            // If it doesn't already exist in the register, add callback.
            if (!Finalizers.ContainsKey(obj)) {
                // Duplicate registrations are appended, so the same action can run more than once.
                Finalizers[obj] = finalizer;
                return;
            }

            // Else add/append callback to key's set of actions.
            Finalizers[obj] += finalizer;
        }

        #endregion
    }
    /// @endcond
}

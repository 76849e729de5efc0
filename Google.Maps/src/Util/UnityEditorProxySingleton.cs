/*
 * Finds the editor proxy by reflection. It loads the Google.Maps.Editor assembly, looks up its
 * UnityEditorProxyFactory type and invokes that type's GetInstance method. If the assembly, the
 * type or the method is missing, it returns a UnityEditorProxyStub instead.
 */
using System;
using System.Reflection;

namespace Google.Maps.Util
{
    internal static class UnityEditorProxySingleton
    {
        public static IUnityEditorProxy GetInstance()
        {
            Assembly googleEditorAssembly;
            try
            {
                googleEditorAssembly = Assembly.Load("Google.Maps.Editor");
            }
            catch (System.IO.FileNotFoundException)
            {
                return new UnityEditorProxyStub();
            }

            System.Type proxyFactoryType = googleEditorAssembly.GetType("Google.Maps.UnityEditorProxyFactory");
            if (proxyFactoryType == null)
            {
                return new UnityEditorProxyStub();
            }

            MethodInfo getInstanceMethod = proxyFactoryType.GetMethod("GetInstance");
            if (getInstanceMethod == null)
            {
                return new UnityEditorProxyStub();
            }

            // Invokes with a null target and no arguments, so GetInstance must be static and
            // parameterless.
            return (IUnityEditorProxy)getInstanceMethod.Invoke(null, null);
        }
    }
}

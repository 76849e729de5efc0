/*
 * Declares a listener with one startup callback and one shutdown callback.
 */
namespace Google.Maps
{
    internal interface ICoroutineStarterListener
    {
        void OnCoroutineStartup();
        void OnCoroutineShutdown();
    }
}

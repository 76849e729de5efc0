/*
 * Switches the active render texture and returns a disposable that restores the previously active
 * texture when disposed, so a using block scopes the switch.
 */
using System;
using UnityEngine;

namespace Google.Maps.Util
{
    internal static class RenderToTextureUtils
    {
        public static IDisposable SetRenderTarget(RenderTexture renderTexture)
        {
            // The current target must be captured before it is replaced, or disposing would
            // restore the new texture.
            IDisposable oldRenderTexture = new RenderTargetContext(RenderTexture.active);
            RenderTexture.active = renderTexture;
            return oldRenderTexture;
        }

        private class RenderTargetContext : IDisposable
        {
            private RenderTexture RenderTexture;

            public RenderTargetContext(RenderTexture renderTexture)
            {
                RenderTexture = renderTexture;
            }

            public void Dispose()
            {
                RenderTexture.active = RenderTexture;
            }
        }
    }
}

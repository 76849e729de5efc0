namespace Google
{
    namespace Maps
    {
        namespace Unity
        {
            namespace Attribution
            {
                using Google.Maps.Coord;
                using System.Collections.Generic;

                /// @cond HIDDEN
                /// <summary>
                /// Dummy implementation of <see cref="IAttribution"/> containing no-ops.
                /// </summary>
                /// <remarks>
                /// Useful for testing environments, e.g. within Unity's Test
                /// Framework.
                /// </remarks>
                internal class FakeAttribution : IAttribution
                {
                    /// <summary>
                    /// Stores the flag only; nothing else depends on it.
                    /// </summary>
                    public bool IsActive { get; set; }
                    public void AddProviders(IList<string> providers, TileCoord tileCoord) {}
                    public void RemoveProviders(TileCoord tileCoord) {}
                    public void SetVisibleProvidersFromCoords(IList<TileCoord> coords) {}
                    /// <summary>
                    /// Always empty, so it contributes nothing to the attribution text.
                    /// </summary>
                    public IEnumerable<string> GetVisibleProviders()
                    {
                        return new string[0];
                    }
                }
                /// @endcond
            }
        }
    }
}

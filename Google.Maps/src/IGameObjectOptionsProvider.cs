namespace Google.Maps
{
    /// <summary>
    /// Implemented by classes which may be tagged with a GameObjectOptions instance.
    /// </summary>
    internal interface IGameObjectOptionsProvider
    {
        /// <summary>
        /// May return null when the object has no options.
        /// </summary>
        GameObjectOptions MaybeGetGameObjectOptions();
    }
}

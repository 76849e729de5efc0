namespace Google.Maps.Unity.GameObjectFactory {
  /// <summary>
  /// Marks a class that creates the GameObjects of one kind of map feature.
  /// </summary>
  internal interface IGameObjectFactory {
  }
}

namespace Google.Maps.Logging {
  /// <summary>
  /// Base of the SDK's loggers, such as <see cref="ITileRequestLogger"/>.
  /// </summary>
  interface ILogger {
  }
}

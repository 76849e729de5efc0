namespace Google.Maps.Logging.Exceptions {
  /// <summary>
  /// Marks an exception as caused by the way the SDK is used rather than by a fault in the SDK, so
  /// that <see cref="ExceptionHandler"/> does not log it.
  /// </summary>
  internal interface IUserException {
  }
}

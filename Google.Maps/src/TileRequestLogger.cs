using Google.Maps.Logging;
using System;

namespace Google.Maps
{
  /// <summary>
  /// Class that implements the Maps SDK for Unity tile request logger. It logs the processing of
  /// a tile request by the underlying maps service.
  /// </summary>
  internal sealed class TileRequestLogger : ITileRequestLogger
  {
    public TileRequestLogger() { }

    public void LogSuccessfulTileRequest(TimeSpan networkRequestTime)
    {
      // Rounded to the nearest whole millisecond; Convert.ToInt32 throws OverflowException for
      // durations beyond int range, roughly 24.8 days.
      int networkRoundTripMs = Convert.ToInt32(networkRequestTime.TotalMilliseconds);
      LogsService.GetInstance().LogNetworkLoadTime(networkRoundTripMs);
      // true marks a tile fetched over the network; false is used for a tile served from the disk
      // cache.
      LogsService.GetInstance().LogTileLoaded(true);
    }

    public void LogLoadedTileFromDiskCache()
    {
      LogsService.GetInstance().LogTileLoaded(false);
    }

    public void LogNetworkErrorWhenLoadingTileFromServer()
    {
      LogsService.GetInstance().LogNetworkFailure();
    }
  }
}

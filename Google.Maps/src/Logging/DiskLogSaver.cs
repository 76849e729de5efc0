/*
 * Reads and writes a MuskClearcut protobuf message in one file. Load returns the parsed message
 * with the file's last write time, or null with DateTime.MinValue when the file is missing or
 * unreadable. SaveNow writes a clone on a WorkQueue, and SaveRateLimited skips the write until ten
 * seconds have passed since the last save.
 */
using Google.Maps.Proto;
using Google.Maps.TileLoading;
using Google.Maps.Util;
using Google.Protobuf;
using System;
using System.IO;

namespace Google.Maps.Logging {
internal class DiskLogSaver {
  readonly String Filename;

  [VisibleForTesting]
  internal readonly WorkQueue WorkQueue = new WorkQueue();

  [VisibleForTesting]
  internal DateTime NextSave = DateTime.MinValue;

  readonly TimeSpan SaveInterval = TimeSpan.FromSeconds(10);

  public DiskLogSaver(String filename) {
    Filename = filename;
  }

  public MuskClearcut Load(out DateTime lastWriteTimeUtc) {
    try {
      var fileInfo = new FileInfo(Filename);
      if (fileInfo.Exists) {
        lastWriteTimeUtc = fileInfo.LastWriteTimeUtc;
        
        using (var inputStream = fileInfo.OpenRead()) {
          var result = MuskClearcut.Parser.ParseFrom(inputStream);
          // Decouple FeatureUsage from lifetime of MuskClearcut and avoid lots of null checks.
          if (result.FeatureUsage == null) {
            result.FeatureUsage = new FeatureUsage();
          }
          return result;
        }
      }
    }
    catch (System.Exception) { }

    // Reached when the file is missing or any step above throws.
    lastWriteTimeUtc = DateTime.MinValue;
    return null;
  }

  public void SaveRateLimited(MuskClearcut metrics) {
    // NextSave starts at DateTime.MinValue, so the first call always saves.
    if (DateTime.Now >= this.NextSave) {
      this.SaveNow(metrics);
    }
  }

  public void SaveNow(MuskClearcut metrics) {
    // The next slot is set before the write is queued, so even a write that fails delays the next
    // rate-limited save.
    this.NextSave = DateTime.Now + this.SaveInterval;
    // The clone is a snapshot taken now, so later changes to the caller's message do not change
    // what the queued write stores.
    metrics = metrics.Clone();

    this.WorkQueue.Do(() => {
        try {
          using (var outputStream = File.Create(this.Filename)) {
            metrics.WriteTo(outputStream);
          }
        }
        catch (System.Exception) { }
    });
  }
}
}

/*
 * Keeps, for each place key, the time it was last marked, holds these times in memory under a
 * lock, and stores them as a protobuf file. Load reads the file, keeps only entries no older than
 * seven days, and sets IsLoaded even when reading fails. AddImpression and RemoveImpression mark
 * the state as changed. Save evicts expired entries and writes the file only when something
 * changed. FileLock keeps Load and Save from running at the same time, while Lock guards the
 * dictionary and flags, and both methods take FileLock before Lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Google.Maps.PlayableLocations;
using Google.Maps.Util;
using Google.Protobuf;
using UnityEngine;

namespace Google.Maps.Impressions {
[Serializable]
internal sealed class PlaceInfo : IEquatable<PlaceInfo> {
  public readonly int GameObjectType;
  public readonly string PlaceId;

  public PlaceInfo(int gameObjectType, string placeId) {
    GameObjectType = gameObjectType;
    PlaceId = placeId;
  }

  public bool Equals(PlaceInfo other) {
    if (ReferenceEquals(null, other)) {
      return false;
    }

    if (ReferenceEquals(this, other)) {
      return true;
    }

    // string.Equals accepts null, so two entries with the same type and a null PlaceId are equal.
    return GameObjectType == other.GameObjectType && string.Equals(PlaceId, other.PlaceId);
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(null, obj)) {
      return false;
    }

    if (ReferenceEquals(this, obj)) {
      return true;
    }

    return obj is PlaceInfo && Equals((PlaceInfo)obj);
  }

  public override int GetHashCode() {
    unchecked {
      // With the multiplier 397, type 2 with a null PlaceId hashes to 794, and unchecked lets
      // large products wrap instead of throwing.
      return (GameObjectType * 397) ^ (PlaceId != null ? PlaceId.GetHashCode() : 0);
    }
  }
}

/// PresentedImpressions stores the presentation and interaction status of Playable Locations and
/// allows testing and marking of those places as presented or interacted. There is a PlaceInfo entry
/// in the Impressions dictionary both for each place that has been presented and for each place that
/// has been interacted with.
internal sealed class PresentedImpressions {
  public bool IsLoaded {
    get {
      lock (Lock) {
        return this._IsLoaded;
      }
    }
  }

  [VisibleForTesting]
  internal readonly Dictionary<PlaceInfo, DateTime> Impressions = new Dictionary<PlaceInfo, DateTime>();

  private readonly string StateSaveFilePath;
  private readonly IClock Clock;

  private readonly object Lock = new object();
  private readonly object FileLock = new object();
  /// <summary>
  /// Entries whose time is older than Clock.Now minus this span are dropped on Load and on Save.
  /// </summary>
  private readonly TimeSpan ExpiryTimeSpan = TimeSpan.FromDays(7);
  /// <summary>
  /// True when the dictionary holds changes that are not yet written to StateSaveFilePath.
  /// </summary>
  private bool RequiresSave;
  private bool _IsLoaded;

  public PresentedImpressions(string stateSaveFilePath, IClock clock) {
    StateSaveFilePath = stateSaveFilePath;
    Clock = clock;
    RequiresSave = false;
    _IsLoaded = false;
  }

  public void Load() {
    try {
      lock (FileLock) {
        if (!File.Exists(StateSaveFilePath)) {
          return;
        }

        using (Stream stream = File.OpenRead(StateSaveFilePath)) {
          ImpressionsState impressionsState = ImpressionsState.Parser.ParseFrom(stream);

          lock (Lock) {
            Impressions.Clear();
            // The in-memory set is rebuilt from the file, so there is nothing new to write yet.
            RequiresSave = false;

            DateTime expirationTime = Clock.Now() - ExpiryTimeSpan;

            foreach (PresentedState presentedState in impressionsState.Presented) {
              DateTime presentedTime = DateTime.FromBinary(presentedState.LastPresented);
              // The boundary is inclusive: if now is day 10, an entry from day 3 is kept and one
              // from earlier on day 2 is dropped.
              if (presentedTime >= expirationTime) {
                // Add throws on a key that appears twice in the file; the catch below then logs
                // it, and the entries read so far stay loaded.
                Impressions.Add(new PlaceInfo(presentedState.GameObjectType, presentedState.PlaceId),
                                presentedTime);
              }
            }
          }
        }
      }
    } catch (System.Exception ex) {
      // Any failure, including a parse error, is only logged, so Load never throws.
      Debug.LogWarning("Failed to read impressions state: " + ex);
    } finally {
      lock (Lock) {
        // This runs in finally, so IsLoaded reports that loading finished, whether or not a file
        // existed or parsing succeeded.
        _IsLoaded = true;
      }
    }
  }

  /// <summary>
  /// The caller must hold Lock. Keys are gathered first because removing from a Dictionary while
  /// enumerating it throws.
  /// </summary>
  private void RemoveExpiredImpressions() {
    DateTime expirationTime = Clock.Now() - ExpiryTimeSpan;
    var keysToRemove = new List<PlaceInfo>();

    foreach (KeyValuePair<PlaceInfo, DateTime> impression in Impressions) {
      // The strict < here matches Load's >=, so an entry exactly seven days old survives both.
      if (impression.Value  < expirationTime) {
        keysToRemove.Add(impression.Key);
      }
    }

    foreach (PlaceInfo keyToRemove in keysToRemove) {
      Impressions.Remove(keyToRemove);
      RequiresSave = true;
    }
  }

  public void Save() {
    lock (FileLock) {
      ImpressionsState impressionsState = null;

      // Acquire data under lock and evict old Impressions.
      lock (Lock) {
        RemoveExpiredImpressions();

        // Expired evictions set RequiresSave, so they alone are enough to trigger a write.
        if (!RequiresSave) {
          return;
        }

        impressionsState = new ImpressionsState();
        foreach (KeyValuePair<PlaceInfo, DateTime> presented in Impressions) {
          impressionsState.Presented.Add(new PresentedState {
              GameObjectType = presented.Key.GameObjectType,
              PlaceId = presented.Key.PlaceId,
              LastPresented = presented.Value.ToBinary()
          });
        }

        // The flag is cleared before the write, which happens outside Lock, so any change made
        // during the write sets it again.
        RequiresSave = false;
      }

      try {
        // FileMode.Create replaces any existing file with the new snapshot.
        using (Stream stream = File.Open(StateSaveFilePath, FileMode.Create)) {
          impressionsState.WriteTo(stream);
        }
      } catch (System.Exception ex) {
        Debug.LogWarning("Failed to save impressions state: " + ex);

        lock (Lock) {
          // The flag is set again so the next Save retries the write.
          RequiresSave = true;
        }
      }
    }
  }

  public bool AddImpression(PlaceInfo placeInfo) {
    lock (Lock) {
      // Returns true only the first time a place is added; a repeat call refreshes its timestamp
      // and returns false.
      bool isNew = !Impressions.ContainsKey(placeInfo);
      Impressions[placeInfo] = Clock.Now();
      RequiresSave = true;
      return isNew;
    }
  }

  public void RemoveImpression(PlaceInfo placeInfo) {
    lock (Lock) {
      if (Impressions.Remove(placeInfo)) {
        RequiresSave = true;
      }
    }
  }
}
}

using System;
using System.Collections;

namespace Google.Maps.Util {
  /// <summary>
  /// Interface to obtain time information.
  /// </summary>
  interface IClock {
    /// <summary>
    /// Used in place of direct time calls, so waiting and timestamps can be replaced in one place.
    /// </summary>
    IEnumerator WaitForSeconds(float seconds);
    DateTime Now();
  }
}

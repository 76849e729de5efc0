using UnityEngine;
using UnityEngine.Events;

namespace Google.Maps.Feature.Style.Settings {
  // A StyleSettings holds parameters for how the style should be styled. Each parameter corresponds with a value in the
  // overall Style, and a StyleAttachment can hold one StyleSettings of each type at once.
  // Inherit from this class if you're adding a new type of StyleSettings.
  public abstract class AbstractStyleSettings : ScriptableObject {
    internal class ChangeEventClass : UnityEvent<ChangeEventArgs> { }

    internal class ChangeEventArgs {
      public AbstractStyleSettings AbstractStyleSettings;

      public ChangeEventArgs(AbstractStyleSettings abstractStyleSettings) {
        AbstractStyleSettings = abstractStyleSettings;
      }
    }

    /// <summary>
    /// Each settings asset has its own event. Listeners are added and removed only through
    /// SettingsChangeListener.
    /// </summary>
    internal readonly ChangeEventClass ChangeEvent = new ChangeEventClass();

    protected void NotifyListeners() {
      ChangeEvent.Invoke(new ChangeEventArgs(this));
    }

    /// <summary>
    /// Every inspector edit raises a change with this asset as the sender. Overrides must call the
    /// base to keep that.
    /// </summary>
    protected virtual void OnValidate() {
      NotifyListeners();
    }
  }
}

using UnityEngine.Events;

namespace Google.Maps.Feature.Style.Settings {
  // A StyleSettings and a StyleSettingsListener work together with the StyleAttachment to listen for events that require
  // an update to the GameObjectTree. For example, if the user updates the Material parameter on some StyleSettings, we
  // want to tell the GameObjectTree to also use that material. StyleSettings take the UnityAction responsible for telling
  // the GameObjectTree to update on construction so that StyleAttachment can be agnostic of style-specific logic.
  public class SettingsChangeListener {
    private AbstractStyleSettings SettingsReference;

    private UnityAction<AbstractStyleSettings.ChangeEventArgs> ListenerDelegate;

    // Call this when you want to have the listenerDelegate called in response to the style settings that this listener
    // is listening to
    internal SettingsChangeListener(UnityAction<AbstractStyleSettings.ChangeEventArgs> listenerDelegate) {
      ListenerDelegate = listenerDelegate;
    }

    // When your settings file needs to provide a new reference, call this method, and then return this listener
    public void UpdateSettingsReference(AbstractStyleSettings newRef) {
      // Assigning the same reference again is a no-op, so the delegate is never added twice to one
      // event.
      if (newRef == SettingsReference) {
        return;
      }

      // Detaches from the old asset first, so that it stops triggering this delegate.
      if (SettingsReference != null) {
        SettingsReference.ChangeEvent.RemoveListener(ListenerDelegate);
      }

      if (newRef != null) {
        newRef.ChangeEvent.AddListener(ListenerDelegate);
      }

      // Null is stored too, so a later non-null assignment attaches without removing anything.
      SettingsReference = newRef;
    }
  }
}

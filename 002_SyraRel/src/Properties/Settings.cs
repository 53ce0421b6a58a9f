/*
 * Adds a public constructor and two empty handler methods to the settings class; nothing shown
 * attaches either handler to an event.
 */
namespace SyraRel.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}

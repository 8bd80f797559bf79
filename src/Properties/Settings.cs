namespace Athena.Properties {
    
    
    // Mono saves a setting that still holds its default value as an empty value,
    // which reads back as the type's default: give every setting its value again before saving.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
        }
    }
}

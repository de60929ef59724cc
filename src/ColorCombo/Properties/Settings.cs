using System.ComponentModel;
using System.Configuration;

namespace ColorCombo.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider saves a setting that still holds its default as an empty
        /// value, which reads back as "" (or an empty colour or date) instead of that default; so
        /// every setting is given its own value before a save.
        /// </summary>
        protected override void OnSettingsSaving(object sender, CancelEventArgs e)
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.OnSettingsSaving(sender, e);
        }
    }
}

using System.Configuration;

namespace BelveVik.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes a user setting that still holds its default as an empty
        /// value, which then reads back as "" (an empty template path, temp path, language). Each
        /// user setting is given its own value before saving, so that all of them are written.
        /// </summary>
        public Settings()
        {
            this.SettingsSaving += delegate
            {
                foreach (SettingsProperty property in this.Properties)
                {
                    if (property.Attributes.ContainsKey(typeof(UserScopedSettingAttribute)))
                    {
                        this[property.Name] = this[property.Name];
                    }
                }
            };
        }
    }
}

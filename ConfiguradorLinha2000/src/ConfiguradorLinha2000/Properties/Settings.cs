using System.Configuration;

namespace ConfiguradorLinha2000.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Under Mono, Save writes a setting that still holds its default as an empty value, and the next start
        /// reads "" where the code expects a number. Setting each loaded value again just before saving makes
        /// Mono write it as it is.
        /// </summary>
        public Settings()
        {
            SettingsSaving += (s, e) =>
            {
                foreach (SettingsPropertyValue valor in PropertyValues)
                    valor.PropertyValue = valor.PropertyValue;
            };
        }
    }
}

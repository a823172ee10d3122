/*
 * Assembly-level attribute carrying a URL and tokens, read back through reflection. Instance looks
 * it up once from the assembly of the given type and caches it in a static field, so later calls
 * return that first result whatever type they pass.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace RalneVan.Impl
{
    public class SettingsAttribute : Attribute, ISettings
    {
        private static SettingsAttribute _instance;

        [DefaultValue("")]
        public string URL { get; private set; }
        [DefaultValue("")]
        public string ApiToken { get; private set; }
        [DefaultValue("")]
        public string PushToken { get; private set; }

        public SettingsAttribute() { }

        public SettingsAttribute(string URL, string ApiToken, string PushToken)
        {
            this.URL = URL;
            this.ApiToken = ApiToken;
            this.PushToken = PushToken;
        }

        public static SettingsAttribute Instance(Type anchorType)
        {
            return _instance ?? (_instance = FindSettings(anchorType));
        }

        private static SettingsAttribute FindSettings(Type anchorType)
        {
            var assembly = Assembly.GetAssembly(anchorType);
            var settings = assembly.GetCustomAttributes(typeof(SettingsAttribute), true);
            // Only the first matching attribute is used; when none exists a warning is logged and
            // a blank instance with unassigned properties is returned.
            if (settings.Length > 0) return settings[0] as SettingsAttribute;

            // Otherwise blank settings
            Log.W("Settings attribute not found in assembly " + assembly);
            return new SettingsAttribute();
        }
    }
}

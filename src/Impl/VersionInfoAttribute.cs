/*
 * Assembly-level attribute carrying version strings. It is found by reflection on the assembly of
 * a given type and cached in a static field after the first lookup, regardless of the type passed
 * later.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace RalneVan.Impl
{
    public class VersionInfoAttribute : Attribute, IVersionInfo
    {
        private const string NA = "N/A"; // Placeholder for missing version value
        private static VersionInfoAttribute _instance;

        [DefaultValue(NA)]
        public string Version { get; private set; }
        [DefaultValue(NA)]
        public string Revision { get; private set; }
        [DefaultValue(NA)]
        public string Branch { get; private set; }
        [DefaultValue(NA)]
        public string Build { get; private set; }

        public VersionInfoAttribute() { }

        /// <summary>
        /// Each part is trimmed, and an empty or whitespace-only part becomes N/A, so " 1.2 " is
        /// stored as "1.2" and " " as "N/A"; a null argument throws on Trim.
        /// </summary>
        public VersionInfoAttribute(string version, string revision, string branch, string build)
        {
            Version = !string.IsNullOrEmpty(version.Trim()) ? version.Trim() : NA;
            Revision = !string.IsNullOrEmpty(revision.Trim()) ? revision.Trim() : NA;
            Branch = !string.IsNullOrEmpty(branch.Trim()) ? branch.Trim() : NA;
            Build = !string.IsNullOrEmpty(build.Trim()) ? build.Trim() : NA;
        }

        public static IVersionInfo Instance(Type anchorType)
        {
            return _instance ?? (_instance = FindVersionInfo(anchorType));
        }

        public override string ToString()
        {
            return VersionUtils.ToString(this);
        }

        private static VersionInfoAttribute FindVersionInfo(Type sdkType)
        {
            var attrs = Assembly.GetAssembly(sdkType).GetCustomAttributes(typeof(VersionInfoAttribute), true);
            if (attrs.Length > 0) return attrs[0] as VersionInfoAttribute;
            // Without an attribute the parameterless constructor is used, which assigns no
            // property, so all four read as null rather than N/A.
            return new VersionInfoAttribute();
        }
    }
}

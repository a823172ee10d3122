using System;

namespace RalneVan.Impl
{
    /// <summary>
    /// Plain holder of four version strings, stored unchanged as passed to the constructor and
    /// formatted through VersionUtils.ToString.
    /// </summary>
    internal class VersionInfo : IVersionInfo
    {
        public string Version { get; private set; }
        public string Revision { get; private set; }
        public string Branch { get; private set; }
        public string Build { get; private set; }

        public VersionInfo(string version, string revision, string branch, string build)
        {
            Version = version;
            Revision = revision;
            Branch = branch;
            Build = build;
        }

        /// <summary>
        /// Uses the shared format so this matches VersionInfoAttribute output for equal values.
        /// </summary>
        public override string ToString()
        {
            return VersionUtils.ToString(this);
        }
    }
}

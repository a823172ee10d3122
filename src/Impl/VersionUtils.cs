/*
 * Formats version info and compares wrapper against native version info field by field.
 */
using System;

namespace RalneVan.Impl
{
    internal static class VersionUtils
    {
        public static string ToString(IVersionInfo ver)
        {
            // Version is left out; Revision "abc", Branch "main", Build "42" give "abc main.b42".
            return string.Format("{0} {1}.b{2}", ver.Revision, ver.Branch, ver.Build);
        }

        /**
         * @return Error message if mismatch detected, NULL otherwise
         */
        public static string Check(IVersionInfo wrapperVersion, IVersionInfo nativeVersion)
        {
            // Stays null while all fields match; each mismatch adds one line, in the order
            // revision, branch, build, version, so two mismatches give two lines.
            string error = null;
            CheckVersionString("revision", wrapperVersion.Revision, nativeVersion.Revision, ref error);
            CheckVersionString("branch", wrapperVersion.Branch, nativeVersion.Branch, ref error);
            CheckVersionString("build", wrapperVersion.Build, nativeVersion.Build, ref error);
            CheckVersionString("version", wrapperVersion.Version, nativeVersion.Version, ref error);
            return error;
        }

        private static bool CheckVersionString(string title, string our, string their, ref string error)
        {
            if (our != their)
            {
                // The newline only separates entries, so the first message has none before it.
                if (error != null) error += System.Environment.NewLine;
                else error = "";
                error += string.Format("Version mismatch: wrapper {0} is {1} but native {0} is {2}", title, our, their);
                return false;
            }
            return true;
        }
    }
}

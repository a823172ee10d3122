/*
 * Finds the assembly built for the running Unity platform by matching its GuidAttribute, then
 * picks a concrete implementation of an interface from it. Lookups are cached per platform in a
 * static dictionary that is not locked. Platforms without an entry borrow the WindowsEditor GUID.
 * Log uses this to create its logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;

namespace RalneVan.Impl
{
    internal static class Platform
    {
        /** Platform GUIDs for the [assembly: Guid("")] directive */
        private static readonly Dictionary<RuntimePlatform, string> AssemblyGuids = new Dictionary<RuntimePlatform, string>
        {
            { RuntimePlatform.Android, "c7b565d4-7110-4925-9c14-4e98fe1d66e5" },
            { RuntimePlatform.IPhonePlayer, "59298e11-ac68-4234-9180-ec2bee9b3857" },
            { RuntimePlatform.WindowsEditor, "05a9ed06-7210-498e-a7ba-97c40d3f6f6c" }
        };
        
        /** Cached assemblies */
        private static Dictionary<RuntimePlatform, Assembly> _assemblies = new Dictionary<RuntimePlatform, Assembly>();
        
        /** Platform-specific assembly resolution */
        public static Assembly ResolveAssemblyForPlatform(RuntimePlatform platform)
        {
            Assembly assembly;
            // A cached entry may be null from an earlier failed search; it is returned as is, so a
            // failed lookup is not repeated.
            if (_assemblies.TryGetValue(platform, out assembly))
            {
                return assembly;
            }

            string guid; // Platform assembly GUID
            if (!AssemblyGuids.TryGetValue(platform, out guid))
            {
                Debug.Log("No assembly defined for platform '" + platform + "'");
                guid = AssemblyGuids[RuntimePlatform.WindowsEditor];
            }

            // Scans every assembly loaded in the current domain and takes the first whose first
            // GuidAttribute value equals the GUID string exactly.
            assembly = Thread.GetDomain().GetAssemblies().FirstOrDefault(x =>
            {
                var attrs = x.GetCustomAttributes(typeof(GuidAttribute), true);
                return (attrs != null && attrs.Length > 0 && ((GuidAttribute) attrs[0]).Value == guid);
            });

            if (assembly == null)
            {
                Debug.Log("Failed to resolve assembly for platform " + platform);
            }

            _assemblies[platform] = assembly; // Cache for future use

            return assembly;
        }
        public static Type ResolveClassForPlatform<T>(RuntimePlatform platform)
        {
            var asm = ResolveAssemblyForPlatform(platform);
            var iface = typeof(T); // List classes of type T
            // Returns the first non-abstract type in that assembly that implements or derives from
            // T, in GetTypes order, or null when no assembly matched.
            return asm == null ? null : asm.GetTypes().FirstOrDefault(x => !x.IsAbstract && iface.IsAssignableFrom(x));
        }
    }
}

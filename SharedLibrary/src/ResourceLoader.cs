using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SharedLibrary
{
    public static class ResourceLoader
    {
        /// <summary>
        /// Opens the resource embedded in the assembly whose name ends with "." and the file name.
        /// Throws when there is none.
        /// </summary>
        public static Stream GetEmbeddedResourceStream(Assembly assembly, string resourceFileName)
        {
            string resourceName = assembly.GetManifestResourceNames().First(name => name.EndsWith("." + resourceFileName, StringComparison.Ordinal));
            return assembly.GetManifestResourceStream(resourceName);
        }

        /// <summary>
        /// Looks in the assembly that holds the type.
        /// </summary>
        public static Stream GetEmbeddedResourceStream(Type type, string resourceFileName)
        {
            return GetEmbeddedResourceStream(type.GetTypeInfo().Assembly, resourceFileName);
        }
    }
}

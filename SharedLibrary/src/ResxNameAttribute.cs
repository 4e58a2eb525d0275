/*
 * Attribute carrying a resource name, which GetString looks up through ResourceManager using
 * either the current UI culture or a given culture. The base ResourceManager is always null, so
 * subclasses override it to supply the resources.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Text;

namespace SharedLibrary
{
    public class ResxNameAttribute : Attribute
    {
        public string ResourceName { get; set; }

        public string GetString()
        {
            return ResourceManager.GetString(ResourceName);
        }

        public string GetString(CultureInfo culture)
        {
            return ResourceManager.GetString(ResourceName, culture);
        }

        public ResxNameAttribute(string resourceName)
        {
            ResourceName = resourceName;
        }

        protected virtual ResourceManager ResourceManager { get; }
    }
}

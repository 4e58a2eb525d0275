using System;
using System.Reflection;

namespace SharedLibrary
{
    public static class EnumHelper
    {
        /// <summary>
        /// The display name from the member's ResxNameAttribute, in the current UI culture; the
        /// member name when it has none.
        /// </summary>
        public static string GetString(this Enum value)
        {
            ResxNameAttribute attribute = value.GetType().GetField(value.ToString())?.GetCustomAttribute<ResxNameAttribute>();
            return attribute?.GetString() ?? value.ToString();
        }
    }
}

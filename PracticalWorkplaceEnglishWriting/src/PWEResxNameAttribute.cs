using SharedLibrary;
using System.Resources;

namespace PracticalWorkplaceEnglishWritingEmail
{
    /// <summary>
    /// Names an enum member's display text in the app's strings.
    /// </summary>
    public class PWEResxNameAttribute : ResxNameAttribute
    {
        public PWEResxNameAttribute(string resourceName) : base(resourceName)
        {
        }

        protected override ResourceManager ResourceManager => Resx.String.ResourceManager;
    }
}

namespace SharedLibrary.Resx
{
    using System;
    using System.Reflection;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    class String_ja
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal String_ja()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SharedLibrary.Resx.String.ja", typeof(String_ja).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string TimeSpan_HoursMinutesSeconds
        {
            get
            {
                return ResourceManager.GetString("TimeSpan_HoursMinutesSeconds", resourceCulture);
            }
        }

        internal static string TimeSpan_MinutesAndSeconds
        {
            get
            {
                return ResourceManager.GetString("TimeSpan_MinutesAndSeconds", resourceCulture);
            }
        }

        internal static string TimeSpan_Seconds
        {
            get
            {
                return ResourceManager.GetString("TimeSpan_Seconds", resourceCulture);
            }
        }
    }
}

namespace SharedLibrary.Resx
{
    using System;
    using System.Reflection;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class String
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal String()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SharedLibrary.Resx.String", typeof(String).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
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

        public static string About
        {
            get
            {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }

        public static string Home
        {
            get
            {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }

        public static string Language
        {
            get
            {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }

        public static string Ok
        {
            get
            {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }

        public static string Login
        {
            get
            {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }

        public static string LogoutButton
        {
            get
            {
                return ResourceManager.GetString("LogoutButton", resourceCulture);
            }
        }

        public static string Failure
        {
            get
            {
                return ResourceManager.GetString("Failure", resourceCulture);
            }
        }

        public static string MaxDevicesLoggedin
        {
            get
            {
                return ResourceManager.GetString("MaxDevicesLoggedin", resourceCulture);
            }
        }

        public static string YouHaveBeenLoggedoutPleaseLogIn
        {
            get
            {
                return ResourceManager.GetString("YouHaveBeenLoggedoutPleaseLogIn", resourceCulture);
            }
        }

        public static string ProductRegistration_Success
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_Success", resourceCulture);
            }
        }

        public static string ProductRegistration_Success_LoginExplanation
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_Success_LoginExplanation", resourceCulture);
            }
        }

        public static string ProductRegistration_WrongProduct
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_WrongProduct", resourceCulture);
            }
        }

        public static string ProductRegistration_CodeInvalid
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_CodeInvalid", resourceCulture);
            }
        }

        public static string ProductRegistration_CodeFullyUsed
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_CodeFullyUsed", resourceCulture);
            }
        }

        public static string ProductRegistration_CodeFullyUsedNotLoggedIn
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_CodeFullyUsedNotLoggedIn", resourceCulture);
            }
        }

        public static string ProductRegistration_ProductAlreadyOwned
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_ProductAlreadyOwned", resourceCulture);
            }
        }

        public static string ProductRegistration_AuthFailed
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_AuthFailed", resourceCulture);
            }
        }

        public static string ProductRegistration_OtherError
        {
            get
            {
                return ResourceManager.GetString("ProductRegistration_OtherError", resourceCulture);
            }
        }

        public static string TimeSpan_HoursMinutesSeconds
        {
            get
            {
                return ResourceManager.GetString("TimeSpan_HoursMinutesSeconds", resourceCulture);
            }
        }

        public static string TimeSpan_MinutesAndSeconds
        {
            get
            {
                return ResourceManager.GetString("TimeSpan_MinutesAndSeconds", resourceCulture);
            }
        }

        public static string TimeSpan_Seconds
        {
            get
            {
                return ResourceManager.GetString("TimeSpan_Seconds", resourceCulture);
            }
        }
    }
}

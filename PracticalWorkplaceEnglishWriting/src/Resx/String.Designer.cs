namespace PracticalWorkplaceEnglishWritingEmail.Resx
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
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("PracticalWorkplaceEnglishWritingEmail.Resx.String", typeof(String).GetTypeInfo().Assembly);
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

        public static string AboutLabel
        {
            get
            {
                return ResourceManager.GetString("AboutLabel", resourceCulture);
            }
        }

        public static string AboutText
        {
            get
            {
                return ResourceManager.GetString("AboutText", resourceCulture);
            }
        }

        public static string Add
        {
            get
            {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }

        public static string AppSeriesTitle
        {
            get
            {
                return ResourceManager.GetString("AppSeriesTitle", resourceCulture);
            }
        }

        public static string AppSubTitle
        {
            get
            {
                return ResourceManager.GetString("AppSubTitle", resourceCulture);
            }
        }

        public static string Cancel
        {
            get
            {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string CopySaved
        {
            get
            {
                return ResourceManager.GetString("CopySaved", resourceCulture);
            }
        }

        public static string Delete
        {
            get
            {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }

        public static string Deleted
        {
            get
            {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }

        public static string EditEmailPageTitle
        {
            get
            {
                return ResourceManager.GetString("EditEmailPageTitle", resourceCulture);
            }
        }

        public static string EnterPhase
        {
            get
            {
                return ResourceManager.GetString("EnterPhase", resourceCulture);
            }
        }

        public static string FormalTitle
        {
            get
            {
                return ResourceManager.GetString("FormalTitle", resourceCulture);
            }
        }

        public static string FriendlyTitle
        {
            get
            {
                return ResourceManager.GetString("FriendlyTitle", resourceCulture);
            }
        }

        public static string FromText
        {
            get
            {
                return ResourceManager.GetString("FromText", resourceCulture);
            }
        }

        public static string FunctionSelectorPageTitle
        {
            get
            {
                return ResourceManager.GetString("FunctionSelectorPageTitle", resourceCulture);
            }
        }

        public static string LastSaved
        {
            get
            {
                return ResourceManager.GetString("LastSaved", resourceCulture);
            }
        }

        public static string LeaveBlank
        {
            get
            {
                return ResourceManager.GetString("LeaveBlank", resourceCulture);
            }
        }

        public static string MyEmailListPageTitle
        {
            get
            {
                return ResourceManager.GetString("MyEmailListPageTitle", resourceCulture);
            }
        }

        public static string nextButtonText
        {
            get
            {
                return ResourceManager.GetString("nextButtonText", resourceCulture);
            }
        }

        public static string Ok
        {
            get
            {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }

        public static string SampleEmailPageTitle
        {
            get
            {
                return ResourceManager.GetString("SampleEmailPageTitle", resourceCulture);
            }
        }

        public static string SaveCopy
        {
            get
            {
                return ResourceManager.GetString("SaveCopy", resourceCulture);
            }
        }

        public static string Saved
        {
            get
            {
                return ResourceManager.GetString("Saved", resourceCulture);
            }
        }

        public static string SelectEmailTone
        {
            get
            {
                return ResourceManager.GetString("SelectEmailTone", resourceCulture);
            }
        }

        public static string selectTextText
        {
            get
            {
                return ResourceManager.GetString("selectTextText", resourceCulture);
            }
        }

        public static string Share
        {
            get
            {
                return ResourceManager.GetString("Share", resourceCulture);
            }
        }

        public static string ShowHelp
        {
            get
            {
                return ResourceManager.GetString("ShowHelp", resourceCulture);
            }
        }

        public static string ShutterstockAttribution
        {
            get
            {
                return ResourceManager.GetString("ShutterstockAttribution", resourceCulture);
            }
        }

        public static string Subject
        {
            get
            {
                return ResourceManager.GetString("Subject", resourceCulture);
            }
        }

        public static string SwitchLanguage
        {
            get
            {
                return ResourceManager.GetString("SwitchLanguage", resourceCulture);
            }
        }

        public static string To
        {
            get
            {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }

        public static string ToneSelectorPageTitle
        {
            get
            {
                return ResourceManager.GetString("ToneSelectorPageTitle", resourceCulture);
            }
        }

        public static string Tutorial_MyEmailsExplaination
        {
            get
            {
                return ResourceManager.GetString("Tutorial_MyEmailsExplaination", resourceCulture);
            }
        }

        public static string Tutorial_SampleEmailsExplaination
        {
            get
            {
                return ResourceManager.GetString("Tutorial_SampleEmailsExplaination", resourceCulture);
            }
        }

        public static string Tutorial_ShareAndAdd
        {
            get
            {
                return ResourceManager.GetString("Tutorial_ShareAndAdd", resourceCulture);
            }
        }

        public static string Tutorial_ToneSelect_Formal
        {
            get
            {
                return ResourceManager.GetString("Tutorial_ToneSelect_Formal", resourceCulture);
            }
        }

        public static string Tutorial_ToneSelect_Friendly
        {
            get
            {
                return ResourceManager.GetString("Tutorial_ToneSelect_Friendly", resourceCulture);
            }
        }

        public static string Tutorial_ToneSelect_Mid
        {
            get
            {
                return ResourceManager.GetString("Tutorial_ToneSelect_Mid", resourceCulture);
            }
        }

        public static string Tutorial_WriteEmailSubject
        {
            get
            {
                return ResourceManager.GetString("Tutorial_WriteEmailSubject", resourceCulture);
            }
        }

        public static string WriteEmailPageTitle
        {
            get
            {
                return ResourceManager.GetString("WriteEmailPageTitle", resourceCulture);
            }
        }
    }
}

/*
 * Android application class that hands the shared library a new PWEAppOverrides instance each time
 * GlobalAppOverrides is read.
 */
using Android.App;
using Android.Runtime;
using SharedLibrary;
using SharedLibrary.Droid;
using System;

namespace PracticalWorkplaceEnglishWritingEmail.Droid
{
    [Application]
    public class MainApplication : ApplicationExtra
    {
        /// <summary>
        /// Xamarin.Android needs this constructor to wrap the native application object.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transer) : base(handle, transer)
        {
        }

        protected override GlobalAppValueOverrides GlobalAppOverrides => new PWEAppOverrides("00000000-0000-0000-0000-000000000000");
    }
}

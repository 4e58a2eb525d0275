using Android.App;
using Android.Runtime;
using System;

namespace SharedLibrary.Droid
{
    /// <summary>
    /// Base application: hands the app's own values to Global.Init when the process starts.
    /// </summary>
    public abstract class ApplicationExtra : Application
    {
        protected ApplicationExtra(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected abstract GlobalAppValueOverrides GlobalAppOverrides { get; }

        public override void OnCreate()
        {
            base.OnCreate();
            // Global.Init reads the settings through DependencyService, which needs Forms first.
            Xamarin.Forms.Forms.Init(this, null);
            Global.Init(GlobalAppOverrides);
        }
    }
}

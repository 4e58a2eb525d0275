using Android.OS;
using Android.Support.V7.App;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace SharedLibrary.Droid
{
    /// <summary>
    /// Base activity that hosts FragmentExtra screens in its container, one above the other on the
    /// back stack.
    /// </summary>
    public class AppCompatActivityExtra : AppCompatActivity
    {
        public Toolbar Toolbar { get; set; }

        /// <summary>
        /// Whether back on the first screen closes the activity.
        /// </summary>
        public bool BackClosesActivity { get; set; } = true;

        /// <summary>
        /// The tutorial shown over this activity, which back closes first.
        /// </summary>
        internal OverlayTutorial ShownTutorial { get; set; }

        /// <summary>
        /// The view that FragmentExtra.Show fills: the layout's view with the id "container".
        /// </summary>
        public virtual int ContainerId => Resources.GetIdentifier("container", "id", PackageName);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            PlatformGlobal.CurrentActivityExtra = this;
            Global.OnFirstLoad();
        }

        protected override void OnResume()
        {
            base.OnResume();
            PlatformGlobal.CurrentActivityExtra = this;
        }

        /// <summary>
        /// Closes a shown tutorial, else returns from a shown screen; the first screen is left only
        /// while BackClosesActivity.
        /// </summary>
        public override void OnBackPressed()
        {
            if (ShownTutorial != null)
                ShownTutorial.Close();
            else if (SupportFragmentManager.BackStackEntryCount > 1)
                SupportFragmentManager.PopBackStack();
            else if (BackClosesActivity)
                Finish();
        }

        /// <summary>
        /// Pops every screen above the first.
        /// </summary>
        public void GoToTopPage()
        {
            while (SupportFragmentManager.BackStackEntryCount > 1)
                SupportFragmentManager.PopBackStackImmediate();
        }

        /// <summary>
        /// After a language change: every shown screen sets its texts again and the menu is rebuilt.
        /// </summary>
        public void RefreshUILocale()
        {
            foreach (var fragment in SupportFragmentManager.Fragments)
            {
                if (fragment is FragmentExtra fragmentExtra && fragmentExtra.View != null)
                    fragmentExtra.RefreshUILocale();
            }
            InvalidateOptionsMenu();
        }
    }
}

/*
 * Base for fragments that build their own toolbar and options menu and host an overlay tutorial. A
 * subclass calls AddToolbarTo on its layout, which turns on the options menu. OnCreateOptionsMenu
 * then shows or hides the Home, Language and About items from the Show flags, and
 * OnOptionsItemSelected routes their taps. The tutorial is created on first use and its targets
 * are cleared when the view is destroyed; the About popup can show it again. RefreshUILocale
 * retitles the menu items after a language switch.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using SharedLibrary;
using SharedLibrary.Droid;
using System.Threading.Tasks;
using PracticalWorkplaceEnglishWritingEmail.Droid.Fragments;
using Xamarin.Forms.Platform.Android;

namespace PracticalWorkplaceEnglishWritingEmail.Droid
{
    public abstract class FragmentExtraWithToolbarAndOverlayTutorial : FragmentExtra
    {
        public bool ShowHome { get; set; }
        public bool ShowAbout { get; set; } = true;
        public bool ShowSwitchLanguage { get; set; } = true;
        public bool ShowBack { get; set; } = true;

        private bool showToolbar = true;

        /// <summary>
        /// Before AddToolbarTo runs, the value is only stored and is applied when the toolbar is
        /// built; after that, the getter reads the toolbar's real visibility.
        /// </summary>
        public bool ShowToolbar
        {
            get
            {
                if (FragmentToolbar != null)
                    return FragmentToolbar.Visibility == ViewStates.Visible;

                return showToolbar;
            }
            set
            {
                showToolbar = value;
                if (FragmentToolbar != null)
                    FragmentToolbar.Visibility = showToolbar ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        OverlayTutorial _overlayTutorial;
        /// <summary>
        /// Created on first read, using the fragment's Activity at that moment.
        /// </summary>
        protected OverlayTutorial OverlayTutorial
        {
            get
            {
                if (_overlayTutorial == null)
                    _overlayTutorial = new OverlayTutorial(Activity);

                return _overlayTutorial;
            }
            set
            {
                _overlayTutorial = value;
            }

        }

        protected IMenuItem menuAbout, menuSwitchLanguage, menuHome;

        public bool ToolbarAdded { get; private set; }
        public Toolbar FragmentToolbar { get; private set; }

        public View AddToolbarTo(View view)
        {
            ToolbarAdded = true;

            // Without this, Android never calls OnCreateOptionsMenu for the fragment.
            HasOptionsMenu = true;

            FragmentToolbar = new Toolbar(Activity);
            FragmentToolbar.Id = 1;
            FragmentToolbar.SetBackgroundColor(ConstValues.PWELightBlue.ToAndroid());
            FragmentToolbar.SetTitleTextColor((int)Color.White);

            // Context.GetDrawable(int) exists only from API 21, so older versions get no
            // navigation icon from here. Mutate keeps the white tint from changing other users of
            // the same drawable.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                var drawable = PlatformGlobal.CurrentActivityExtra.GetDrawable(Resource.Drawable.mb_ic_arrow_back_black_24dp);
                drawable?.Mutate()?.SetColorFilter(Color.White, PorterDuff.Mode.SrcIn);
                if (drawable != null)
                    FragmentToolbar.NavigationIcon = drawable;
            }

            FragmentToolbar.Visibility = showToolbar ? ViewStates.Visible : ViewStates.Gone;

            return Functions.AddToolbar(view, FragmentToolbar);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.PWEAppCompatActivityExtra, menu);

            menuHome = menu.FindItem(Resource.Id.menuHome);
            menuHome.Icon.Mutate().SetColorFilter(Color.White, PorterDuff.Mode.SrcIn);
            menuHome.SetTitle(SharedLibrary.Resx.String.Home);
            // The Show flags are read only here, so changing them later takes effect only when the
            // menu is built again.
            menuHome.SetVisible(ShowHome);

            menuSwitchLanguage = menu.FindItem(Resource.Id.menuSwitchLanguage);
            menuSwitchLanguage.SetTitle(SharedLibrary.Resx.String.Language);
            menuSwitchLanguage.SetVisible(ShowSwitchLanguage);

            menuAbout = menu.FindItem(Resource.Id.menuAbout);
            menuAbout.SetTitle(SharedLibrary.Resx.String.About);
            menuAbout.SetVisible(ShowAbout);

            // ShowBack controls the hosting activity's action bar up arrow, not a menu item.
            if (Activity is AppCompatActivityExtra act)
            {
                act.SupportActionBar.SetDisplayHomeAsUpEnabled(ShowBack);
                act.SupportActionBar.SetDisplayShowHomeEnabled(ShowBack);
            }

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Drops the targets registered by this view, so the next view must register its own.
            // This also creates the tutorial if it was never used.
            OverlayTutorial.TutorialTargets.Clear();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menuSwitchLanguage:
                    Global.Settings.SwitchLanguage();
                    return true;

                case Resource.Id.menuAbout:
                    // Not awaited, so the tap is reported as handled at once while the About popup
                    // is still running.
                    ShowAboutAsync();
                    return true;

                case Resource.Id.menuHome:
                    CommonFunctions.GoToTopPage();
                    return true;

                // The up button acts as the back key.
                case global::Android.Resource.Id.Home:
                    Activity.OnBackPressed();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public async Task ShowAboutAsync()
        {
            var about = new AboutFragment();

            // The help button appears only when this fragment has registered tutorial targets.
            about.HelpButtonVisible = OverlayTutorial.TutorialTargets.Count > 0;

            await about.ShowOverAsync();

            if (about.ShowTutorialAgain)
                OverlayTutorial.Show(true);
        }

        public override void RefreshUILocale()
        {
            // Null-conditional because the menu items exist only after OnCreateOptionsMenu has
            // run.
            menuAbout?.SetTitle(SharedLibrary.Resx.String.About);
            menuSwitchLanguage?.SetTitle(SharedLibrary.Resx.String.Language);

            menuHome?.SetTitle(SharedLibrary.Resx.String.Home);
        }
    }
}

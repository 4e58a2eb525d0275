/*
 * Base activity that owns an overlay tutorial and an About popup built on first use, and wires the
 * layout's toolbar in as the action bar. The tutorial is shown from
 * OnResumeOrAfterOptionsMenuCreated. That method first runs when the options menu is created for
 * the first time and afterwards on each resume, and never shows the tutorial while Global.FirstRun
 * is true. Dismissing the About popup can show the tutorial again, and OnDestroy disposes it.
 */
using Android.Support.V7.Widget;
using SharedLibrary;
using SharedLibrary.Droid;
using System;
using Xamarin.Forms.Platform.Android;

namespace PracticalWorkplaceEnglishWritingEmail.Droid
{
    public abstract class PWEAppCompatActivityExtra : AppCompatActivityExtra
    {
        protected OverlayTutorial overlayTutorial;

        Fragments.AboutFragment _aboutFragment;
        protected Fragments.AboutFragment AboutFragment
        {
            get
            {
                // Built and subscribed to Dismissed only once, so later reads reuse the same popup
                // without adding more handlers.
                if (_aboutFragment == null)
                {
                    _aboutFragment = new Fragments.AboutFragment();
                    _aboutFragment.Dismissed += AboutFragment_Dismissed;
                }

                return _aboutFragment;
            }
        }

        public bool OptionsCreated { get; private set; } = false;

        public Android.Views.IMenu Menu { get; private set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            overlayTutorial = new OverlayTutorial(this, ConstValues.PWEDarkBlue, ConstValues.PWELightBlue);
            overlayTutorial.ValuesAsDP = true;
        }

        protected virtual void OnResumeOrAfterOptionsMenuCreated()
        {
            if (!Global.FirstRun)
                overlayTutorial.Show(false);
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            this.Menu = menu;

            var result = base.OnCreateOptionsMenu(menu);

            // While the menu does not exist yet, OnResume skips the tutorial, so the first menu
            // creation triggers it instead; later menu rebuilds do not.
            if (!OptionsCreated)
            {
                OnResumeOrAfterOptionsMenuCreated();
            }

            OptionsCreated = true;

            return result;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            overlayTutorial.Dispose();
        }

        protected void AboutFragment_Dismissed(object sender, EventArgs e)
        {
            if (AboutFragment.ShowTutorialAgain)
                overlayTutorial.Show(true);
        }

        public override void SetContentView(int layoutResID)
        {
            base.SetContentView(layoutResID);

            // Layouts without a tbarActivity view leave the action bar as it is.
            Toolbar = FindViewById<Toolbar>(Resource.Id.tbarActivity);
            if (Toolbar != null)
            {
                SetSupportActionBar(Toolbar);
                SupportActionBar.SetDisplayShowHomeEnabled(true);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (OptionsCreated)
                OnResumeOrAfterOptionsMenuCreated();
        }
    }
}

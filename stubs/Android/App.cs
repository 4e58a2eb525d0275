// Stand-in for Android.Content and Android.App: contexts, intents, the application and activities with their lifecycle and options menu.
using System;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        /// <summary>The package named in the app's Properties/AndroidManifest.xml.</summary>
        public string PackageName => AppResources.Package;

        /// <summary>The app's files folder: ANDROID_DATA, else a folder under the system temp.</summary>
        public Java.IO.File FilesDir => new Java.IO.File(AppResources.FilesDir);

        public AssetManager Assets => new AssetManager();

        public Res.Resources Resources => new Res.Resources();

        public Drawable GetDrawable(int id) => AppResources.GetDrawable(id);

        /// <summary>From any thread; the activity starts on the main thread.</summary>
        public void StartActivity(Intent intent) => Phone.Current.StartActivity(intent);
    }

    public class Intent : Java.Lang.Object
    {
        internal readonly Type Component;
        public Intent(Context packageContext, Type type) { Component = type; }
    }

    public interface IDialogInterface { }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        /// <summary>The activity is finished once another one covers it.</summary>
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public Type ParentActivity { get; set; }
    }

    public class Application : Content.Context
    {
        public Application(IntPtr javaReference, JniHandleOwnership transfer) { }

        /// <summary>The running application.</summary>
        public static Content.Context Context { get; internal set; }

        public virtual void OnCreate() { }
    }

    public class Activity : Content.Context
    {
        /// <summary>The window's content view (android.R.id.content): the layout set, then views added over it.</summary>
        internal readonly FrameLayout Decor;
        internal View Content;
        bool menuPending;
        internal Menu OptionsMenu;
        /// <summary>0 new or destroyed, 1 created, 2 started, 3 resumed.</summary>
        internal int State;

        public Activity() { Decor = new FrameLayout(this) { Id = Resource.Id.Content }; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public MenuInflater MenuInflater => new MenuInflater();
        public ScreenOrientation RequestedOrientation { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();
        public virtual void Finish() => Phone.Current.Finish(this);

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));

        public void SetContentView(View view)
        {
            if (Content != null)
                Decor.RemoveView(Content);
            Content = view;
            view.parent = Decor;
            Decor.children.Insert(0, view);
        }

        public T FindViewById<T>(int id) where T : View => Decor.FindViewById<T>(id);

        /// <summary>The menu is made again on the main loop: the activity's items, then those of its fragments; once made, it is prepared in the same order.</summary>
        public void InvalidateOptionsMenu()
        {
            if (menuPending)
                return;
            menuPending = true;
            Phone.Post(() =>
            {
                menuPending = false;
                if (State == 0)
                    return;
                var menu = new Menu();
                var shown = (OnCreateOptionsMenu(menu) | CreateFragmentMenus(menu)) && (OnPrepareOptionsMenu(menu) | PrepareFragmentMenus(menu));
                OptionsMenu = shown ? menu : new Menu();
            });
        }

        internal virtual bool CreateFragmentMenus(IMenu menu) => false;
        internal virtual bool PrepareFragmentMenus(IMenu menu) => false;
        internal virtual bool FragmentItemSelected(IMenuItem item) => false;
        internal bool SelectItem(IMenuItem item) => OnOptionsItemSelected(item) || FragmentItemSelected(item);

        /// <summary>Fragments follow their activity; 1 created, 2 started, 3 resumed, 0 destroyed.</summary>
        internal virtual void Dispatch(int state) { }

        /// <summary>Runs the lifecycle in Android's order up or down to the state; the menu is first made once resumed.</summary>
        internal void MoveTo(int target)
        {
            while (State < target)
            {
                switch (++State)
                {
                    case 1: OnCreate(null); break;
                    case 2: OnStart(); break;
                    case 3: OnResume(); break;
                }
                Dispatch(State);
                if (State == 3 && OptionsMenu == null)
                    InvalidateOptionsMenu();
            }
            while (State > target)
            {
                Dispatch(State - 1);
                switch (State--)
                {
                    case 3: OnPause(); break;
                    case 2: OnStop(); break;
                    case 1: OnDestroy(); break;
                }
            }
        }
    }
}

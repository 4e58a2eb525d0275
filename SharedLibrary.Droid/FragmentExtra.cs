using Android.Content;
using Android.Support.V4.App;
using Android.Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SharedLibrary.Droid
{
    /// <summary>
    /// A screen: shown as the activity's full screen with Show, or over it as a dialog with
    /// ShowOverAsync.
    /// </summary>
    public abstract class FragmentExtra : DialogFragment
    {
        TaskCompletionSource<bool> dismissedSource;

        /// <summary>
        /// Each removes a handler added to a view; they run when the view is destroyed.
        /// </summary>
        protected List<Action> eventUnsubscritionActions = new List<Action>();

        /// <summary>
        /// Disposed with the fragment.
        /// </summary>
        protected List<IDisposable> DisposableObjects = new List<IDisposable>();

        public event EventHandler Dismissed;

        public AppCompatActivityExtra AppCompatActivityExtra => Activity as AppCompatActivityExtra;

        /// <summary>
        /// Sets every text that follows the UI language; runs once the view exists, once the options
        /// menu exists and after each language change.
        /// </summary>
        public abstract void RefreshUILocale();

        /// <summary>
        /// Shows this fragment as the current activity's new screen, on the back stack.
        /// </summary>
        public void Show()
        {
            var activity = PlatformGlobal.CurrentActivityExtra;
            ShowsDialog = false;
            activity.SupportFragmentManager.BeginTransaction()
                .Replace(activity.ContainerId, this)
                .AddToBackStack(null)
                .Commit();
        }

        /// <summary>
        /// Shows this fragment over the current screen as a dialog; the task ends when it is
        /// dismissed.
        /// </summary>
        public Task ShowOverAsync()
        {
            dismissedSource = new TaskCompletionSource<bool>();
            ShowsDialog = true;
            Show(PlatformGlobal.CurrentActivityExtra.SupportFragmentManager, GetType().Name);
            return dismissedSource.Task;
        }

        public override void OnStart()
        {
            base.OnStart();
            RefreshUILocale();
        }

        /// <summary>
        /// The options menu exists only from here on, so its items are titled here as well.
        /// </summary>
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            base.OnPrepareOptionsMenu(menu);
            RefreshUILocale();
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            Dismissed?.Invoke(this, EventArgs.Empty);
            dismissedSource?.TrySetResult(true);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            eventUnsubscritionActions.ForEach(unsubscribe => unsubscribe());
            eventUnsubscritionActions.Clear();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            DisposableObjects.ForEach(disposable => disposable.Dispose());
            DisposableObjects.Clear();
        }
    }
}

// Stand-in for the Android Support libraries v4 and v7: fragments and their manager, dialog fragments, AppCompatActivity with its action bar, ContextCompat, Toolbar and RecyclerView.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Host;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }

        public FragmentManager SupportFragmentManager { get; }

        /// <summary>Back first returns through the fragment back stack.</summary>
        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                base.OnBackPressed();
        }

        /// <summary>Fragments are created with the activity, get their views and start with it (pending transactions run first), resume after it; they pause and stop before it.</summary>
        internal override void Dispatch(int state)
        {
            if (state >= 2)
                SupportFragmentManager.ExecutePendingTransactions();
            SupportFragmentManager.MoveAll(state <= 1 ? state : state + 1);
        }

        IEnumerable<Fragment> MenuFragments => SupportFragmentManager.Added.Where(f => f.HasOptionsMenu).ToList();

        internal override bool CreateFragmentMenus(IMenu menu)
        {
            var fragments = MenuFragments;
            foreach (var fragment in fragments)
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
            return fragments.Any();
        }

        internal override bool PrepareFragmentMenus(IMenu menu)
        {
            var fragments = MenuFragments;
            foreach (var fragment in fragments)
                fragment.OnPrepareOptionsMenu(menu);
            return fragments.Any();
        }

        internal override bool FragmentItemSelected(IMenuItem item) => MenuFragments.Any(f => f.OnOptionsItemSelected(item));

        /// <summary>The dialog shown on top, if any.</summary>
        internal DialogFragment TopDialog => SupportFragmentManager.Added.OfType<DialogFragment>().LastOrDefault(d => d.ShowsDialog && !d.Dismissed && d.State >= 3 && d.View != null);
    }

    public class Fragment : Java.Lang.Object
    {
        bool hasOptionsMenu;
        internal int State, ContainerId;
        internal FragmentManager Manager;
        internal FragmentTransaction BackStackRecord;

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }

        /// <summary>Setting it on an added fragment makes the activity's menu again.</summary>
        public bool HasOptionsMenu
        {
            get => hasOptionsMenu;
            set
            {
                if (hasOptionsMenu == value)
                    return;
                hasOptionsMenu = value;
                if (Manager?.Added.Contains(this) == true)
                    Manager.Activity.InvalidateOptionsMenu();
            }
        }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public class DialogFragment : Fragment
    {
        internal bool Dismissed;
        bool removing;

        /// <summary>Whether its view shows in a dialog window over the activity; as on Android, OnCreate sets it true exactly when the fragment was added without a container view.</summary>
        public bool ShowsDialog { get; set; } = true;

        public override void OnCreate(Bundle savedInstanceState)
        {
            ShowsDialog = ContainerId == 0;
            Dismissed = removing = false;
        }

        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();

        /// <summary>The dialog closes at once; then the fragment is removed (or its back stack entry popped).</summary>
        public void Dismiss()
        {
            if (removing || Manager == null)
                return;
            removing = true;
            CloseDialog();
            if (BackStackRecord != null)
                Manager.PopBackStack(BackStackRecord);
            else
                Manager.BeginTransaction().Remove(this).Commit();
        }

        /// <summary>Whenever the dialog goes, OnDismiss follows on the main loop.</summary>
        internal void CloseDialog()
        {
            if (!ShowsDialog || Dismissed || View == null)
                return;
            Dismissed = true;
            // OnDismiss receives a fresh placeholder object in this stub, not the dialog that was
            // shown, as Android would pass.
            Phone.Post(() => OnDismiss(new Dialog()));
        }

        public virtual void OnDismiss(IDialogInterface dialog) { }

        sealed class Dialog : Java.Lang.Object, IDialogInterface { }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Activity;
        internal readonly List<Fragment> Added = new List<Fragment>();
        readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
        readonly Queue<FragmentTransaction> pending = new Queue<FragmentTransaction>();
        int state;

        internal FragmentManager(FragmentActivity activity) { Activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>The added fragments, in the order they were added.</summary>
        public IList<Fragment> Fragments => Added.ToList();

        public int BackStackEntryCount => backStack.Count;

        internal void Enqueue(FragmentTransaction transaction)
        {
            pending.Enqueue(transaction);
            Phone.Post(() => ExecutePendingTransactions());
        }

        internal void ExecutePendingTransactions()
        {
            while (pending.Count > 0)
            {
                var transaction = pending.Dequeue();
                transaction.Run(false);
                if (transaction.OnBackStack)
                    backStack.Add(transaction);
            }
        }

        public void PopBackStack() => Phone.Post(() => PopBackStackImmediate());

        internal void PopBackStack(FragmentTransaction upTo) => Phone.Post(() =>
        {
            while (backStack.Contains(upTo))
                PopBackStackImmediate();
        });

        /// <summary>Undoes the last transaction put on the back stack.</summary>
        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (backStack.Count == 0)
                return false;
            var transaction = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            transaction.Run(true);
            return true;
        }

        internal void Add(Fragment fragment)
        {
            if (Added.Contains(fragment))
                throw new InvalidOperationException("Fragment already added: " + fragment);
            Added.Add(fragment);
            fragment.Manager = this;
            Move(fragment, state);
            if (fragment.HasOptionsMenu)
                Activity.InvalidateOptionsMenu();
        }

        /// <summary>A fragment kept for the back stack loses only its view; otherwise it is destroyed.</summary>
        internal void Remove(Fragment fragment, bool keep)
        {
            Added.Remove(fragment);
            Move(fragment, keep ? 1 : 0);
            if (fragment.HasOptionsMenu)
                Activity.InvalidateOptionsMenu();
        }

        internal void MoveAll(int target)
        {
            state = target;
            foreach (var fragment in Added.ToList())
                Move(fragment, target);
        }

        /// <summary>Fragment states: 0 none, 1 created, 2 view made, 3 started, 4 resumed; callbacks in Android's order.</summary>
        void Move(Fragment f, int target)
        {
            while (f.State < target)
            {
                switch (f.State++)
                {
                    case 0:
                        f.Activity = Activity;
                        // The saved state is always null in this stub, whereas Android passes the
                        // fragment's saved Bundle when the fragment is being recreated.
                        f.OnCreate(null);
                        break;
                    case 1:
                        var container = f.ContainerId == 0 ? null : Activity.FindViewById<ViewGroup>(f.ContainerId)
                            ?? throw new ArgumentException("No view found for id " + AppResources.IdName(f.ContainerId) + " for fragment " + f);
                        // The saved state is always null here too, whereas Android hands
                        // OnCreateView the Bundle saved before recreation.
                        f.View = f.OnCreateView(Activity.LayoutInflater, container, null);
                        if (f.View != null && container != null)
                            container.AddView(f.View);
                        break;
                    case 2: f.OnStart(); break;
                    case 3: f.OnResume(); break;
                }
            }
            while (f.State > target)
            {
                switch (f.State--)
                {
                    case 4: f.OnPause(); break;
                    case 2:
                        f.OnDestroyView();
                        (f as DialogFragment)?.CloseDialog();
                        f.View?.parent?.RemoveView(f.View);
                        f.View = null;
                        break;
                    case 1:
                        f.OnDestroy();
                        f.Activity = null;
                        break;
                }
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        sealed class Op
        {
            public char Kind;
            public int Container;
            public Fragment Fragment;
            public List<Fragment> Replaced = new List<Fragment>();
        }

        readonly FragmentManager manager;
        readonly List<Op> ops = new List<Op>();
        internal bool OnBackStack;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        /// <summary>
        /// The tag is ignored in this stub, whereas Android keeps it so that FindFragmentByTag can
        /// find the fragment later.
        /// </summary>
        public FragmentTransaction Add(Fragment fragment, string tag) => With('a', 0, fragment);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => With('r', containerViewId, fragment);
        public FragmentTransaction Remove(Fragment fragment) => With('d', fragment.ContainerId, fragment);

        FragmentTransaction With(char kind, int container, Fragment fragment)
        {
            ops.Add(new Op { Kind = kind, Container = container, Fragment = fragment });
            return this;
        }

        /// <summary>
        /// The name is ignored in this stub, whereas Android records it on the back stack entry so
        /// that PopBackStack can pop up to that name.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name)
        {
            OnBackStack = true;
            return this;
        }

        /// <summary>As on Android, the transaction runs later on the main loop.</summary>
        public int Commit()
        {
            manager.Enqueue(this);
            return -1;
        }

        /// <summary>Applies the operations, or undoes them in reverse order when the back stack pops.</summary>
        internal void Run(bool undo)
        {
            foreach (var op in undo ? Enumerable.Reverse(ops) : ops)
            {
                if (undo)
                {
                    if (op.Kind == 'd')
                        manager.Add(op.Fragment);
                    else
                        manager.Remove(op.Fragment, false);
                    op.Replaced.ForEach(manager.Add);
                    continue;
                }
                if (op.Kind == 'd')
                {
                    manager.Remove(op.Fragment, OnBackStack);
                    continue;
                }
                if (op.Kind == 'r')
                {
                    op.Replaced = manager.Added.Where(f => f.ContainerId == op.Container).ToList();
                    op.Replaced.ForEach(f => manager.Remove(f, OnBackStack));
                }
                op.Fragment.ContainerId = op.Container;
                op.Fragment.BackStackRecord = OnBackStack ? this : null;
                manager.Add(op.Fragment);
            }
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Drawable GetDrawable(Context context, int id) => AppResources.GetDrawable(id);

        /// <summary>The colour named in the app's Resources/values files, as ARGB.</summary>
        public static int GetColor(Context context, int id) => AppResources.GetColor(id);
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Toolbar toolbar;
        readonly string title;
        internal bool HomeAsUp;

        internal ActionBar(Toolbar toolbar, string title)
        {
            this.toolbar = toolbar;
            this.title = title;
        }

        /// <summary>A toolbar set as the action bar shows its own title.</summary>
        internal string Title => toolbar != null ? toolbar.Title : title;

        internal bool Shown => toolbar == null || Phone.Shows(toolbar);

        /// <summary>In pixels: 56 dp.</summary>
        public int Height => (int)(56 * new Util.DisplayMetrics().Density);

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;

        /// <summary>No logo is drawn on the stand-in.</summary>
        public void SetDisplayShowHomeEnabled(bool showHome) { }
    }

    public class AppCompatActivity : V4.App.FragmentActivity
    {
        ActionBar actionBar;

        /// <summary>The window's action bar (titled with the activity's label) until a toolbar is set.</summary>
        public ActionBar SupportActionBar => actionBar ??= new ActionBar(null, Phone.Label(this));

        /// <summary>The toolbar becomes the action bar: it shows the title and the options menu.</summary>
        public void SetSupportActionBar(Toolbar toolbar)
        {
            toolbar.Title ??= Phone.Label(this);
            actionBar = new ActionBar(toolbar, null);
            toolbar.MenuOwner = this;
            InvalidateOptionsMenu();
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        internal Android.App.Activity MenuOwner;

        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }
        public Drawable NavigationIcon { get; set; }

        /// <summary>No text is drawn on the stand-in.</summary>
        public void SetTitleTextColor(int color) { }

        /// <summary>As the action bar, the toolbar also holds a view for each visible menu item, with the item's id.</summary>
        internal override View Find(int id)
        {
            var item = MenuOwner?.OptionsMenu?.Items.FirstOrDefault(i => i.ItemId == id && i.Visible);
            // Android's Toolbar has no such lookup of menu items by id; this stub adds it so
            // FindViewById finds visible action items.
            return base.Find(id) ?? (item == null ? null : item.View ??= new View(Context) { Id = id, parent = this });
        }
    }

    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        LayoutManager layoutManager;
        readonly List<ViewHolder> holders = new List<ViewHolder>();

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// The layout manager is only stored, and Layout checks it for null; it neither measures
        /// nor positions the item views, unlike Android's LinearLayoutManager.
        /// </summary>
        public void SetLayoutManager(LayoutManager layout) => layoutManager = layout;

        public void SetAdapter(Adapter adapter)
        {
            holders.ForEach(h => RemoveView(h.ItemView));
            holders.Clear();
            this.adapter = adapter;
            adapter.Recycler = this;
        }

        /// <summary>Marks the holder at position (or, when all, every holder, whose positions are unknown until the next layout) to be bound again.</summary>
        void Changed(int position, bool all)
        {
            foreach (var holder in holders.Where(h => all || h.AdapterPosition == position))
            {
                holder.Bound = false;
                if (all)
                    holder.AdapterPosition = -1;
            }
        }

        /// <summary>The layout pass: one holder per item (made by the adapter when missing), each bound when new or changed.</summary>
        internal void Layout()
        {
            if (adapter == null || layoutManager == null)
                return;
            var count = adapter.ItemCount;
            while (holders.Count > count)
            {
                var last = holders[holders.Count - 1];
                holders.Remove(last);
                RemoveView(last.ItemView);
                last.AdapterPosition = -1;
            }
            // Every item gets its own holder here, while Android creates holders only for items on
            // screen and recycles them as the list scrolls.
            for (int i = 0; i < count; i++)
            {
                if (i == holders.Count)
                {
                    // The view type is always 0, as this stub's Adapter has no GetItemViewType,
                    // whereas Android passes the type that GetItemViewType returns for the
                    // position.
                    holders.Add(adapter.OnCreateViewHolder(this, 0));
                    AddView(holders[i].ItemView);
                }
                holders[i].AdapterPosition = i;
                if (!holders[i].Bound)
                {
                    holders[i].Bound = true;
                    adapter.OnBindViewHolder(holders[i], i);
                }
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView Recycler;
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public void NotifyItemChanged(int position) => Recycler?.Changed(position, false);
            public void NotifyDataSetChanged() => Recycler?.Changed(-1, true);
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = -1;
            internal bool Bound;
        }

        public abstract class LayoutManager : Java.Lang.Object { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        /// <summary>
        /// The context is ignored, and this layout manager has no orientation or other settings,
        /// unlike Android's.
        /// </summary>
        public LinearLayoutManager(Context context) { }
    }
}

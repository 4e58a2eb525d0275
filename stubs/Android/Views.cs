// Stand-in for Android.Views: views and view groups, touch, inflaters and the options menu.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        /// <summary>The constructor the layout inflater calls: reads android:id and android:visibility.</summary>
        public View(Context context, IAttributeSet attrs) : this(context)
        {
            Id = AppResources.IdOf(attrs.GetAttributeValue(null, "id"));
            var visibility = attrs.GetAttributeValue(null, "visibility");
            if (visibility != null)
                Visibility = Enum.Parse<ViewStates>(visibility, true);
        }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        float x, y;
        public ViewStates Visibility { get; set; }
        public Drawable Background { get; set; }
        public bool Selected { get; set; }
        internal ViewGroup parent;
        public IViewParent Parent => parent;

        public View RootView => parent?.RootView ?? this;

        /// <summary>Views are not measured on the stand-in: each has no size, and sits where SetX and SetY put it in its parent.</summary>
        public int Width => 0;
        public int Height => 0;
        public void SetX(float x) => this.x = x;
        public void SetY(float y) => this.y = y;

        public void GetLocationOnScreen(int[] location)
        {
            var parentLocation = new int[2];
            parent?.GetLocationOnScreen(parentLocation);
            location[0] = parentLocation[0] + (int)x;
            location[1] = parentLocation[1] + (int)y;
        }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public View FindViewById(int id) => id == -1 ? null : Find(id);
        internal virtual View Find(int id) => Id == id ? this : null;

        internal bool Tappable => Click != null || Touch != null;

        /// <summary>A finger down and up: each goes to Touch first; when the up was not handled, the view's own handling (e.g. a link) and then Click.</summary>
        internal void Tap(Action onUp = null)
        {
            foreach (var up in new[] { false, true })
            {
                var args = new TouchEventArgs(Touch != null);
                Touch?.Invoke(this, args);
                if (!args.Handled && up)
                {
                    onUp?.Invoke();
                    Click?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    public interface IViewParent { }

    public class ViewGroup : View, IViewParent
    {
        internal readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void AddView(View child)
        {
            // Android throws Java.Lang.IllegalStateException here, with a longer message. This
            // stub throws System.InvalidOperationException instead, so a catch written for one
            // type will not see the other.
            if (child.parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            child.parent = this;
            children.Add(child);
        }

        /// <summary>
        /// The layout params are dropped here, unlike Android, which stores them on the child so
        /// the parent can size and place it.
        /// </summary>
        public void AddView(View child, LayoutParams layoutParams) => AddView(child);

        public void RemoveView(View view)
        {
            if (children.Remove(view))
                view.parent = null;
        }

        /// <summary>Views fill what their parent gives them on the stand-in, so sizes are not kept.</summary>
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public LayoutParams(int width, int height) { }
        }

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Builds the views of Resources/layout/NAME.xml; attached to root, root is returned.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = AppResources.InflateLayout(context, resource);
            if (root == null || !attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        /// <summary>Adds the items of Resources/menu/NAME.xml to the menu.</summary>
        public void Inflate(int menuRes, IMenu menu) => AppResources.InflateMenu(menuRes, (Menu)menu);
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        Drawable Icon { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetTitle(string title);
    }

    sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal string Title;
        internal bool Visible = true;
        internal View View;
        public int ItemId { get; internal set; }
        public Drawable Icon { get; internal set; }

        public IMenuItem SetVisible(bool visible)
        {
            Visible = visible;
            return this;
        }

        public IMenuItem SetTitle(string title)
        {
            Title = title;
            return this;
        }
    }
}

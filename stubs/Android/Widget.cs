// Stand-in for Android.Widget: text, buttons, edit text with input filters, images, seek bar, layouts, ListView with adapters, Toast.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    public class TextView : View
    {
        ICharSequence text = new Java.Lang.String();
        IInputFilter[] filters = new IInputFilter[0];
        internal Color? TextColor;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { Text = attrs.GetAttributeValue(null, "text") ?? ""; }

        public string Text { get => text.ToString(); set => TextFormatted = new Java.Lang.String(value); }

        /// <summary>As on Android, new text passes the input filters first.</summary>
        public ICharSequence TextFormatted { get => text; set => text = Filter(value ?? new Java.Lang.String(), 0, 0, new SpannableString("")); }

        public Typeface Typeface { get; set; }

        /// <summary>With LinkMovementMethod, a tap on a ClickableSpan calls its OnClick.</summary>
        public Text.Method.IMovementMethod MovementMethod { get; set; }

        public void SetTextColor(Color color) => TextColor = color;

        /// <summary>No selection is drawn on the stand-in.</summary>
        public void SetHighlightColor(Color color) { }

        public void SetFilters(IInputFilter[] filters) => this.filters = filters;

        ICharSequence Filter(ICharSequence source, int dstart, int dend, ISpanned dest)
        {
            foreach (var filter in filters)
                source = filter.FilterFormatted(source, 0, source.Length(), dest, dstart, dend) ?? source;
            return source;
        }

        /// <summary>Replaces the characters start..end by what the input filters let through, as a keyboard does.</summary>
        internal void Replace(int start, int end, string typed)
        {
            var old = Text;
            var inserted = Filter(new Java.Lang.String(typed), start, end, new SpannableString(old)).ToString();
            text = new Java.Lang.String(old.Substring(0, start) + inserted + old.Substring(end));
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var src = attrs.GetAttributeValue(null, "src");
            if (src != null)
                SetImageResource(AppResources.IdOf(src));
        }

        public int ImageAlpha { get; set; } = 255;
        internal Drawable Drawable;

        public void SetImageResource(int resId) => Drawable = AppResources.GetDrawable(resId);
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class SeekBar : View
    {
        int progress;

        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Max = int.Parse(attrs.GetAttributeValue(null, "max") ?? "100");
            // Progress read from the layout is neither clamped to Max nor announced to listeners
            // here. Android clamps it into range when the view is built.
            progress = int.Parse(attrs.GetAttributeValue(null, "progress") ?? "0");
        }

        /// <summary>
        /// Lowering Max leaves a larger Progress as it is in this stub. Android's setMax pulls the
        /// current progress down to the new maximum.
        /// </summary>
        public int Max { get; set; } = 100;
        public int Progress { get => progress; set => SetProgress(value, false); }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>Kept within 0..Max; listeners hear of each change, fromUser when a finger moved it.</summary>
        internal void SetProgress(int value, bool fromUser)
        {
            value = System.Math.Clamp(value, 0, Max);
            if (value == progress)
                return;
            progress = value;
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(value, fromUser));
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(int progress, bool fromUser) { Progress = progress; FromUser = fromUser; }
            public int Progress { get; }
            public bool FromUser { get; }
        }
    }

    public enum Orientation { Horizontal, Vertical }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = attrs.GetAttributeValue(null, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
        }

        public Orientation Orientation { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public enum ChoiceMode { None, Single }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        internal void RaiseItemLongClick(ItemLongClickEventArgs e) => ItemLongClick?.Invoke(this, e);

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(View view, int position) { View = view; Position = position; }
            public View View { get; }
            public int Position { get; }
        }

        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(View view, int position) : base(view, position) { }
        }
    }

    /// <summary>Shows one row per adapter item; rows are (re)made at the next layout pass after a change.</summary>
    public class ListView : AdapterView
    {
        BaseAdapter adapter;
        bool dirty, reuseRows;

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                if (value != null)
                    value.Changed = () => dirty = reuseRows = true;
                dirty = true;
                reuseRows = false;
            }
        }

        public Drawable Selector { get; set; }
        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
        public ChoiceMode ChoiceMode { get; set; }
        public int SelectedItemPosition { get; private set; } = -1;
        int checkedPosition = -1;

        public void SetSelection(int position) => SelectedItemPosition = position;

        public void SetItemChecked(int position, bool value)
        {
            // The position is recorded in any ChoiceMode here, unlike Android, which ignores
            // setItemChecked when the choice mode is None.
            if (value || position == checkedPosition)
                checkedPosition = value ? position : -1;
        }

        public Java.Lang.Object GetItemAtPosition(int position) => adapter?.GetItem(position);

        /// <summary>Asks the adapter for each row, handing back the old row of that position after NotifyDataSetChanged.</summary>
        internal void Layout()
        {
            if (!dirty)
                return;
            var old = reuseRows ? children.ToList() : new System.Collections.Generic.List<View>();
            foreach (var row in children.ToList())
                RemoveView(row);
            for (int i = 0; i < (adapter?.Count ?? 0); i++)
            {
                var row = adapter.GetView(i, i < old.Count ? old[i] : null, this);
                row.parent?.RemoveView(row);
                AddView(row);
            }
            dirty = false;
        }

        /// <summary>A tap on row position: in single choice mode the row is checked, then ItemClick.</summary>
        internal void TapRow(int position)
        {
            if (ChoiceMode == ChoiceMode.Single)
                SetItemChecked(position, true);
            RaiseItemClick(new ItemClickEventArgs(children[position], position));
        }

        internal void LongPressRow(int position) => RaiseItemLongClick(new ItemLongClickEventArgs(children[position], position));
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal Action Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
    }

    public enum ToastLength { Short, Long }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// The context and duration are ignored, and Show only reports the text once, with no
        /// timing. On Android a short or long toast stays on screen for a set time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        /// <summary>The phone prints the toast as it appears.</summary>
        public void Show() => Phone.Current.Report("toast: " + text);
    }
}

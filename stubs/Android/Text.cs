// Stand-in for Android.Text (.Method, .Style): spanned text, clickable spans, link movement and input filters.
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public interface ISpanned : ICharSequence { }

    public interface IInputFilter
    {
        /// <summary>Returns what replaces source[start..end] in dest[dstart..dend], or null to keep it.</summary>
        ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
    }

    public enum SpanTypes { ExclusiveExclusive = 33 }

    public class SpannableString : Object, ISpanned
    {
        readonly string text;
        internal readonly List<(Object What, int Start, int End)> Spans = new List<(Object, int, int)>();

        public SpannableString(string text) { this.text = text; }
        public int Length() => text.Length;
        public override string ToString() => text;

        public void SetSpan(Object what, int start, int end, SpanTypes flags) => Spans.Add((what, start, end));
    }

    public class TextPaint : Object
    {
        public Graphics.Color Color { get; set; }
        public bool UnderlineText { get; set; }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }

    public class LinkMovementMethod : Object, IMovementMethod
    {
        public static LinkMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Text.Style
{
    public abstract class ClickableSpan : Object
    {
        public abstract void OnClick(Views.View widget);

        /// <summary>Called when the text is drawn, which the stand-in never does.</summary>
        public virtual void UpdateDrawState(TextPaint ds) { }
    }
}

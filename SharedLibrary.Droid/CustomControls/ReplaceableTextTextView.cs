using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using SharedLibrary.CustomControls;
using System;
using System.Text;

namespace SharedLibrary.Droid.CustomControls
{
    /// <summary>
    /// Shows tagged text with each {…} part as a link, without the braces. A tap on a link raises
    /// LinkClicked, a tap elsewhere NonLinkClicked.
    /// </summary>
    public class ReplaceableTextTextView : TextView
    {
        string taggedText = string.Empty;
        /// <summary>
        /// Set by a link's tap, which comes before the view's click, so that click is not taken as
        /// a tap elsewhere.
        /// </summary>
        bool linkTapped;

        public event EventHandler<ReplaceTextClickedEventArgs> LinkClicked;
        public event EventHandler NonLinkClicked;

        public Color LinkColor { get; set; } = Color.Blue;
        public bool LinkUnderLine { get; set; } = true;

        public ReplaceableTextTextView(Context context) : base(context)
        {
            Init();
        }

        public ReplaceableTextTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        void Init()
        {
            MovementMethod = LinkMovementMethod.Instance;
            Click += (sender, e) =>
            {
                if (!linkTapped)
                    NonLinkClicked?.Invoke(this, EventArgs.Empty);
                linkTapped = false;
            };
        }

        /// <summary>
        /// The text with the braces of its replaceable parts.
        /// </summary>
        public string TaggedText => taggedText;

        /// <summary>
        /// Takes tagged text and shows it with its {…} parts as links.
        /// </summary>
        public new string Text
        {
            get { return taggedText; }
            set
            {
                taggedText = value ?? string.Empty;
                var shown = new StringBuilder();
                var links = Consts.ReplacableTextPattern.Matches(taggedText);
                var starts = new int[links.Count];
                int end = 0;
                for (int i = 0; i < links.Count; i++)
                {
                    shown.Append(taggedText, end, links[i].Index - end);
                    starts[i] = shown.Length;
                    shown.Append(links[i].Groups[1].Value);
                    end = links[i].Index + links[i].Length;
                }
                shown.Append(taggedText, end, taggedText.Length - end);

                var spannable = new SpannableString(shown.ToString());
                for (int i = 0; i < links.Count; i++)
                {
                    string linkText = links[i].Groups[1].Value;
                    spannable.SetSpan(new LinkSpan(this, i, linkText), starts[i], starts[i] + linkText.Length, SpanTypes.ExclusiveExclusive);
                }
                TextFormatted = spannable;
            }
        }

        /// <summary>
        /// Puts text in the index-th replaceable part; it stays a link.
        /// </summary>
        public void ReplaceText(int index, string text)
        {
            int i = 0;
            Text = Consts.ReplacableTextPattern.Replace(taggedText, match => i++ == index ? "{" + text + "}" : match.Value);
        }

        class LinkSpan : ClickableSpan
        {
            readonly ReplaceableTextTextView owner;
            readonly int index;
            readonly string text;

            public LinkSpan(ReplaceableTextTextView owner, int index, string text)
            {
                this.owner = owner;
                this.index = index;
                this.text = text;
            }

            public override void OnClick(View widget)
            {
                owner.linkTapped = true;
                owner.LinkClicked?.Invoke(owner, new ReplaceTextClickedEventArgs { Index = index, Text = text });
            }

            public override void UpdateDrawState(TextPaint ds)
            {
                ds.Color = owner.LinkColor;
                ds.UnderlineText = owner.LinkUnderLine;
            }
        }
    }
}

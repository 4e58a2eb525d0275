/*
 * A Xamarin.Forms label that raises events carrying an index and a text: OnLinkClicked raises
 * LinkClicked, and ReplaceText raises ReplacingText.
 */
using System;

namespace SharedLibrary.CustomControls
{
    public class ReplaceTextClickedEventArgs
    {
        public int Index;
        public string Text;
    }

    public class ReplaceableTextLabel : Xamarin.Forms.Label
    {
        public event EventHandler<ReplaceTextClickedEventArgs> LinkClicked;
        public event EventHandler<ReplaceTextClickedEventArgs> ReplacingText;

        public ReplaceableTextLabel()
        {
            
        }
         
        public void OnLinkClicked(int index, string text)
        {
            // With no subscribers, the null-conditional call skips the event, so the method does
            // nothing.
            LinkClicked?.Invoke(this, new ReplaceTextClickedEventArgs { Index = index, Text = text });
        }

        public void ReplaceText(int index, string newText)
        {
            ReplacingText?.Invoke(this, new ReplaceTextClickedEventArgs { Index = index, Text = newText });
        }
    }
}

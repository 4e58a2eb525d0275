/*
 * Declares a dialogue box whose title, message, two button texts, background colour and
 * background-click dismissal are set before ShowOverAsync. SetText sets all four texts in one
 * call, and Dismiss closes the box.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SharedLibrary.CrossPlatformInterfaces
{
    public interface IDialogueBox
    {
        string TitleText { get; set; }
        string MessageText { get; set; }
        string Button1Text { get; set; }
        string Button2Text { get; set; }
        Color BackgroundColor { get; set; }
        bool AllowBackgroundClickToDismiss { get; set; }
        void SetText(string title = "", string message = "", string button1Text = "", string button2Text = "");
        /// <summary>
        /// The task completes when the box is closed.
        /// </summary>
        Task ShowOverAsync();
        void Dismiss();
    }
}

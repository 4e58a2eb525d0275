// Stand-in for Plugin.Share, the phone's share sheet.
using Plugin.Share.Abstractions;
using System;

namespace Plugin.Share.Abstractions
{
    /// <summary>
    /// What is shared: a title (an email's subject) and its text.
    /// </summary>
    public class ShareMessage
    {
        public string Title { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// How the share sheet is shown; callers pass none.
    /// </summary>
    public class ShareOptions
    {
    }

    public interface IShare
    {
        void Share(ShareMessage message, ShareOptions options);
    }
}

namespace Plugin.Share
{
    public static class CrossShare
    {
        public static IShare Current { get; } = new DeviceShare();

        /// <summary>
        /// Set by the device host to show the share sheet (title, text); while it is null, Share
        /// writes the title and text to standard output.
        /// </summary>
        public static Action<string, string> ShareSheet { get; set; }

        class DeviceShare : IShare
        {
            public void Share(ShareMessage message, ShareOptions options)
            {
                if (ShareSheet != null)
                    ShareSheet(message.Title, message.Text);
                else
                    Console.WriteLine(message.Title + Environment.NewLine + message.Text);
            }
        }
    }
}

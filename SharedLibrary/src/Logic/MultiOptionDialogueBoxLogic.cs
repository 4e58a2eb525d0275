/*
 * Holds the title, message and option strings for a dialogue with several choices, plus whether a
 * tap outside closes it and which option was picked. The static factories fetch a new platform
 * dialogue instance from the Xamarin.Forms dependency service and attach this logic through
 * SetLogic. The platform view then reads the options through ItemCount and GetOptionText.
 */
using SharedLibrary.CrossPlatformInterfaces;
using Xamarin.Forms;

namespace SharedLibrary.Logic
{
    public class MultiOptionDialogueBoxLogic
    {
        public string MessageText { get; }
        public string TitleText { get; }
        public string[] SelectionOptions { get; }
        public int ItemCount { get { return SelectionOptions.Length; } }
        public string GetOptionText(int position) => SelectionOptions[position];
        public bool AllowBackgroundClickToDismiss { get; set; } = true;
        /// <summary>
        /// Starts at -1, which lies outside the valid option indices 0 to ItemCount-1.
        /// </summary>
        public int SelectedOption { get; set; } = -1;

        public MultiOptionDialogueBoxLogic(string title, string message, params string[] options)
        {
            TitleText = title;
            MessageText = message;
            SelectionOptions = options;
        }

        public static IMultiOptionDialogueBox CreateDialogueBox(string title, string message, params string[] options)
        {
            var returnBox = DependencyService.Get<IMultiOptionDialogueBox>(DependencyFetchTarget.NewInstance);
            var boxLogic = new MultiOptionDialogueBoxLogic(title, message, options);
            returnBox.SetLogic(boxLogic);
            return returnBox;
        }

        public static IMultiOptionDialogueBox CreateDialogueBox(MultiOptionDialogueBoxLogic logic)
        {
            var returnBox = DependencyService.Get<IMultiOptionDialogueBox>(DependencyFetchTarget.NewInstance);
            returnBox.SetLogic(logic);
            return returnBox;
        }

    }
}

/*
 * Declares a prompt view that exposes a language, a show-tutorial flag and a dialogue background
 * colour.
 */
using static SharedLibrary.GlobalEnums;
using System;
using Xamarin.Forms;

namespace SharedLibrary.CrossPlatformViewInterfaces
{
    public interface ILanguageAndTutorialPrompt: ICrossView, IDisposable
    {
        Color DialogueBackgroundColor { get; }
        Language Language { get; }
        bool ShowTutorial { get; }
    }
}

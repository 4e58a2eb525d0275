/*
 * Declares an async two-button dialogue with a title and message that yields a DialogueResult.
 */
using System.Threading.Tasks;

namespace SharedLibrary.CrossPlatformInterfaces
{
    public interface IDialogue
    {
        Task<GlobalEnums.DialogueResult> ShowOverAsync(string title, string message, string button1Text, string button2Text);
    }
}

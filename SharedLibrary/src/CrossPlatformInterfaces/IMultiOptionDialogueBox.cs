/*
 * Declares a dialogue box driven by a MultiOptionDialogueBoxLogic, which is set through SetLogic
 * and read back through Logic.
 */
using SharedLibrary.Logic;
using System.Threading.Tasks;

namespace SharedLibrary.CrossPlatformInterfaces
{
    public interface IMultiOptionDialogueBox
    {
        Task ShowOverAsync();
        void RefreshUILocale();
        void SetLogic(MultiOptionDialogueBoxLogic logic);
        MultiOptionDialogueBoxLogic Logic { get; }
    }
}

/*
 * Groups shared enums for the UI language, a three-way progress state, and a dialogue result
 * covering none, either of two buttons, or the background.
 */
namespace SharedLibrary
{
    public class GlobalEnums
    {
        public GlobalEnums()
        {
        }

        public enum Language
        {
            English,
            Japanese,
        }

        public enum ProgressState
        {
            NotDone,
            Correct,
            Incorrect
        }

        public enum DialogueResult
        {
            None,
            Button1,
            Button2,
            Background
        }
    }
}

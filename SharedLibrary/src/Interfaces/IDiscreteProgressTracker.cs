/*
 * Declares a per-question progress tracker that reports current and total question numbers,
 * completion, and each question's state, with change and reset events.
 */
using System;

namespace SharedLibrary.Interfaces
{
    public interface IDiscreteProgressTracker
    {
        event EventHandler QuizReset;
        event EventHandler ProgressChanged;
        GlobalEnums.ProgressState AnswerProgress(int questionNumber);
        int CurrentQuestionNumber { get; }
        int TotalNumberOfQuestions { get; }
        bool Finished { get; }
    }
}

/*
 * Event arguments for a score change, carrying a read-only Correct flag set at construction.
 */
using System;

namespace SharedLibrary.Interfaces
{
    public class ScoreChangedEventArgs : EventArgs
    {
        public bool Correct { get; }
        public ScoreChangedEventArgs(bool correct)
        {
            Correct = correct;
        }
    }
}

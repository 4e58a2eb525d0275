using System;
using System.Collections.Generic;

namespace SharedLibrary.Interfaces

{
    /// <summary>
    /// Results holds the recognised text; the interface comment also names this class for the error
    /// and audio events.
    /// </summary>
    public class ResultEventArgs : EventArgs
    {
        public string Results;
        public ResultEventArgs(string results)
        {
            Results = results;
        }
    }

    //interface to allow shared access to recording. Error, resultReady and audioReady events use the ResultEventArgs class for access to the event data
    public interface ISpeechRecogniser : IDisposable
    {
        event EventHandler<ResultEventArgs> ResultReady;
        event EventHandler OnListeningStarted;
        event EventHandler OnListeningEnded;
        event EventHandler Error;
        event EventHandler<ResultEventArgs> PartialResultReady;
        /// <summary>
        /// Sets the listening timeout, in milliseconds.
        /// </summary>
        void SetTimeOutMillis(int millis);
        string Result { get; }
        List<string> AllResults { get; }
        /// <summary>
        /// Has a setter, so callers can change the listening state directly.
        /// </summary>
        bool IsListening { get; set; }
        void Start();
        void Stop();
        void Cancel();
        void ResetHack(); //spaghetti monkey fix for speech plus on IOS
    }
}

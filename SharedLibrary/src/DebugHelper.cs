/*
 * Times a block of code. A Timer starts its stopwatch when constructed and stops it on Dispose, so
 * it fits a using block, and TimeElapsed reports the milliseconds so far.
 */
using System;
using System.Diagnostics;

namespace SharedLibrary
{
    public class DebugHelper
    {
        public DebugHelper()
        {
        }

        public class Timer : IDisposable
        {
            public long TimeElapsed
            {
                get
                {
                    return stopwatch.ElapsedMilliseconds;
                }
            }

            public string Message { get; set; } = string.Empty;

            Stopwatch stopwatch = new Stopwatch();

            public Timer()
            {
                stopwatch.Start();
            }

            public Timer(string message, bool startMessage = true)
            {
                Message = message;
                stopwatch.Start();
            }

            /// <summary>
            /// After Dispose, TimeElapsed stays fixed at the final reading.
            /// </summary>
            public void Dispose()
            {
                stopwatch.Stop();
            }
        }
    }
}

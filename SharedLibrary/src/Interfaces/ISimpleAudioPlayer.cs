/*
 * Declares a disposable cross-platform audio player that loads audio from a stream or file name,
 * then plays, pauses, stops or seeks. It raises events when playback starts and ends, and exposes
 * duration, position, volume, balance and looping.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace SharedLibrary.Interfaces
{
    public interface ISimpleAudioPlayer : IDisposable
    {
        //events
        event EventHandler PlaybackEnded;
        event EventHandler PlaybackStarted;

        //data
        double DurationSeconds { get; }
        TimeSpan Duration { get; }
        double CurrentPosition { get; }
        double Volume { get; set; }
        double Balance { get; set; }
        bool IsPlaying { get; }
        bool Loop { get; set; }
        bool CanSeek { get; }

        //loading/playback
        bool Load(Stream audioStream);

        bool Load(string fileName);

        void Play();
        Task<TimeSpan> PlayAsync();

        void Pause();
        void Stop();
        void Seek(double position);
    }
}

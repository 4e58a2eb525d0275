using System;
using System.Threading.Tasks;

namespace SharedLibrary.Interfaces
{
    //cross platform interface to allow for recording of audio across the shared code and retrieve it
    public interface IAudioRecorder : IDisposable
    {
        //events handled
        event EventHandler RecordingStarted;
        event EventHandler RecordingStopped;

        //confirm recording
        bool IsRecording { get; }

        //get_set the filename
        string FileName { get; set; }

        //useful for returning interal data where necessary
        string FullFilePathName { get; }

        //start/stop recording
        void Record();

        /// <summary>
        /// Asynchronous version of Record.
        /// </summary>
        Task RecordAsync();
        
        void Stop();
        
        //permission handling
        bool RecordingPermissionGranted { get; }
        /// <summary>
        /// Asks for the recording permission without waiting; RequestPermissionAsync returns
        /// whether it was granted.
        /// </summary>
        void RequestPermission();
        Task<bool> RequestPermissionAsync();
    }
}

// Plain stand-in for the Windows Media Player COM interop, which can't be had here: only what
// NotifyForm calls. It "plays" by fetching the URL's bytes, lets the playback run for a few
// seconds (it can be paused and resumed), then raises end of stream and the stopped state.
// Events are raised on the thread that called play, as the COM player raises them on the UI thread.
using System;
using System.Net;
using System.Threading;

namespace WMPLib
{
    public delegate void _WMPOCXEvents_EndOfStreamEventHandler(int Result);

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(int NewState);

    /// <summary>Play states as the player reports them: 1 stopped, 2 paused, 3 playing.</summary>
    public enum WMPPlayState { wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3 }

    public interface IWMPControls
    {
        void play();
        void pause();
        void stop();
    }

    public class WindowsMediaPlayerClass : IWMPControls
    {
        /// <summary>How long a fetched recording "plays".</summary>
        public static int PlaybackMilliseconds = 3000;

        SynchronizationContext _events;
        System.Threading.Timer _timer;
        byte[] _media;
        int _remaining;
        DateTime _startedAt;

        public event _WMPOCXEvents_EndOfStreamEventHandler EndOfStream;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public string URL { get; set; }

        public IWMPControls controls { get { return this; } }

        public WMPPlayState playState { get; private set; }

        public void play()
        {
            _events = SynchronizationContext.Current ?? new System.Windows.Forms.WindowsFormsSynchronizationContext();
            if (_media == null)
            {
                using (var client = new WebClient())
                    _media = client.DownloadData(URL);
                _remaining = PlaybackMilliseconds;
            }
            _startedAt = DateTime.UtcNow;
            _timer = new System.Threading.Timer(_ => _events.Post(__ => Finish(), null), null, _remaining, Timeout.Infinite);
            Raise(WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            if (playState != WMPPlayState.wmppsPlaying)
                return;
            Halt();
            _remaining = Math.Max(0, _remaining - (int)(DateTime.UtcNow - _startedAt).TotalMilliseconds);
            Raise(WMPPlayState.wmppsPaused);
        }

        public void stop()
        {
            Halt();
            _media = null;
            Raise(WMPPlayState.wmppsStopped);
        }

        void Finish()
        {
            if (playState != WMPPlayState.wmppsPlaying)
                return;
            Halt();
            _media = null;
            var endOfStream = EndOfStream;
            if (endOfStream != null)
                endOfStream(0);
            Raise(WMPPlayState.wmppsStopped);
        }

        void Halt()
        {
            if (_timer != null)
                _timer.Dispose();
            _timer = null;
        }

        void Raise(WMPPlayState state)
        {
            playState = state;
            var handler = PlayStateChange;
            if (handler != null)
                handler((int)state);
        }
    }
}

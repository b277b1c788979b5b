// Stand-in for Windows Media Player's ActiveX control (AxWMPLib, WMPLib). The real player is a
// renderer hosted through COM, which Mono can't host. This one renders nothing: setting URL
// starts a "playback" that ends on a WinForms timer, and the play-state events follow it as
// the real control raises them, so the marketing rotation runs on.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPlaying = 3
    }
}

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        // How long a stand-in playback lasts; nothing is decoded, so every clip is this long.
        private const int PlaybackMilliseconds = 2000;

        private readonly Timer playback = new Timer { Interval = PlaybackMilliseconds };
        private string url;

        public AxWindowsMediaPlayer()
        {
            playState = WMPLib.WMPPlayState.wmppsUndefined;
            status = "";
            playback.Tick += delegate { playback.Stop(); SetState(WMPLib.WMPPlayState.wmppsStopped, "Stopped"); };
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxHost.State OcxState { get; set; }

        public string uiMode { get; set; }

        public WMPLib.WMPPlayState playState { get; private set; }

        public string status { get; private set; }

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                playback.Stop();
                SetState(WMPLib.WMPPlayState.wmppsPlaying, "Playing");
                playback.Start();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void SetState(WMPLib.WMPPlayState state, string text)
        {
            playState = state;
            status = text;
            if (PlayStateChange != null)
            {
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                playback.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

// Stand-in for the Windows Media Player ActiveX control (AxWMPLib/WMPLib): a plain stand-in for
// the player device; it makes no sound. Setting URL downloads the file, takes its length from the
// MPEG audio frames and runs a clock as the playback position.
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_MediaChangeEventHandler(object sender, _WMPOCXEvents_MediaChangeEvent e);

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_MediaChangeEvent : EventArgs
    {
        public readonly object item;

        public _WMPOCXEvents_MediaChangeEvent(object item)
        {
            this.item = item;
        }
    }

    public class _WMPOCXEvents_PlayStateChangeEvent : EventArgs
    {
        /// <summary>
        /// A WMPPlayState value.
        /// </summary>
        public readonly int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    /// <summary>
    /// Events are raised on the thread that constructed the control, even when URL is set from
    /// another thread: they are posted through the WinForms synchronization context taken at
    /// construction, so the control needs no window handle of its own (it is usually hidden).
    /// </summary>
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly SynchronizationContext ui;
        private string url = "";
        private volatile WMPMedia media = new WMPMedia("", 0);

        public AxWindowsMediaPlayer()
        {
            ui = SynchronizationContext.Current as WindowsFormsSynchronizationContext ?? new WindowsFormsSynchronizationContext();
            settings = new WMPSettings();
            Ctlcontrols = new WMPControls(state => Raise(() => PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state))));
        }

        public event _WMPOCXEvents_MediaChangeEventHandler MediaChange;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        /// <summary>
        /// Kept but not used; null is accepted.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public WMPSettings settings { get; }

        public WMPControls Ctlcontrols { get; }

        public WMPMedia currentMedia => media;

        public WMPPlayState playState => Ctlcontrols.State;

        /// <summary>
        /// Setting it loads the media on the calling thread, so its length is known when the
        /// setter returns, and starts playing from 0. MediaChange (only if the download worked)
        /// and then PlayStateChange follow on the control's thread. A failed download leaves no
        /// media and the state stopped.
        /// </summary>
        public string URL
        {
            get => url;
            set
            {
                url = value ?? "";
                WMPMedia loaded = url.Length == 0 ? null : WMPMedia.Load(url);
                media = loaded ?? new WMPMedia(url, 0);
                WMPPlayState state = Ctlcontrols.Open(media.duration);
                if (loaded != null)
                {
                    Raise(() => MediaChange?.Invoke(this, new _WMPOCXEvents_MediaChangeEvent(loaded)));
                }

                Raise(() => PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state)));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Ctlcontrols.Close();
            }

            base.Dispose(disposing);
        }

        // Always posted, also from the control's own thread, so a handler never runs inside a call
        // to the player (a property read may notice the end of the media).
        private void Raise(Action action)
        {
            ui.Post(_ => action(), null);
        }
    }
}

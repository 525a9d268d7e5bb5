// Stand-in for the Windows Media Player type library (WMPLib): the play states and the settings,
// controls and media objects that the player control hands out. A plain stand-in for the player
// device; it makes no sound, the position only follows the clock.
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8,
        wmppsReady = 10
    }

    public class WMPSettings
    {
        private int volume_ = 50;

        /// <summary>
        /// 0 to 100; other values are clamped. Nothing is heard either way.
        /// </summary>
        public int volume
        {
            get => volume_;
            set => volume_ = Math.Max(0, Math.Min(100, value));
        }
    }

    public class WMPMedia
    {
        // Bit rates in kbit/s by the 4-bit index of a Layer III frame header; 0 is "free" and 15
        // is invalid, both are skipped.
        private static readonly int[] Mpeg1Kbps = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
        private static readonly int[] Mpeg2Kbps = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 };

        internal WMPMedia(string url, double seconds)
        {
            sourceURL = url;
            duration = seconds;
        }

        public string sourceURL { get; }

        /// <summary>
        /// Length in seconds; 0 when the data held no MPEG audio frame.
        /// </summary>
        public double duration { get; }

        public string durationString => Format(duration);

        internal static string Format(double seconds)
        {
            int s = (int)Math.Floor(seconds);
            return $"{s / 60:00}:{s % 60:00}";
        }

        /// <summary>
        /// Downloads the whole file through WebClient (default proxy; local paths also work) and
        /// measures it. Returns null when the download fails.
        /// </summary>
        internal static WMPMedia Load(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return new WMPMedia(url, MpegSeconds(client.DownloadData(url)));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"WMPLib stand-in: cannot load {url}: {e.Message}");
                return null;
            }
        }

        /// <summary>
        /// Audio bytes * 8 / bit rate of the first frame, so a variable bit rate file is only
        /// estimated. An ID3v2 tag in front and an ID3v1 tag at the end are not counted.
        /// </summary>
        private static double MpegSeconds(byte[] data)
        {
            int start = 0;
            int end = data.Length;
            if (end >= 10 && data[0] == 'I' && data[1] == 'D' && data[2] == '3')
            {
                // The tag size is syncsafe (7 bits a byte) and excludes the 10-byte header and
                // the optional 10-byte footer.
                start = 10 + (data[6] << 21 | data[7] << 14 | data[8] << 7 | data[9]) + ((data[5] & 0x10) != 0 ? 10 : 0);
            }

            if (end - 128 >= start && data[end - 128] == 'T' && data[end - 127] == 'A' && data[end - 126] == 'G')
            {
                end -= 128;
            }

            for (int i = start; i + 2 < end; i++)
            {
                int kbps = LayerIIIKbps(data[i], data[i + 1], data[i + 2]);
                if (kbps > 0)
                {
                    return (end - i) * 8.0 / (kbps * 1000.0);
                }
            }

            return 0;
        }

        private static int LayerIIIKbps(byte b0, byte b1, byte b2)
        {
            // 11 sync bits, then version (3 MPEG-1, 2 MPEG-2, 0 MPEG-2.5, 1 reserved), layer
            // (1 = Layer III), and in the third byte bit rate index and sample rate index (3 is
            // reserved).
            if (b0 != 0xFF || (b1 & 0xE0) != 0xE0)
            {
                return 0;
            }

            int version = (b1 >> 3) & 3;
            int layer = (b1 >> 1) & 3;
            int index = b2 >> 4;
            if (version == 1 || layer != 1 || index == 0 || index == 15 || ((b2 >> 2) & 3) == 3)
            {
                return 0;
            }

            return version == 3 ? Mpeg1Kbps[index] : Mpeg2Kbps[index];
        }
    }

    /// <summary>
    /// The transport: a clock that runs while playing. Every state change is passed to the
    /// owner's callback, outside the lock, and the owner posts PlayStateChange.
    /// </summary>
    public class WMPControls
    {
        private readonly object gate = new object();
        private readonly Stopwatch clock = new Stopwatch();
        private readonly Timer endTimer;
        private readonly Action<WMPPlayState> changed;
        private double duration;
        // Position in seconds when the clock was last started or stopped.
        private double start;
        private WMPPlayState state = WMPPlayState.wmppsUndefined;

        internal WMPControls(Action<WMPPlayState> changed)
        {
            this.changed = changed;
            endTimer = new Timer(_ => CheckEnd(true));
        }

        internal WMPPlayState State
        {
            get
            {
                CheckEnd(false);
                lock (gate)
                {
                    return state;
                }
            }
        }

        /// <summary>
        /// Seconds from the start; setting it seeks, clamped to 0..duration.
        /// </summary>
        public double currentPosition
        {
            get
            {
                CheckEnd(false);
                lock (gate)
                {
                    return Position();
                }
            }
            set
            {
                lock (gate)
                {
                    start = Math.Max(0, Math.Min(value, duration));
                    if (state == WMPPlayState.wmppsPlaying)
                    {
                        clock.Restart();
                        ScheduleEnd();
                    }
                }
            }
        }

        public string currentPositionString => WMPMedia.Format(currentPosition);

        /// <summary>
        /// Starts or resumes; after the end it starts again from 0. Does nothing without media.
        /// </summary>
        public void play()
        {
            lock (gate)
            {
                if (state == WMPPlayState.wmppsPlaying || duration <= 0)
                {
                    return;
                }

                if (start >= duration)
                {
                    start = 0;
                }

                state = WMPPlayState.wmppsPlaying;
                clock.Restart();
                ScheduleEnd();
            }

            changed(WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            lock (gate)
            {
                if (state != WMPPlayState.wmppsPlaying)
                {
                    return;
                }

                start = Position();
                clock.Reset();
                endTimer.Change(Timeout.Infinite, Timeout.Infinite);
                state = WMPPlayState.wmppsPaused;
            }

            changed(WMPPlayState.wmppsPaused);
        }

        /// <summary>
        /// New media: plays from 0, or stops when it has no length. Returns the new state; the
        /// caller reports it.
        /// </summary>
        internal WMPPlayState Open(double seconds)
        {
            lock (gate)
            {
                duration = seconds;
                start = 0;
                clock.Reset();
                endTimer.Change(Timeout.Infinite, Timeout.Infinite);
                state = seconds > 0 ? WMPPlayState.wmppsPlaying : WMPPlayState.wmppsStopped;
                if (state == WMPPlayState.wmppsPlaying)
                {
                    clock.Start();
                    ScheduleEnd();
                }

                return state;
            }
        }

        internal void Close()
        {
            endTimer.Dispose();
        }

        private double Position()
        {
            return clock.IsRunning ? Math.Min(start + clock.Elapsed.TotalSeconds, duration) : start;
        }

        private void ScheduleEnd()
        {
            long ms = (long)Math.Ceiling((duration - start - clock.Elapsed.TotalSeconds) * 1000) + 1;
            endTimer.Change(Math.Max(ms, 1), Timeout.Infinite);
        }

        /// <summary>
        /// Called from every read and from the end timer: once the clock passes the end the
        /// media has ended, the state is stopped and the position back at 0. A timer that fired
        /// early is set again.
        /// </summary>
        private void CheckEnd(bool fromTimer)
        {
            lock (gate)
            {
                if (state != WMPPlayState.wmppsPlaying)
                {
                    return;
                }

                if (start + clock.Elapsed.TotalSeconds < duration)
                {
                    if (fromTimer)
                    {
                        ScheduleEnd();
                    }

                    return;
                }

                state = WMPPlayState.wmppsStopped;
                start = 0;
                clock.Reset();
                endTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }

            changed(WMPPlayState.wmppsMediaEnded);
            changed(WMPPlayState.wmppsStopped);
        }
    }
}

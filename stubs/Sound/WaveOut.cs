// Stand-in for the sound card behind NAudio's WaveOut. The real WaveOut needs winmm.dll, which Mono
// does not have, and its finalizer then ends the process. This class, compiled into the program,
// takes its place (same full name; the compiler prefers it, warning CS0436). It has only the members
// PhoneWaves uses. It plays to no loudspeaker: it reads the provider through at the file's own rate
// (a tenth of a second at a time) and raises PlaybackStopped at the end or on Stop, as the real one
// does, so the voice keyer's keying and repeat run. Everything else of NAudio is the real package.
using System;
using System.Threading;

namespace NAudio.Wave
{
    public class WaveOut
    {
        IWaveProvider provider;
        int playing; // counts the plays, so a reader left over from a stopped play ends itself

        /// <summary>The stand-in is one device.</summary>
        public static int DeviceCount { get { return 1; } }

        public int DeviceNumber { get; set; } = -1;

        public PlaybackState PlaybackState { get; private set; } = PlaybackState.Stopped;

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public void Init(IWaveProvider waveProvider)
        {
            provider = waveProvider;
        }

        public void Play()
        {
            int play;
            lock (this)
            {
                if (PlaybackState == PlaybackState.Playing) return;
                PlaybackState = PlaybackState.Playing;
                play = ++playing;
            }
            new Thread(() => Read(play)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (Finish(playing)) PlaybackStopped?.Invoke(this, new StoppedEventArgs());
        }

        void Read(int play)
        {
            int tenth = Math.Max(provider.WaveFormat.AverageBytesPerSecond / 10 / provider.WaveFormat.BlockAlign, 1) * provider.WaveFormat.BlockAlign;
            byte[] buffer = new byte[tenth];
            Exception error = null;
            try
            {
                while (play == playing && PlaybackState == PlaybackState.Playing && provider.Read(buffer, 0, tenth) > 0)
                    Thread.Sleep(100);
            }
            catch (Exception e)
            {
                error = e; // the real one also ends playback and hands the error to PlaybackStopped
            }
            if (Finish(play)) PlaybackStopped?.Invoke(this, new StoppedEventArgs(error));
        }

        // Only the first of Stop and the reader's end raises the event for a play.
        bool Finish(int play)
        {
            lock (this)
            {
                if (play != playing || PlaybackState != PlaybackState.Playing) return false;
                PlaybackState = PlaybackState.Stopped;
                return true;
            }
        }
    }
}

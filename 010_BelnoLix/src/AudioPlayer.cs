using NAudio.Wave;

namespace BelnoLix
{
    /// <summary>
    /// Plays raw audio through the sound card as it arrives; playback starts at construction, so
    /// callers only feed bytes.
    /// </summary>
    public class AudioPlayer
    {
        private WaveOutEvent _waveOut;
        private BufferedWaveProvider _bufferedWaveProvider;

        public AudioPlayer()
        {
            // The default format is 44.1 kHz, 16-bit stereo PCM; incoming bytes must already be in
            // that layout.
            _bufferedWaveProvider = new BufferedWaveProvider(new WaveFormat());
            _waveOut = new WaveOutEvent();
            // Device 1 is the second output device; with only one output the default device (-1,
            // the wave mapper) is used instead.
            _waveOut.DeviceNumber = WaveOut.DeviceCount > 1 ? 1 : -1;
            _waveOut.Init(_bufferedWaveProvider);
            _waveOut.Play();
        }

        public void SendAudioData(byte[] buffer, int offset, int count)
        {
             // Throws once the buffer fills if samples arrive faster than they play.
             _bufferedWaveProvider.AddSamples(buffer, offset, count);
        }

        public float Volume
        {
            set { _waveOut.Volume = value; }
        }

        public void Stop()
        {
            // After this the instance cannot play again; create a new one.
            _waveOut.Dispose();
        }
    }
}

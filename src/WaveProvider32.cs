/*
 * Adapts a float-sample Read to NAudio's byte-based IWaveProvider. The default format is 44100 Hz
 * mono IEEE float, which subclasses can replace through SetWaveFormat.
 */
using NAudio.Wave;
namespace Amadeus
{
    abstract class WaveProvider32 : IWaveProvider
    {
        private WaveFormat waveFormat;

        public abstract int Read(float[] buffer, int offset, int sampleCount);

        public WaveProvider32() : this(44100, 1)
        {
        }

        public void SetWaveFormat(int sampleRate, int channels)
        {
            this.waveFormat = WaveFormat.CreateIeeeFloatWaveFormat(sampleRate, channels);
        }

        public WaveProvider32(int sampleRate, int channels)
        {
            SetWaveFormat(sampleRate, channels);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            // WaveBuffer views the same bytes as floats, so offset and count are converted at four
            // bytes per sample and the result is returned in bytes; a count not divisible by four
            // loses its remainder.
            var waveBuffer = new WaveBuffer(buffer);
            int samplesRequired = count / 4;
            int samplesRead = Read(waveBuffer.FloatBuffer, offset / 4, samplesRequired);
            return samplesRead * 4;
        }

        public WaveFormat WaveFormat
        {
            get
            {
                return this.waveFormat;
            }
        }
    }
}

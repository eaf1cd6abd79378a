/*
 * Streams an audio file as mono float audio at the file's sample rate, handing each 2048-sample
 * block to a callback before it is played. Read fetches the next block whenever the position
 * reaches a block boundary. The callback can therefore change the block in place, and the listener
 * hears the changed samples.
 */
using NAudio.Wave;

namespace Amadeus
{
    class Processor : WaveProvider32
    {
        public delegate void ProcessDelegate(float[] block);

        public const int BlockSize = 2048;

        AudioFileReader reader;
        ISampleProvider sampleProvider;
        ProcessDelegate process;
        WaveOut waveOut;
        int pos;

        float[] block = new float[BlockSize];

        public Processor(AudioFileReader reader, ProcessDelegate process)
        {
            this.reader = reader;
            this.sampleProvider = reader.ToMono();
            SetWaveFormat(reader.WaveFormat.SampleRate, 1);
            this.process = process;
        }

        public override int Read(float[] buffer, int offset, int sampleCount)
        {
            var ptr = offset;
            for (; ptr < offset + sampleCount; ptr++)
            {
                if (pos % BlockSize == 0)
                {
                    int read = sampleProvider.Read(block, 0, BlockSize);
                    if (read == 0) break;
                    // A short final read is zero-padded so the callback always receives a full
                    // block.
                    for (int i = read; i < BlockSize; i++)
                    {
                        block[i] = 0;
                    }
                    process(block);
                }

                buffer[ptr] = block[pos % BlockSize];

                pos++;
            }

            // Returns fewer samples than requested only when the source has nothing left at a
            // block boundary.
            return ptr - offset;
        }

        public void Play()
        {
            Stop();
            reader.Seek(0, System.IO.SeekOrigin.Begin);
            // Zeroing pos together with the seek makes the next Read fetch a fresh block instead
            // of replaying the stale one.
            pos = 0;
            waveOut = new WaveOut();
            waveOut.DesiredLatency = 500;
            waveOut.Init(this);
            waveOut.Play();
        }

        public void Stop()
        {
            if (waveOut != null)
            {
                waveOut.Stop();
                waveOut.Dispose();
                waveOut = null;
            }
        }
    }
}

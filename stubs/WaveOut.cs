// Stand-in for NAudio's WaveOut, which plays through winmm.dll and so runs on Windows only.
// Compiled in its place on other systems (see src/Amadeus.csproj). Instead of a sound device,
// a background thread pulls the provider at the real-time rate of its WaveFormat and writes
// what it pulls to waveout.wav in the working directory.
using System;
using System.Diagnostics;
using System.Threading;

namespace NAudio.Wave
{
    public class WaveOut : IDisposable
    {
        IWaveProvider provider;
        Thread thread;
        readonly ManualResetEvent playing = new ManualResetEvent(false);
        readonly Stopwatch clock = new Stopwatch();
        volatile bool stopping;

        /// <summary>
        /// How many milliseconds of audio are pulled ahead of the clock.
        /// </summary>
        public int DesiredLatency { get; set; }

        public void Init(IWaveProvider waveProvider)
        {
            provider = waveProvider;
        }

        /// <summary>
        /// Starts the device on the first call and resumes it after Pause.
        /// </summary>
        public void Play()
        {
            if (thread == null)
            {
                thread = new Thread(Pump) { IsBackground = true };
                thread.Start();
            }
            clock.Start();
            playing.Set();
        }

        public void Pause()
        {
            playing.Reset();
            clock.Stop();
        }

        public void Stop()
        {
            stopping = true;
            playing.Set();
            thread?.Join();
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Ends by itself when the provider returns 0 bytes, or throws, as the device does.
        /// </summary>
        void Pump()
        {
            var format = provider.WaveFormat;
            var buffer = new byte[format.AverageBytesPerSecond / 10 / format.BlockAlign * format.BlockAlign];
            long written = 0;
            using (var writer = new WaveFileWriter("waveout.wav", format))
            {
                try
                {
                    while (playing.WaitOne() && !stopping)
                    {
                        int read = provider.Read(buffer, 0, buffer.Length);
                        if (read == 0) break;
                        writer.Write(buffer, 0, read);
                        writer.Flush();
                        written += read;
                        var ahead = written * 1000 / format.AverageBytesPerSecond - DesiredLatency - clock.ElapsedMilliseconds;
                        if (ahead > 0) Thread.Sleep((int)ahead);
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
            }
        }
    }
}

// Stand-in for NAudio's MediaFoundationReader, which decodes through Windows Media Foundation
// and so runs on Windows only. Compiled in its place on other systems (see
// src/Amadeus.csproj). The MP3 is decoded by NLayer, whole, and served as 16-bit PCM.
using System;
using System.IO;
using NLayer;

namespace NAudio.Wave
{
    public class MediaFoundationReader : IDisposable
    {
        readonly MemoryStream pcm = new MemoryStream();

        public MediaFoundationReader(string file)
        {
            using (var mpeg = new MpegFile(file))
            {
                var writer = new BinaryWriter(pcm);
                var samples = new float[4096];
                int count;
                while ((count = mpeg.ReadSamples(samples, 0, samples.Length)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        writer.Write((short)(Math.Max(-1f, Math.Min(1f, samples[i])) * short.MaxValue));
                    }
                }
            }
            pcm.Position = 0;
        }

        /// <summary>
        /// Bytes of decoded 16-bit PCM.
        /// </summary>
        public long Length => pcm.Length;

        public int Read(byte[] buffer, int offset, int count)
        {
            return pcm.Read(buffer, offset, count);
        }

        public void Dispose()
        {
            pcm.Dispose();
        }
    }
}

/*
 * Reads a short mono file through Processor and checks two things: each block reaches the callback
 * before any of its samples is played, and the end of the file shows as a short count and then 0.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NAudio.Wave;
using Xunit;

namespace Amadeus.Tests
{
    public class ProcessorTests
    {
        [Fact]
        public void ReadHandsOverEachBlockBeforePlayingItAndEndsWithAShortCount()
        {
            // One block and 100 samples of a mono file, every sample non-zero.
            var path = Path.GetFullPath("ramp.wav");
            using (var writer = new WaveFileWriter(path, new WaveFormat(44100, 16, 1)))
            {
                // The values cycle from 1/200 to 100/200, so no sample is zero and the
                // zero-padding can be told apart from the file's own samples.
                for (int i = 0; i < Processor.BlockSize + 100; i++) writer.WriteSample((i % 100 + 1) / 200f);
            }
            var handed = new List<float[]>();
            // The clone keeps each block as it was handed over, because the block array is reused
            // by the next read.
            var processor = new Processor(new AudioFileReader(path), block => handed.Add((float[])block.Clone()));
            var played = new float[3 * Processor.BlockSize];

            Assert.Equal(1, processor.Read(played, 0, 1));
            Assert.Single(handed);
            Assert.Equal(handed[0][0], played[0]);

            // The last block is zero-padded to full size, played whole, and then the file ends.
            Assert.Equal(2 * Processor.BlockSize - 1, processor.Read(played, 1, 3 * Processor.BlockSize - 1));
            Assert.Equal(2, handed.Count);
            Assert.Equal(handed[0].Concat(handed[1]), played.Take(2 * Processor.BlockSize));
            Assert.All(handed[1].Take(100), s => Assert.NotEqual(0, s));
            Assert.All(handed[1].Skip(100), s => Assert.Equal(0, s));
            Assert.Equal(0, processor.Read(played, 0, 10));
        }
    }
}

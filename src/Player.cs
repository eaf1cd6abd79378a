/*
 * Synthesizes module output as 44100 Hz mono float audio by replaying one decoded sample at
 * different speeds. On each beat it asks the module, then the optional callback, for a tempo and
 * channel notes. Each channel holding a valid note restarts the sample at that pitch, and all
 * running channels are summed for every output sample. The first Play resets the module and
 * counters, Pause keeps state, and Stop discards the output device so the next Play starts over.
 */
using System;
using System.Collections.Generic;
using NAudio.Wave;

namespace Amadeus
{
    class Player : WaveProvider32
    {
        public delegate void BeatDelegate(ref int bpm, ref string[] channels);
        public delegate void ResetDelegate();

        /// <summary>
        /// startSample of −1 means silent; otherwise it holds the sample index where the current
        /// note began.
        /// </summary>
        class ChannelPlayer
        {
            public float speed;
            public int startSample = -1;
        }

        WaveOut waveOut;

        Module module;
        ResetDelegate reset;
        BeatDelegate beat;

        int sampleNo;
        int nextBeatAt;
        int samplesPerBeat = 12500;
        int bpm = 120;
        int beatSampleNo;

        float volume = 0.074f;

        string[] channels;
        ChannelPlayer[] channelPlayer;

        float[] s440;

        double noteStep = (float)Math.Pow(2, 1.0 / 12);

        public Player(Module module, ResetDelegate reset, BeatDelegate beat = null)
        {
            this.module = module;
            this.reset = reset;
            this.beat = beat;

            using (var reader = new MediaFoundationReader("440.mp3"))
            {
                byte[] sample = new byte[reader.Length];
                int length = reader.Read(sample, 0, sample.Length);
                // Each 16-bit value becomes one float from −1 to just under 1 by dividing by
                // 32768.
                s440 = new float[length / 2];
                for (int i = 0; i < length / 2; i++)
                {
                    var s = BitConverter.ToInt16(sample, i * 2);
                    s440[i] = (float)s / (1 << 15);
                }
            }
        }

        void redimChannelPlayer()
        {
            // Grows the array when more channels are returned than exist, keeping existing players
            // so their notes continue; it never shrinks.
            if (channelPlayer.Length < channels.Length)
            {
                var e = new ChannelPlayer[channels.Length];
                channelPlayer.CopyTo(e, 0);
                for (int i = channelPlayer.Length; i < channels.Length; i++)
                {
                    e[i] = new ChannelPlayer();
                }
                channelPlayer = e;
            }
        }

        public override int Read(float[] buffer, int offset, int sampleCount)
        {
            for (int bufferPtr = offset; bufferPtr < offset + sampleCount; bufferPtr++)
            {
                if (sampleNo == nextBeatAt)
                {
                    beatSampleNo = 0;
                    channels = new string[] { "", "", "", "", "", "", "", "" };
                    module.Beat(ref bpm, ref channels);
                    // Runs after the module and can override both tempo and notes through its ref
                    // parameters.
                    beat?.Invoke(ref bpm, ref channels);

                    // 2646000 is 60 × 44100, so this adds the samples per beat at this rate: 120
                    // bpm gives 22050 samples, half a second.
                    nextBeatAt = sampleNo + 2646000 / bpm;
                    redimChannelPlayer();
                    for (int c = 0; c < channels.Length; c++)
                    {
                        // An empty or invalid string leaves that channel's previous note ringing.
                        if (Helper.IsNote(channels[c]))
                        {
                            channelPlayer[c].startSample = sampleNo;
                            // NoteInt("A4") is 57, so A4 plays the sample at its recorded speed,
                            // A5 at twice it and A3 at half.
                            channelPlayer[c].speed = (float)Math.Pow(noteStep, Helper.NoteInt(channels[c]) - 57);
                        }
                    }
                }

                float value = 0;

                for (int c = 0; c < channelPlayer.Length; c++)
                {
                    if (channelPlayer[c].startSample != -1)
                    {
                        var s = sampleNo - channelPlayer[c].startSample;
                        var speed = channelPlayer[c].speed;
                        var p = Convert.ToInt32((double)s * speed);
                        if (p < s440.Length)
                        {
                            // Dividing by speed makes higher notes quieter, with A5 at half
                            // amplitude. A note falls silent once its read position passes the
                            // sample's end.
                            value += s440[p] / channelPlayer[c].speed;
                        }
                    }
                }

                buffer[bufferPtr] = value * volume;

                beatSampleNo++;
                sampleNo++;
            }

            // Always reports a full buffer, so the stream never ends on its own.
            return sampleCount;
        }

        public void Play()
        {
            if (waveOut == null)
            {
                channelPlayer = new ChannelPlayer[8];
                for (int i = 0; i < channelPlayer.Length; i++)
                {
                    channelPlayer[i] = new ChannelPlayer();
                }
                module.Reset();

                reset?.Invoke();

                sampleNo = 0;
                nextBeatAt = 0;
                bpm = 120;
                waveOut = new WaveOut();
                waveOut.DesiredLatency = 1000;
                waveOut.Init(this);
                waveOut.Play();
            }
            else
            {
                waveOut.Play();
            }
        }

        public void Pause()
        {
            if (waveOut != null) waveOut.Pause();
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

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace Amadeus.Tests
{
    /// <summary>
    /// Drives the main window as a user does; the playback threads append rows through BeginInvoke,
    /// so the tests pump the window's messages while they wait.
    /// </summary>
    public class ProcessorFormTests
    {
        static void PumpUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (!done() && clock.Elapsed.TotalSeconds < 20);
        }

        /// <summary>
        /// What the sound device played (the stand-in writes it to waveout.wav).
        /// </summary>
        static float[] DeviceOutput()
        {
            using (var reader = new AudioFileReader("waveout.wav"))
            {
                var samples = new float[reader.Length / 4];
                return samples.Take(reader.Read(samples, 0, samples.Length)).ToArray();
            }
        }

        static double Frequency(float[] samples, int from, int to)
        {
            int crossings = 0;
            for (int i = from + 1; i < to; i++)
            {
                if (samples[i - 1] < 0 && samples[i] >= 0) crossings++;
            }
            return crossings * 44100.0 / (to - from);
        }

        [Fact]
        public void Module2PlaysItsScaleIntoThePatternAndToTheDevice()
        {
            using (var form = new ProcessorForm())
            {
                form.Show();
                form.moduleComboBox.SelectedIndex = 1;
                form.playButton.PerformClick();
                PumpUntil(() => form.patternTextBox.Lines.Length > 4);
                form.stopButton.PerformClick();
                // Play after Stop starts again from the first beat in a cleared box.
                form.playButton.PerformClick();
                PumpUntil(() => form.patternTextBox.Lines.Length > 3);
                form.stopButton.PerformClick();

                var rows = form.patternTextBox.Lines;
                Assert.Equal("|C-401v64..." + string.Concat(Enumerable.Repeat("|...........", 7)), rows[0]);
                Assert.StartsWith("|D-401v64...|", rows[1]);
                Assert.StartsWith("|E-401v64...|", rows[2]);
                Assert.Single(rows, r => r.StartsWith("|C-4"));
            }

            // At 120 bpm beats fall 2646000 / 120 = 22050 samples apart, and each voice reads the
            // A4 tone at the speed of its pitch: C4 261.6 Hz, then D4 293.7 Hz.
            var played = DeviceOutput();
            Assert.InRange(Frequency(played, 5000, 21000), 257, 266);
            Assert.InRange(Frequency(played, 27050, 43050), 289, 298);
            Assert.InRange(played.Max(s => Math.Abs(s)), 0.01f, 1f);
        }
    

        [Fact]
        public void ParameterGridStoresWhatTheModuleAcceptsAndRefusesTheRest()
        {
            using (var form = new ProcessorForm())
            {
                form.moduleComboBox.SelectedIndex = 1;
                var key = form.parameterGrid.Rows[0].Cells[1];
                var scale = form.parameterGrid.Rows[1].Cells[1];
                Assert.Equal("C4", key.Value);

                key.Value = "D4";
                Assert.Equal(new[] { "D4", "E4", "F#4" }, ModuleTests.Beats(form.module, 3).Select(c => c[0]));

                key.Value = "H4";
                Assert.Equal("Must be a note. Eg. 'C4'", form.parameterMessageLabel.Text);
                scale.Value = "*x";
                Assert.StartsWith("Valid characters are '*'", form.parameterMessageLabel.Text);
                Assert.Equal(new object[] { "D4", "*-*-**-*-*-**" }, new[] { key.Value, scale.Value });
                Assert.Equal("D4", form.module.GetParameter("key"));
                Assert.Equal("*-*-**-*-*-**", form.module.GetParameter("scale"));
            }
        }
    

        [Fact]
        public void AnOpenedFilePlaysARowOfItsPitchForEachBlock()
        {
            // Three blocks of C4 (261.63 Hz) at half level, then a silent block; stereo, which
            // the processor mixes down to mono.
            var path = Path.GetFullPath("c4.wav");
            using (var writer = new WaveFileWriter(path, new WaveFormat(44100, 16, 2)))
            {
                for (int i = 0; i < 4 * Processor.BlockSize; i++)
                {
                    var s = i < 3 * Processor.BlockSize ? (float)(0.5 * Math.Sin(2 * Math.PI * 261.63 * i / 44100)) : 0;
                    writer.WriteSample(s);
                    writer.WriteSample(s);
                }
            }

            using (var form = new ProcessorForm())
            {
                form.Show();
                form.Open(path);
                form.processPlayButton.PerformClick();
                PumpUntil(() => form.patternTextBox.Lines.Length > 4);
                form.processStopButton.PerformClick();
                Assert.Equal(new[] { "|C-401v32...", "|C-401v32...", "|C-401v32...", "|...........", "" },
                    form.patternTextBox.Lines);
            }
        }
    }
}

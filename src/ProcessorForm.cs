using System;
using System.Linq;
using System.Windows.Forms;
using NAudio.Dsp;
using NAudio.Wave;

namespace Amadeus
{
    public partial class ProcessorForm : Form
    {
        /// <summary>
        /// The pattern cell of a channel that holds no note.
        /// </summary>
        const string EmptyCell = "|...........";

        Module[] modules = { new Module1(), new Module2(), new Module3() };
        internal Module module;
        Player player;
        Processor processor;

        public ProcessorForm()
        {
            InitializeComponent();
            moduleComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Playback threads call this, so the row goes through BeginInvoke (Invoke would deadlock
        /// against Stop, which waits for the playback thread).
        /// </summary>
        void AppendRow(string row)
        {
            BeginInvoke(new Action(() => patternTextBox.AppendText(row + Environment.NewLine)));
        }

        private void moduleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            player?.Stop();
            module = modules[moduleComboBox.SelectedIndex];
            player = new Player(module, () => BeginInvoke(new Action(patternTextBox.Clear)),
                (ref int bpm, ref string[] channels) =>
                    AppendRow(string.Concat(channels.Select(c => Helper.IsNote(c) ? Helper.ToMPT(c, 64) : EmptyCell))));

            parameterGrid.Rows.Clear();
            foreach (var name in module.GetParameterNames())
            {
                parameterGrid.Rows.Add(name, module.GetParameter(name));
            }
            parameterMessageLabel.Text = "";
        }

        /// <summary>
        /// An edited value is stored only when the module accepts it; otherwise the cell gets the
        /// stored value back and the module's message is shown.
        /// </summary>
        private void parameterGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != valueColumn.Index) return;
            var cells = parameterGrid.Rows[e.RowIndex].Cells;
            var name = (string)cells[nameColumn.Index].Value;
            var value = Convert.ToString(cells[valueColumn.Index].Value);
            string message;
            if (module.ValidateParameter(name, value, out message))
            {
                module.SetParameter(name, value);
            }
            else
            {
                cells[valueColumn.Index].Value = module.GetParameter(name);
            }
            parameterMessageLabel.Text = message;
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            // The player and the processor share the pattern box (and, off Windows, waveout.wav).
            processor?.Stop();
            player.Play();
        }

        private void pauseButton_Click(object sender, EventArgs e)
        {
            player.Pause();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            player.Stop();
        }

        /// <summary>
        /// The row of one block: its strongest FFT bin as the nearest note (A4 = 440 Hz = 57,
        /// twelve notes an octave), searched only where Helper.NoteStr can name the note (C0 to
        /// B9), at the block's peak level scaled to 0-64. A silent block has no note.
        /// </summary>
        internal static string Analyse(float[] block, int sampleRate)
        {
            var data = new Complex[block.Length];
            float peak = 0;
            for (int i = 0; i < block.Length; i++)
            {
                data[i].X = block[i];
                peak = Math.Max(peak, Math.Abs(block[i]));
            }
            FastFourierTransform.FFT(true, 11, data);

            int note = -1;
            float strongest = 0;
            for (int bin = 1; bin < data.Length / 2; bin++)
            {
                var n = (int)Math.Round(57 + 12 * Math.Log((double)bin * sampleRate / data.Length / 440, 2));
                var power = data[bin].X * data[bin].X + data[bin].Y * data[bin].Y;
                if (n >= 0 && n < 120 && power > strongest)
                {
                    note = n;
                    strongest = power;
                }
            }
            if (note == -1) return EmptyCell;
            return Helper.ToMPT(Helper.NoteStr(note), (int)Math.Round(Math.Min(peak, 1) * 64));
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK) Open(openFileDialog.FileName);
        }

        internal void Open(string path)
        {
            processor?.Stop();
            var reader = new AudioFileReader(path);
            var sampleRate = reader.WaveFormat.SampleRate;
            // The block is reused by the next read, so the row is worked out here.
            processor = new Processor(reader, block => AppendRow(Analyse(block, sampleRate)));
        }

        private void processPlayButton_Click(object sender, EventArgs e)
        {
            if (processor == null) return;
            player.Stop();
            // Stopped before the box is cleared, so that no row of the last run comes after.
            processor.Stop();
            BeginInvoke(new Action(patternTextBox.Clear));
            processor.Play();
        }

        private void processStopButton_Click(object sender, EventArgs e)
        {
            processor?.Stop();
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;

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
    }
}

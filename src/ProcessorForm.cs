using System.Windows.Forms;

namespace Amadeus
{
    public partial class ProcessorForm : Form
    {
        public ProcessorForm()
        {
            InitializeComponent();
        }
    }
}

using System.Windows.Forms;

namespace AnemometerApp
{
    /// <summary>
    /// The measuring interval dialog. Form1 attaches the handlers and holds the rules.
    /// </summary>
    public partial class fmInterval : Form
    {
        public fmInterval()
        {
            InitializeComponent();
        }
    }
}

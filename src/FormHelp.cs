using System.Windows.Forms;

namespace AnemometerApp
{
    /// <summary>
    /// The help box; Form1 sets its text in the current language.
    /// </summary>
    public partial class FormHelp : Form
    {
        public FormHelp()
        {
            InitializeComponent();
        }
    }
}

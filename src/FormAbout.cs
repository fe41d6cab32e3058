using System;
using System.Windows.Forms;

namespace AnemometerApp
{
    /// <summary>
    /// The about box; Form1 sets its texts and opens the vendor's address from linkLabel1.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
        }

        private void buttonCloseAbout_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

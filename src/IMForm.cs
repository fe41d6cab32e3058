using System;
using System.IO;
using System.Windows.Forms;

namespace AnemometerApp
{
    /// <summary>
    /// Company info: company, author and comments. Form1 takes the three texts on every close
    /// and reads them back from Config.ini at the next start.
    /// </summary>
    public partial class IMForm : Form
    {
        public IMForm()
        {
            InitializeComponent();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textCompany.Text = "";
            textAuthor.Text = "";
            textFileComments.Text = "";
        }

        /// <summary>
        /// Writes the three texts, one a line, where Form1.InitialFunction reads them.
        /// </summary>
        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            string configPath = System.Environment.CurrentDirectory + "\\Config.ini";
            using (StreamWriter sw = new StreamWriter(configPath))
            {
                sw.WriteLine(textCompany.Text);
                sw.WriteLine(textAuthor.Text);
                sw.WriteLine(textFileComments.Text);
            }
            this.Close();
        }
    }
}

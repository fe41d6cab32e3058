namespace AnemometerApp
{
    partial class fmInterval
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInterval = new System.Windows.Forms.Label();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.btConf = new System.Windows.Forms.Button();
            this.btCanc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInterval
            // 
            this.labelInterval.Location = new System.Drawing.Point(12, 20);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(100, 20);
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new System.Drawing.Point(118, 17);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(90, 21);
            // 
            // btConf
            // 
            this.btConf.Location = new System.Drawing.Point(30, 60);
            this.btConf.Name = "btConf";
            this.btConf.Size = new System.Drawing.Size(80, 28);
            this.btConf.UseVisualStyleBackColor = true;
            // 
            // btCanc
            // 
            this.btCanc.Location = new System.Drawing.Point(128, 60);
            this.btCanc.Name = "btCanc";
            this.btCanc.Size = new System.Drawing.Size(80, 28);
            this.btCanc.UseVisualStyleBackColor = true;
            // 
            // fmInterval
            // 
            this.ClientSize = new System.Drawing.Size(236, 104);
            this.Controls.Add(this.labelInterval);
            this.Controls.Add(this.textBoxInterval);
            this.Controls.Add(this.btConf);
            this.Controls.Add(this.btCanc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmInterval";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Interval";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label labelInterval;
        public System.Windows.Forms.TextBox textBoxInterval;
        public System.Windows.Forms.Button btConf;
        public System.Windows.Forms.Button btCanc;
    }
}

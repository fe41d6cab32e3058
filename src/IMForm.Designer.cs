namespace AnemometerApp
{
    partial class IMForm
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
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelFileComments = new System.Windows.Forms.Label();
            this.textCompany = new System.Windows.Forms.TextBox();
            this.textAuthor = new System.Windows.Forms.TextBox();
            this.textFileComments = new System.Windows.Forms.TextBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCompany
            // 
            this.labelCompany.Location = new System.Drawing.Point(12, 20);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(110, 20);
            // 
            // labelAuthor
            // 
            this.labelAuthor.Location = new System.Drawing.Point(12, 55);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(110, 20);
            // 
            // labelFileComments
            // 
            this.labelFileComments.Location = new System.Drawing.Point(12, 90);
            this.labelFileComments.Name = "labelFileComments";
            this.labelFileComments.Size = new System.Drawing.Size(110, 20);
            // 
            // textCompany
            // 
            this.textCompany.Location = new System.Drawing.Point(128, 17);
            this.textCompany.Name = "textCompany";
            this.textCompany.Size = new System.Drawing.Size(220, 21);
            // 
            // textAuthor
            // 
            this.textAuthor.Location = new System.Drawing.Point(128, 52);
            this.textAuthor.Name = "textAuthor";
            this.textAuthor.Size = new System.Drawing.Size(220, 21);
            // 
            // textFileComments
            // 
            this.textFileComments.Location = new System.Drawing.Point(128, 87);
            this.textFileComments.Name = "textFileComments";
            this.textFileComments.Size = new System.Drawing.Size(220, 21);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(90, 165);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(80, 28);
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(200, 165);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(80, 28);
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // IMForm
            // 
            this.ClientSize = new System.Drawing.Size(370, 210);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.labelFileComments);
            this.Controls.Add(this.textCompany);
            this.Controls.Add(this.textAuthor);
            this.Controls.Add(this.textFileComments);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "IMForm";
            this.Text = "Company's Imformation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label labelCompany;
        public System.Windows.Forms.Label labelAuthor;
        public System.Windows.Forms.Label labelFileComments;
        public System.Windows.Forms.TextBox textCompany;
        public System.Windows.Forms.TextBox textAuthor;
        public System.Windows.Forms.TextBox textFileComments;
        public System.Windows.Forms.Button buttonClear;
        public System.Windows.Forms.Button buttonConfirm;
    }
}

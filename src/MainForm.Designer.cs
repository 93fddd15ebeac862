namespace SerialTransfer
{
    partial class MainForm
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
            this.cbCOM = new System.Windows.Forms.ComboBox();
            this.rb2bit = new System.Windows.Forms.RadioButton();
            this.rb1bit = new System.Windows.Forms.RadioButton();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.bOpen = new System.Windows.Forms.Button();
            this.tbFile = new System.Windows.Forms.TextBox();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.bFlush = new System.Windows.Forms.Button();
            this.tbBaudRate = new System.Windows.Forms.TextBox();
            this.lbLog = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // cbCOM
            // 
            this.cbCOM.FormattingEnabled = true;
            this.cbCOM.Location = new System.Drawing.Point(132, 11);
            this.cbCOM.Name = "cbCOM";
            this.cbCOM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbCOM.Size = new System.Drawing.Size(67, 21);
            this.cbCOM.TabIndex = 19;
            this.cbCOM.SelectedIndexChanged += new System.EventHandler(this.cbCOM_SelectedIndexChanged);
            // 
            // rb2bit
            // 
            this.rb2bit.AutoSize = true;
            this.rb2bit.Checked = true;
            this.rb2bit.Location = new System.Drawing.Point(69, 12);
            this.rb2bit.Name = "rb2bit";
            this.rb2bit.Size = new System.Drawing.Size(57, 17);
            this.rb2bit.TabIndex = 22;
            this.rb2bit.TabStop = true;
            this.rb2bit.Text = "2 бита";
            this.rb2bit.UseVisualStyleBackColor = true;
            this.rb2bit.CheckedChanged += new System.EventHandler(this.rb2bit_CheckedChanged);
            // 
            // rb1bit
            // 
            this.rb1bit.AutoSize = true;
            this.rb1bit.Location = new System.Drawing.Point(12, 12);
            this.rb1bit.Name = "rb1bit";
            this.rb1bit.Size = new System.Drawing.Size(51, 17);
            this.rb1bit.TabIndex = 21;
            this.rb1bit.Text = "1 бит";
            this.rb1bit.UseVisualStyleBackColor = true;
            this.rb1bit.CheckedChanged += new System.EventHandler(this.rb1bit_CheckedChanged);
            // 
            // openFile
            // 
            this.openFile.RestoreDirectory = true;
            // 
            // bOpen
            // 
            this.bOpen.Image = global::SerialTransfer.Properties.Resources.open;
            this.bOpen.Location = new System.Drawing.Point(392, 38);
            this.bOpen.Name = "bOpen";
            this.bOpen.Size = new System.Drawing.Size(22, 22);
            this.bOpen.TabIndex = 23;
            this.bOpen.UseVisualStyleBackColor = true;
            this.bOpen.Click += new System.EventHandler(this.bOpen_Click);
            // 
            // tbFile
            // 
            this.tbFile.Location = new System.Drawing.Point(12, 38);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(374, 20);
            this.tbFile.TabIndex = 24;
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(12, 78);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(374, 23);
            this.progress.Step = 1;
            this.progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progress.TabIndex = 25;
            this.progress.UseWaitCursor = true;
            // 
            // bFlush
            // 
            this.bFlush.Enabled = false;
            this.bFlush.Image = global::SerialTransfer.Properties.Resources.flush;
            this.bFlush.Location = new System.Drawing.Point(392, 78);
            this.bFlush.Name = "bFlush";
            this.bFlush.Size = new System.Drawing.Size(22, 22);
            this.bFlush.TabIndex = 26;
            this.bFlush.UseVisualStyleBackColor = true;
            this.bFlush.Click += new System.EventHandler(this.bFlush_Click);
            // 
            // tbBaudRate
            // 
            this.tbBaudRate.Location = new System.Drawing.Point(223, 11);
            this.tbBaudRate.Name = "tbBaudRate";
            this.tbBaudRate.Size = new System.Drawing.Size(83, 20);
            this.tbBaudRate.TabIndex = 28;
            this.tbBaudRate.TextChanged += new System.EventHandler(this.tbBaudRate_TextChanged);
            // 
            // lbLog
            // 
            this.lbLog.Location = new System.Drawing.Point(12, 117);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(374, 155);
            this.lbLog.TabIndex = 29;
            this.lbLog.Text = "";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 284);
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.tbBaudRate);
            this.Controls.Add(this.bFlush);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.bOpen);
            this.Controls.Add(this.cbCOM);
            this.Controls.Add(this.rb2bit);
            this.Controls.Add(this.rb1bit);
            this.DoubleBuffered = true;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SerialTransfer";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox cbCOM;
        private System.Windows.Forms.RadioButton rb2bit;
        private System.Windows.Forms.RadioButton rb1bit;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.Button bOpen;
        private System.Windows.Forms.TextBox tbFile;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Button bFlush;
        private System.Windows.Forms.TextBox tbBaudRate;
        private System.Windows.Forms.RichTextBox lbLog;
    }
}

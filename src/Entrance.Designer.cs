namespace SerialTransfer
{
    partial class Entrance
    {
        /// <summary>
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox ManuelTextBox;
        private System.Windows.Forms.TextBox wifiPasswordTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Button showComPortsButton;
        private System.Windows.Forms.MaskedTextBox phoneNumberTextBox;
        private System.Windows.Forms.CheckBox showPasswordCheckBox;
        private System.Windows.Forms.Panel WifiNamePanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox AutomaticComboBox;
        private System.Windows.Forms.RadioButton ManuelRadioButton;
        private System.Windows.Forms.RadioButton AutomatikRadioButton;
        private System.Windows.Forms.Button RefreshButton;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label phoneHintLabel;
        
        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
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
        /// InitializeComponent Visual Tasarımcı'da 
        /// desteği için
        /// bu metodun içeriği değiştirilemez.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Entrance));
            this.ManuelTextBox = new System.Windows.Forms.TextBox();
            this.wifiPasswordTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.sendButton = new System.Windows.Forms.Button();
            this.showComPortsButton = new System.Windows.Forms.Button();
            this.phoneNumberTextBox = new System.Windows.Forms.MaskedTextBox();
            this.showPasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.WifiNamePanel = new System.Windows.Forms.Panel();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ManuelRadioButton = new System.Windows.Forms.RadioButton();
            this.AutomatikRadioButton = new System.Windows.Forms.RadioButton();
            this.AutomaticComboBox = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.phoneHintLabel = new System.Windows.Forms.Label();
            this.WifiNamePanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ManuelTextBox
            // 
            this.ManuelTextBox.Enabled = false;
            this.ManuelTextBox.Location = new System.Drawing.Point(124, 32);
            this.ManuelTextBox.MaxLength = 40;
            this.ManuelTextBox.Name = "ManuelTextBox";
            this.ManuelTextBox.Size = new System.Drawing.Size(121, 20);
            this.ManuelTextBox.TabIndex = 1;
            // 
            // wifiPasswordTextBox
            // 
            this.wifiPasswordTextBox.Enabled = false;
            this.wifiPasswordTextBox.Location = new System.Drawing.Point(115, 112);
            this.wifiPasswordTextBox.MaxLength = 40;
            this.wifiPasswordTextBox.Name = "wifiPasswordTextBox";
            this.wifiPasswordTextBox.PasswordChar = '*';
            this.wifiPasswordTextBox.Size = new System.Drawing.Size(115, 20);
            this.wifiPasswordTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 32);
            this.label1.TabIndex = 5;
            this.label1.Text = "KablosuzAğ Adı";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Kablosuz Ağ Şifresi";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Telefon Numarası";
            // 
            // sendButton
            // 
            this.sendButton.Enabled = false;
            this.sendButton.Location = new System.Drawing.Point(115, 192);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 23);
            this.sendButton.TabIndex = 5;
            this.sendButton.Text = "Gönder";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // showComPortsButton
            // 
            this.showComPortsButton.Location = new System.Drawing.Point(9, 12);
            this.showComPortsButton.Name = "showComPortsButton";
            this.showComPortsButton.Size = new System.Drawing.Size(286, 23);
            this.showComPortsButton.TabIndex = 0;
            this.showComPortsButton.Text = "Welvenix Cihazı Ara";
            this.showComPortsButton.UseVisualStyleBackColor = true;
            this.showComPortsButton.Click += new System.EventHandler(this.showComPortsButton_Click);
            // 
            // phoneNumberTextBox
            // 
            this.phoneNumberTextBox.Enabled = false;
            this.phoneNumberTextBox.Location = new System.Drawing.Point(115, 138);
            this.phoneNumberTextBox.Mask = "5000000000";
            this.phoneNumberTextBox.Name = "phoneNumberTextBox";
            this.phoneNumberTextBox.Size = new System.Drawing.Size(115, 20);
            this.phoneNumberTextBox.TabIndex = 9;
            // 
            // showPasswordCheckBox
            // 
            this.showPasswordCheckBox.AutoSize = true;
            this.showPasswordCheckBox.Checked = true;
            this.showPasswordCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showPasswordCheckBox.Enabled = false;
            this.showPasswordCheckBox.Location = new System.Drawing.Point(236, 115);
            this.showPasswordCheckBox.Name = "showPasswordCheckBox";
            this.showPasswordCheckBox.Size = new System.Drawing.Size(57, 17);
            this.showPasswordCheckBox.TabIndex = 10;
            this.showPasswordCheckBox.Text = "Göster";
            this.showPasswordCheckBox.UseVisualStyleBackColor = true;
            this.showPasswordCheckBox.CheckedChanged += new System.EventHandler(this.showPasswordCheckBox_CheckedChanged);
            // 
            // WifiNamePanel
            // 
            this.WifiNamePanel.Controls.Add(this.RefreshButton);
            this.WifiNamePanel.Controls.Add(this.panel2);
            this.WifiNamePanel.Controls.Add(this.AutomaticComboBox);
            this.WifiNamePanel.Controls.Add(this.ManuelTextBox);
            this.WifiNamePanel.Controls.Add(this.label1);
            this.WifiNamePanel.Enabled = false;
            this.WifiNamePanel.Location = new System.Drawing.Point(9, 47);
            this.WifiNamePanel.Name = "WifiNamePanel";
            this.WifiNamePanel.Size = new System.Drawing.Size(296, 56);
            this.WifiNamePanel.TabIndex = 11;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.RefreshButton.Location = new System.Drawing.Point(251, 5);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(42, 21);
            this.RefreshButton.TabIndex = 8;
            this.RefreshButton.Text = "Yenile";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ManuelRadioButton);
            this.panel2.Controls.Add(this.AutomatikRadioButton);
            this.panel2.Location = new System.Drawing.Point(48, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(73, 47);
            this.panel2.TabIndex = 7;
            // 
            // ManuelRadioButton
            // 
            this.ManuelRadioButton.AutoSize = true;
            this.ManuelRadioButton.Location = new System.Drawing.Point(3, 26);
            this.ManuelRadioButton.Name = "ManuelRadioButton";
            this.ManuelRadioButton.Size = new System.Drawing.Size(60, 17);
            this.ManuelRadioButton.TabIndex = 1;
            this.ManuelRadioButton.Text = "Manuel";
            this.ManuelRadioButton.UseVisualStyleBackColor = true;
            this.ManuelRadioButton.CheckedChanged += new System.EventHandler(this.ManuelRadioButton_CheckedChanged);
            // 
            // AutomatikRadioButton
            // 
            this.AutomatikRadioButton.AutoSize = true;
            this.AutomatikRadioButton.Checked = true;
            this.AutomatikRadioButton.Location = new System.Drawing.Point(3, 3);
            this.AutomatikRadioButton.Name = "AutomatikRadioButton";
            this.AutomatikRadioButton.Size = new System.Drawing.Size(67, 17);
            this.AutomatikRadioButton.TabIndex = 0;
            this.AutomatikRadioButton.TabStop = true;
            this.AutomatikRadioButton.Text = "Otomatik";
            this.AutomatikRadioButton.UseVisualStyleBackColor = true;
            this.AutomatikRadioButton.CheckedChanged += new System.EventHandler(this.AutomatikRadioButton_CheckedChanged);
            // 
            // AutomaticComboBox
            // 
            this.AutomaticComboBox.FormattingEnabled = true;
            this.AutomaticComboBox.Location = new System.Drawing.Point(124, 5);
            this.AutomaticComboBox.Name = "AutomaticComboBox";
            this.AutomaticComboBox.Size = new System.Drawing.Size(121, 21);
            this.AutomaticComboBox.TabIndex = 6;
            // 
            // phoneHintLabel
            // 
            this.phoneHintLabel.AutoSize = true;
            this.phoneHintLabel.Enabled = false;
            this.phoneHintLabel.Location = new System.Drawing.Point(21, 161);
            this.phoneHintLabel.Name = "phoneHintLabel";
            this.phoneHintLabel.Size = new System.Drawing.Size(269, 13);
            this.phoneHintLabel.TabIndex = 12;
            this.phoneHintLabel.Text = "Telefon numarası 9 haneli olmalıdır. Örnek: 5325552233";
            // 
            // Entrance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(307, 227);
            this.Controls.Add(this.phoneHintLabel);
            this.Controls.Add(this.WifiNamePanel);
            this.Controls.Add(this.showPasswordCheckBox);
            this.Controls.Add(this.phoneNumberTextBox);
            this.Controls.Add(this.showComPortsButton);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.wifiPasswordTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Entrance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WelveNix";
            this.Load += new System.EventHandler(this.Entrance_Load);
            this.WifiNamePanel.ResumeLayout(false);
            this.WifiNamePanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

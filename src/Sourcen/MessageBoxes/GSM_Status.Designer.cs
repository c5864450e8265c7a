namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    partial class GSM_Status
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SignalLabel = new System.Windows.Forms.Label();
            this.Signalquality = new System.Windows.Forms.Label();
            this.GsmModeLabel = new System.Windows.Forms.Label();
            this.GSM_Mode = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.GprsModeLabel = new System.Windows.Forms.Label();
            this.GPRS_Mode = new System.Windows.Forms.Label();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SignalLabel
            // 
            this.SignalLabel.AutoSize = true;
            this.SignalLabel.Location = new System.Drawing.Point(46, 48);
            this.SignalLabel.Name = "SignalLabel";
            this.SignalLabel.Size = new System.Drawing.Size(88, 16);
            this.SignalLabel.TabIndex = 0;
            this.SignalLabel.Text = "Signalquality:";
            // 
            // Signalquality
            // 
            this.Signalquality.AutoSize = true;
            this.Signalquality.Location = new System.Drawing.Point(161, 48);
            this.Signalquality.Name = "Signalquality";
            this.Signalquality.Size = new System.Drawing.Size(22, 16);
            this.Signalquality.TabIndex = 1;
            this.Signalquality.Text = "22";
            // 
            // GsmModeLabel
            // 
            this.GsmModeLabel.AutoSize = true;
            this.GsmModeLabel.Location = new System.Drawing.Point(49, 90);
            this.GsmModeLabel.Name = "GsmModeLabel";
            this.GsmModeLabel.Size = new System.Drawing.Size(77, 16);
            this.GsmModeLabel.TabIndex = 2;
            this.GsmModeLabel.Text = "GSM-Mode";
            // 
            // GSM_Mode
            // 
            this.GSM_Mode.AutoSize = true;
            this.GSM_Mode.Location = new System.Drawing.Point(161, 90);
            this.GSM_Mode.Name = "GSM_Mode";
            this.GSM_Mode.Size = new System.Drawing.Size(82, 16);
            this.GSM_Mode.TabIndex = 3;
            this.GSM_Mode.Text = "No_Network";
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(215, 267);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(109, 34);
            this.Cancel.TabIndex = 4;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // GprsModeLabel
            // 
            this.GprsModeLabel.AutoSize = true;
            this.GprsModeLabel.Location = new System.Drawing.Point(49, 133);
            this.GprsModeLabel.Name = "GprsModeLabel";
            this.GprsModeLabel.Size = new System.Drawing.Size(85, 16);
            this.GprsModeLabel.TabIndex = 6;
            this.GprsModeLabel.Text = "GPRS-Mode";
            // 
            // GPRS_Mode
            // 
            this.GPRS_Mode.AutoSize = true;
            this.GPRS_Mode.Location = new System.Drawing.Point(161, 133);
            this.GPRS_Mode.Name = "GPRS_Mode";
            this.GPRS_Mode.Size = new System.Drawing.Size(45, 16);
            this.GPRS_Mode.TabIndex = 7;
            this.GPRS_Mode.Text = "Offline";
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(21, 267);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(105, 34);
            this.RefreshButton.TabIndex = 5;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // GSM_Status
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(378, 322);
            this.Controls.Add(this.GPRS_Mode);
            this.Controls.Add(this.GprsModeLabel);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.GSM_Mode);
            this.Controls.Add(this.GsmModeLabel);
            this.Controls.Add(this.Signalquality);
            this.Controls.Add(this.SignalLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GSM_Status";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "GSM-Status";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label SignalLabel;
        private System.Windows.Forms.Label GsmModeLabel;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label GprsModeLabel;
        public System.Windows.Forms.Label GPRS_Mode;
        public System.Windows.Forms.Label Signalquality;
        public System.Windows.Forms.Label GSM_Mode;
        private System.Windows.Forms.Button RefreshButton;
    }
}

namespace EMIS4_Configurator
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.PortLabel = new System.Windows.Forms.Label();
            this.PortComboBox = new System.Windows.Forms.ComboBox();
            this.BaudRateLabel = new System.Windows.Forms.Label();
            this.BaudRateComboBox = new System.Windows.Forms.ComboBox();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.DisconnectButton = new System.Windows.Forms.Button();
            this.JobGroupBox = new System.Windows.Forms.GroupBox();
            this.DeviceButton = new System.Windows.Forms.Button();
            this.LastEventButton = new System.Windows.Forms.Button();
            this.GpsDataButton = new System.Windows.Forms.Button();
            this.GsmStatusButton = new System.Windows.Forms.Button();
            this.ExecuteJobButton = new System.Windows.Forms.Button();
            this.MonitoringButton = new System.Windows.Forms.Button();
            this.EnableComboBox = new System.Windows.Forms.ComboBox();
            this.ReadSensorConfButton = new System.Windows.Forms.Button();
            this.WriteSensorConfButton = new System.Windows.Forms.Button();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SensorTimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.JobGroupBox.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Location = new System.Drawing.Point(12, 18);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Text = "Port:";
            // 
            // PortComboBox
            // 
            this.PortComboBox.Location = new System.Drawing.Point(100, 15);
            this.PortComboBox.Name = "PortComboBox";
            this.PortComboBox.Size = new System.Drawing.Size(295, 21);
            this.PortComboBox.TabIndex = 0;
            // 
            // BaudRateLabel
            // 
            this.BaudRateLabel.AutoSize = true;
            this.BaudRateLabel.Location = new System.Drawing.Point(12, 48);
            this.BaudRateLabel.Name = "BaudRateLabel";
            this.BaudRateLabel.Text = "Baudrate:";
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRateComboBox.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.BaudRateComboBox.Location = new System.Drawing.Point(100, 45);
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Size = new System.Drawing.Size(100, 21);
            this.BaudRateComboBox.TabIndex = 1;
            // 
            // ConnectButton
            // 
            this.ConnectButton.Location = new System.Drawing.Point(100, 75);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(140, 28);
            this.ConnectButton.TabIndex = 2;
            this.ConnectButton.Text = "Connect";
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // DisconnectButton
            // 
            this.DisconnectButton.Enabled = false;
            this.DisconnectButton.Location = new System.Drawing.Point(255, 75);
            this.DisconnectButton.Name = "DisconnectButton";
            this.DisconnectButton.Size = new System.Drawing.Size(140, 28);
            this.DisconnectButton.TabIndex = 3;
            this.DisconnectButton.Text = "Disconnect";
            this.DisconnectButton.Click += new System.EventHandler(this.DisconnectButton_Click);
            // 
            // JobGroupBox
            // 
            this.JobGroupBox.Controls.Add(this.DeviceButton);
            this.JobGroupBox.Controls.Add(this.LastEventButton);
            this.JobGroupBox.Controls.Add(this.GpsDataButton);
            this.JobGroupBox.Controls.Add(this.GsmStatusButton);
            this.JobGroupBox.Controls.Add(this.ExecuteJobButton);
            this.JobGroupBox.Controls.Add(this.MonitoringButton);
            this.JobGroupBox.Controls.Add(this.EnableComboBox);
            this.JobGroupBox.Controls.Add(this.ReadSensorConfButton);
            this.JobGroupBox.Controls.Add(this.WriteSensorConfButton);
            this.JobGroupBox.Enabled = false;
            this.JobGroupBox.Location = new System.Drawing.Point(12, 115);
            this.JobGroupBox.Name = "JobGroupBox";
            this.JobGroupBox.Size = new System.Drawing.Size(383, 230);
            this.JobGroupBox.TabIndex = 4;
            this.JobGroupBox.TabStop = false;
            this.JobGroupBox.Text = "EMIS4";
            // 
            // DeviceButton
            // 
            this.DeviceButton.Location = new System.Drawing.Point(12, 22);
            this.DeviceButton.Name = "DeviceButton";
            this.DeviceButton.Size = new System.Drawing.Size(175, 30);
            this.DeviceButton.TabIndex = 0;
            this.DeviceButton.Text = "Device";
            this.DeviceButton.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // LastEventButton
            // 
            this.LastEventButton.Location = new System.Drawing.Point(196, 22);
            this.LastEventButton.Name = "LastEventButton";
            this.LastEventButton.Size = new System.Drawing.Size(175, 30);
            this.LastEventButton.TabIndex = 1;
            this.LastEventButton.Text = "Last QAS event";
            this.LastEventButton.Click += new System.EventHandler(this.LastEventButton_Click);
            // 
            // GpsDataButton
            // 
            this.GpsDataButton.Location = new System.Drawing.Point(12, 62);
            this.GpsDataButton.Name = "GpsDataButton";
            this.GpsDataButton.Size = new System.Drawing.Size(175, 30);
            this.GpsDataButton.TabIndex = 2;
            this.GpsDataButton.Text = "GPS data";
            this.GpsDataButton.Click += new System.EventHandler(this.GpsDataButton_Click);
            // 
            // GsmStatusButton
            // 
            this.GsmStatusButton.Location = new System.Drawing.Point(196, 62);
            this.GsmStatusButton.Name = "GsmStatusButton";
            this.GsmStatusButton.Size = new System.Drawing.Size(175, 30);
            this.GsmStatusButton.TabIndex = 3;
            this.GsmStatusButton.Text = "GSM status";
            this.GsmStatusButton.Click += new System.EventHandler(this.GsmStatusButton_Click);
            // 
            // ExecuteJobButton
            // 
            this.ExecuteJobButton.Location = new System.Drawing.Point(12, 102);
            this.ExecuteJobButton.Name = "ExecuteJobButton";
            this.ExecuteJobButton.Size = new System.Drawing.Size(175, 30);
            this.ExecuteJobButton.TabIndex = 4;
            this.ExecuteJobButton.Text = "Execute jobfile";
            this.ExecuteJobButton.Click += new System.EventHandler(this.ExecuteJobButton_Click);
            // 
            // MonitoringButton
            // 
            this.MonitoringButton.Location = new System.Drawing.Point(196, 102);
            this.MonitoringButton.Name = "MonitoringButton";
            this.MonitoringButton.Size = new System.Drawing.Size(125, 30);
            this.MonitoringButton.TabIndex = 5;
            this.MonitoringButton.Text = "EMIS4 monitoring";
            this.MonitoringButton.Click += new System.EventHandler(this.MonitoringButton_Click);
            // 
            // EnableComboBox
            // 
            this.EnableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EnableComboBox.Items.AddRange(new object[] { "0", "1", "2" });
            this.EnableComboBox.Location = new System.Drawing.Point(326, 107);
            this.EnableComboBox.Name = "EnableComboBox";
            this.EnableComboBox.Size = new System.Drawing.Size(45, 21);
            this.EnableComboBox.TabIndex = 6;
            // 
            // ReadSensorConfButton
            // 
            this.ReadSensorConfButton.Location = new System.Drawing.Point(12, 142);
            this.ReadSensorConfButton.Name = "ReadSensorConfButton";
            this.ReadSensorConfButton.Size = new System.Drawing.Size(359, 30);
            this.ReadSensorConfButton.TabIndex = 7;
            this.ReadSensorConfButton.Text = "Read sensor configuration to file";
            this.ReadSensorConfButton.Click += new System.EventHandler(this.ReadSensorConfButton_Click);
            // 
            // WriteSensorConfButton
            // 
            this.WriteSensorConfButton.Location = new System.Drawing.Point(12, 182);
            this.WriteSensorConfButton.Name = "WriteSensorConfButton";
            this.WriteSensorConfButton.Size = new System.Drawing.Size(359, 30);
            this.WriteSensorConfButton.TabIndex = 8;
            this.WriteSensorConfButton.Text = "Write sensor configuration from file";
            this.WriteSensorConfButton.Click += new System.EventHandler(this.WriteSensorConfButton_Click);
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.StatusLabel });
            this.StatusStrip.Name = "StatusStrip";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Text = "Not connected";
            // 
            // SensorTimeoutTimer
            // 
            this.SensorTimeoutTimer.Interval = 10000;
            this.SensorTimeoutTimer.Tick += new System.EventHandler(this.SensorTimeoutTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 380);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.PortComboBox);
            this.Controls.Add(this.BaudRateLabel);
            this.Controls.Add(this.BaudRateComboBox);
            this.Controls.Add(this.ConnectButton);
            this.Controls.Add(this.DisconnectButton);
            this.Controls.Add(this.JobGroupBox);
            this.Controls.Add(this.StatusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "EMIS4-Configurator";
            this.JobGroupBox.ResumeLayout(false);
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label PortLabel;
        private System.Windows.Forms.ComboBox PortComboBox;
        private System.Windows.Forms.Label BaudRateLabel;
        private System.Windows.Forms.ComboBox BaudRateComboBox;
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.Button DisconnectButton;
        private System.Windows.Forms.GroupBox JobGroupBox;
        private System.Windows.Forms.Button DeviceButton;
        private System.Windows.Forms.Button LastEventButton;
        private System.Windows.Forms.Button GpsDataButton;
        private System.Windows.Forms.Button GsmStatusButton;
        private System.Windows.Forms.Button ExecuteJobButton;
        private System.Windows.Forms.Button MonitoringButton;
        public System.Windows.Forms.ComboBox EnableComboBox;
        private System.Windows.Forms.Button ReadSensorConfButton;
        private System.Windows.Forms.Button WriteSensorConfButton;
        private System.Windows.Forms.StatusStrip StatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.Timer SensorTimeoutTimer;
    }
}

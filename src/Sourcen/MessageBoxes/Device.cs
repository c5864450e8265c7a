/*
 * Dialog for editing a device name, serial and vehicle name. The constructor pre-fills three text
 * boxes. OK copies the edited texts into the public fields and sets DialogResult.OK, so the caller
 * reads the fields after ShowDialog returns. Cancel, the Escape key and the form's CancelButton
 * all return Cancel and leave the fields unset.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Drawing;

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    public class Device : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Device));

        /// <summary>
        /// These are assigned only in OK_Click. After Cancel they stay null, so read them only when
        /// the dialog returned OK.
        /// </summary>
        public string _strDeviceName;
        public string _strSerial;
        public string _strVehicleName;

        private System.ComponentModel.IContainer components;
        private Label DeviceNameLabel;
        private TextBox DeviceName;
        private Button OK;
        private Button Cancel;
        private Label SerialLabel;
        private TextBox Serial;
        private Label VehicleLabel;
        private TextBox Vehiclename;

        public Device(string strDeviceName, string strSerial, string strVehicleName)
        {
            InitializeComponent();
            // The values live in the text boxes while the user edits them. DeviceName's MaxLength
            // of 15 limits typing only, not text set here.
            this.DeviceName.Text = strDeviceName;
            this.Serial.Text = strSerial;
            this.Vehiclename.Text = strVehicleName;
            log.Debug("Change Devicename called - DeviceName= " + strDeviceName);
        }

        private void DeviceForm_Shown(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            log.Debug("DeviceMessageBox - OK-Button clicked. Message = " + this.DeviceName.Text);

            this._strDeviceName = this.DeviceName.Text;
            this._strSerial = this.Serial.Text;
            this._strVehicleName = this.Vehiclename.Text;
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            log.Debug("DeviceMessageBox - Cancel-Button clicked.");
            // The Cancel button's DialogResult is Cancel, so ShowDialog returns Cancel and the
            // result fields are not touched.
            Close();
        }

        #region Windows Form Designer generated code

        /// Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.DeviceName = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SerialLabel = new System.Windows.Forms.Label();
            this.Serial = new System.Windows.Forms.TextBox();
            this.VehicleLabel = new System.Windows.Forms.Label();
            this.Vehiclename = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // DeviceNameLabel
            // 
            this.DeviceNameLabel.AutoSize = true;
            this.DeviceNameLabel.Location = new System.Drawing.Point(36, 19);
            this.DeviceNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            this.DeviceNameLabel.Size = new System.Drawing.Size(88, 16);
            this.DeviceNameLabel.TabIndex = 0;
            this.DeviceNameLabel.Text = "Devicename:";
            // 
            // DeviceName
            // 
            this.DeviceName.Location = new System.Drawing.Point(142, 16);
            this.DeviceName.MaxLength = 15;
            this.DeviceName.Name = "DeviceName";
            this.DeviceName.Size = new System.Drawing.Size(100, 22);
            this.DeviceName.TabIndex = 1;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(167, 125);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 2;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(39, 125);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // SerialLabel
            // 
            this.SerialLabel.AutoSize = true;
            this.SerialLabel.Location = new System.Drawing.Point(36, 56);
            this.SerialLabel.Name = "SerialLabel";
            this.SerialLabel.Size = new System.Drawing.Size(46, 16);
            this.SerialLabel.TabIndex = 4;
            this.SerialLabel.Text = "Serial:";
            // 
            // Serial
            // 
            this.Serial.Location = new System.Drawing.Point(142, 50);
            this.Serial.Name = "Serial";
            this.Serial.Size = new System.Drawing.Size(100, 22);
            this.Serial.TabIndex = 5;
            // 
            // VehicleLabel
            // 
            this.VehicleLabel.AutoSize = true;
            this.VehicleLabel.Location = new System.Drawing.Point(36, 90);
            this.VehicleLabel.Name = "VehicleLabel";
            this.VehicleLabel.Size = new System.Drawing.Size(90, 16);
            this.VehicleLabel.TabIndex = 6;
            this.VehicleLabel.Text = "Vehiclename:";
            // 
            // Vehiclename
            // 
            this.Vehiclename.Location = new System.Drawing.Point(142, 84);
            this.Vehiclename.Name = "Vehiclename";
            this.Vehiclename.Size = new System.Drawing.Size(100, 22);
            this.Vehiclename.TabIndex = 7;
            // 
            // Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(268, 151);
            this.ControlBox = false;
            this.Controls.Add(this.Vehiclename);
            this.Controls.Add(this.VehicleLabel);
            this.Controls.Add(this.Serial);
            this.Controls.Add(this.SerialLabel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.DeviceName);
            this.Controls.Add(this.DeviceNameLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Device";
            this.Text = "Enter Devicename / Serial / Vehiclename";
            this.Shown += new System.EventHandler(this.DeviceForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

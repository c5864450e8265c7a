using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
	partial class Sensor_Data : Form
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.compartmentTextBox = new System.Windows.Forms.TextBox();
			this.indexTextBox       = new System.Windows.Forms.TextBox();
			this.sensorComboBox     = new System.Windows.Forms.ComboBox();
			this.typeComboBox       = new System.Windows.Forms.ComboBox();
			this.sensorLabel        = new System.Windows.Forms.Label();
			this.typeLabel          = new System.Windows.Forms.Label();
			this.indexLabel         = new System.Windows.Forms.Label();
			this.compartmentLabel   = new System.Windows.Forms.Label();
			this.OK                 = new System.Windows.Forms.Button();
			this.Cancel             = new System.Windows.Forms.Button();
			
			this.SuspendLayout();

			
			// 
			// compartmentTextBox
			//
			this.compartmentTextBox.Location = new System.Drawing.Point(342, 26);
			this.compartmentTextBox.Name = "compartmentTextBox";
			this.compartmentTextBox.Size = new System.Drawing.Size(100, 20);
			this.compartmentTextBox.TabIndex = 0;
			//
			// indexTextBox
			// 
			this.indexTextBox.Location = new System.Drawing.Point(342, 85);
			this.indexTextBox.Name = "indexTextBox";
			this.indexTextBox.Size = new System.Drawing.Size(100, 20);
			this.indexTextBox.TabIndex = 2;
			// 
			// sensorComboBox
			// 
			this.sensorComboBox.FormattingEnabled = true;
			this.sensorComboBox.Items.AddRange(new object[] {
			            			         "0 : Not used ",
			            			         "1 : Bottom valve ",
			            			         "2 : API",
			            			         "3 : Man lid",
			                                 "4 : Line valve  ",
			            			         "5 : Cabinet door",
			                				 "6 : Break"});
			this.sensorComboBox.Location = new System.Drawing.Point(80, 25);
			this.sensorComboBox.Name = "sensorComboBox";
			this.sensorComboBox.Size = new System.Drawing.Size(143, 21);
			this.sensorComboBox.TabIndex = 3;
			// 
			// typeComboBox
			// 
			this.typeComboBox.FormattingEnabled = true;
			this.typeComboBox.Items.AddRange(new object[] {
			            			         "0: Digital open",
			            			         "1: Digital close",
			            			         "2: Namur open",
			            			     	 "3: Namur close"});
			this.typeComboBox.Location = new System.Drawing.Point(80, 85);
			this.typeComboBox.Name = "typeComboBox";
			this.typeComboBox.Size = new System.Drawing.Size(143, 21);
			this.typeComboBox.TabIndex = 4;
			// 
			// sensorLabel
			// 
			this.sensorLabel.AutoSize = true;
			this.sensorLabel.Location = new System.Drawing.Point(31, 29);
			this.sensorLabel.Name = "sensorLabel";
			this.sensorLabel.Size = new System.Drawing.Size(43, 13);
			this.sensorLabel.TabIndex = 5;
			this.sensorLabel.Text = "Sensor:";
			// 
			// typeLabel
			// 
			this.typeLabel.AutoSize = true;
			this.typeLabel.Location = new System.Drawing.Point(40, 88);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.Size = new System.Drawing.Size(34, 13);
			this.typeLabel.TabIndex = 6;
			this.typeLabel.Text = "Type:";
			// 
			// indexLabel
			// 
			this.indexLabel.AutoSize = true;
			this.indexLabel.Location = new System.Drawing.Point(300, 88);
			this.indexLabel.Name = "indexLabel";
			this.indexLabel.Size = new System.Drawing.Size(36, 13);
			this.indexLabel.TabIndex = 8;
			this.indexLabel.Text = "Index:";
			// 
			// compartmentLabel
			// 
			this.compartmentLabel.AutoSize = true;
			this.compartmentLabel.Location = new System.Drawing.Point(264, 29);
			this.compartmentLabel.Name = "compartmentLabel";
			this.compartmentLabel.Size = new System.Drawing.Size(72, 13);
			this.compartmentLabel.TabIndex = 7;
			this.compartmentLabel.Text = "Compartment:";
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(342, 136);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(132, 38);
			this.OK.TabIndex = 25;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(80, 136);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(132, 38);
			this.Cancel.TabIndex = 24;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);

			//
			// Sensor_Data
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(586, 195);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.indexLabel);
			this.Controls.Add(this.compartmentLabel);
			this.Controls.Add(this.typeLabel);
			this.Controls.Add(this.sensorLabel);
			this.Controls.Add(this.typeComboBox);
			this.Controls.Add(this.sensorComboBox);
			this.Controls.Add(this.indexTextBox);
			this.Controls.Add(this.compartmentTextBox);
			this.Name = "Sensor_Data";
			this.Text = "Sensor Interface Parameter";
			this.Load += new System.EventHandler(this.Sensor_Data_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	    private System.Windows.Forms.TextBox     compartmentTextBox;
	    private System.Windows.Forms.TextBox    indexTextBox;
	    private System.Windows.Forms.ComboBox  sensorComboBox;
	    private System.Windows.Forms.ComboBox  typeComboBox;
	    private System.Windows.Forms.Label       sensorLabel;
	    private System.Windows.Forms.Label         typeLabel;
	    private System.Windows.Forms.Label        indexLabel;
	    private System.Windows.Forms.Label  compartmentLabel;
	    private System.Windows.Forms.Button            OK;
	    private System.Windows.Forms.Button        Cancel;
	}
}

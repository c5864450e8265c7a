namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    partial class LastEvent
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
            this.LastEventLabel = new System.Windows.Forms.Label();
            this.LastEventValue = new System.Windows.Forms.Label();
            this.NewLastEventLabel = new System.Windows.Forms.Label();
            this.NewLastEventValue = new System.Windows.Forms.TextBox();
            this.SetLastEventButton = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LastEventLabel
            // 
            this.LastEventLabel.AutoSize = true;
            this.LastEventLabel.Location = new System.Drawing.Point(17, 34);
            this.LastEventLabel.Name = "LastEventLabel";
            this.LastEventLabel.Size = new System.Drawing.Size(108, 16);
            this.LastEventLabel.TabIndex = 0;
            this.LastEventLabel.Text = "Last QAS-Event :";
            // 
            // LastEventValue
            // 
            this.LastEventValue.Location = new System.Drawing.Point(132, 34);
            this.LastEventValue.Name = "LastEventValue";
            this.LastEventValue.Size = new System.Drawing.Size(60, 16);
            this.LastEventValue.TabIndex = 1;
            this.LastEventValue.Text = "12345";
            // 
            // NewLastEventLabel
            // 
            this.NewLastEventLabel.AutoSize = true;
            this.NewLastEventLabel.Location = new System.Drawing.Point(17, 72);
            this.NewLastEventLabel.Name = "NewLastEventLabel";
            this.NewLastEventLabel.Size = new System.Drawing.Size(79, 16);
            this.NewLastEventLabel.TabIndex = 2;
            this.NewLastEventLabel.Text = "New Value :";
            // 
            // NewLastEventValue
            // 
            this.NewLastEventValue.Location = new System.Drawing.Point(118, 66);
            this.NewLastEventValue.MaxLength = 7;
            this.NewLastEventValue.Name = "NewLastEventValue";
            this.NewLastEventValue.Size = new System.Drawing.Size(60, 22);
            this.NewLastEventValue.TabIndex = 3;
            // 
            // SetLastEventButton
            // 
            this.SetLastEventButton.Location = new System.Drawing.Point(20, 114);
            this.SetLastEventButton.Name = "SetLastEventButton";
            this.SetLastEventButton.Size = new System.Drawing.Size(105, 23);
            this.SetLastEventButton.TabIndex = 4;
            this.SetLastEventButton.Text = "Set New Value";
            this.SetLastEventButton.UseVisualStyleBackColor = true;
            this.SetLastEventButton.Click += new System.EventHandler(this.SetLastEventButton_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(146, 114);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // LastEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(249, 156);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.SetLastEventButton);
            this.Controls.Add(this.NewLastEventValue);
            this.Controls.Add(this.NewLastEventLabel);
            this.Controls.Add(this.LastEventValue);
            this.Controls.Add(this.LastEventLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LastEvent";
            this.ShowIcon = false;
            this.Text = "Last QAS-Event";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LastEventLabel;
        private System.Windows.Forms.Label LastEventValue;
        private System.Windows.Forms.Label NewLastEventLabel;
        private System.Windows.Forms.TextBox NewLastEventValue;
        private System.Windows.Forms.Button SetLastEventButton;
        private System.Windows.Forms.Button Cancel;
    }
}

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    partial class GPS_Data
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPS_Data));
            this.GpsGroupBox = new System.Windows.Forms.GroupBox();
            this.LonRef = new System.Windows.Forms.Label();
            this.LatRef = new System.Windows.Forms.Label();
            this.DegLabel = new System.Windows.Forms.Label();
            this.Course = new System.Windows.Forms.Label();
            this.CourseLabel = new System.Windows.Forms.Label();
            this.KmhLabel = new System.Windows.Forms.Label();
            this.Speed = new System.Windows.Forms.Label();
            this.SpeedLabel = new System.Windows.Forms.Label();
            this.Altitude = new System.Windows.Forms.Label();
            this.AltitudeLabel = new System.Windows.Forms.Label();
            this.Longitude = new System.Windows.Forms.Label();
            this.Latitude = new System.Windows.Forms.Label();
            this.UtcDate = new System.Windows.Forms.Label();
            this.UtcTime = new System.Windows.Forms.Label();
            this.LongitudeLabel = new System.Windows.Forms.Label();
            this.LatitudeLabel = new System.Windows.Forms.Label();
            this.UtcDateLabel = new System.Windows.Forms.Label();
            this.UtcTimeLabel = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.GpsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // GpsGroupBox
            // 
            this.GpsGroupBox.Controls.Add(this.LonRef);
            this.GpsGroupBox.Controls.Add(this.LatRef);
            this.GpsGroupBox.Controls.Add(this.DegLabel);
            this.GpsGroupBox.Controls.Add(this.Course);
            this.GpsGroupBox.Controls.Add(this.CourseLabel);
            this.GpsGroupBox.Controls.Add(this.KmhLabel);
            this.GpsGroupBox.Controls.Add(this.Speed);
            this.GpsGroupBox.Controls.Add(this.SpeedLabel);
            this.GpsGroupBox.Controls.Add(this.Altitude);
            this.GpsGroupBox.Controls.Add(this.AltitudeLabel);
            this.GpsGroupBox.Controls.Add(this.Longitude);
            this.GpsGroupBox.Controls.Add(this.Latitude);
            this.GpsGroupBox.Controls.Add(this.UtcDate);
            this.GpsGroupBox.Controls.Add(this.UtcTime);
            this.GpsGroupBox.Controls.Add(this.LongitudeLabel);
            this.GpsGroupBox.Controls.Add(this.LatitudeLabel);
            this.GpsGroupBox.Controls.Add(this.UtcDateLabel);
            this.GpsGroupBox.Controls.Add(this.UtcTimeLabel);
            this.GpsGroupBox.Location = new System.Drawing.Point(37, 30);
            this.GpsGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.GpsGroupBox.Name = "GpsGroupBox";
            this.GpsGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.GpsGroupBox.Size = new System.Drawing.Size(485, 238);
            this.GpsGroupBox.TabIndex = 0;
            this.GpsGroupBox.TabStop = false;
            this.GpsGroupBox.Text = "Status";
            // 
            // LonRef
            // 
            this.LonRef.AutoSize = true;
            this.LonRef.Location = new System.Drawing.Point(461, 93);
            this.LonRef.Name = "LonRef";
            this.LonRef.Size = new System.Drawing.Size(17, 16);
            this.LonRef.TabIndex = 17;
            this.LonRef.Text = "E";
            // 
            // LatRef
            // 
            this.LatRef.AutoSize = true;
            this.LatRef.Location = new System.Drawing.Point(196, 93);
            this.LatRef.Name = "LatRef";
            this.LatRef.Size = new System.Drawing.Size(18, 16);
            this.LatRef.TabIndex = 16;
            this.LatRef.Text = "N";
            // 
            // DegLabel
            // 
            this.DegLabel.AutoSize = true;
            this.DegLabel.Location = new System.Drawing.Point(431, 194);
            this.DegLabel.Name = "DegLabel";
            this.DegLabel.Size = new System.Drawing.Size(32, 16);
            this.DegLabel.TabIndex = 15;
            this.DegLabel.Text = "deg";
            // 
            // Course
            // 
            this.Course.AutoSize = true;
            this.Course.Location = new System.Drawing.Point(386, 194);
            this.Course.Name = "Course";
            this.Course.Size = new System.Drawing.Size(39, 16);
            this.Course.TabIndex = 14;
            this.Course.Text = "259.3";
            // 
            // CourseLabel
            // 
            this.CourseLabel.AutoSize = true;
            this.CourseLabel.Location = new System.Drawing.Point(283, 194);
            this.CourseLabel.Name = "CourseLabel";
            this.CourseLabel.Size = new System.Drawing.Size(54, 16);
            this.CourseLabel.TabIndex = 13;
            this.CourseLabel.Text = "Course:";
            // 
            // KmhLabel
            // 
            this.KmhLabel.AutoSize = true;
            this.KmhLabel.Location = new System.Drawing.Point(185, 194);
            this.KmhLabel.Name = "KmhLabel";
            this.KmhLabel.Size = new System.Drawing.Size(37, 16);
            this.KmhLabel.TabIndex = 12;
            this.KmhLabel.Text = "km/h";
            // 
            // Speed
            // 
            this.Speed.AutoSize = true;
            this.Speed.Location = new System.Drawing.Point(123, 194);
            this.Speed.Name = "Speed";
            this.Speed.Size = new System.Drawing.Size(53, 16);
            this.Speed.TabIndex = 11;
            this.Speed.Text = "100.000";
            // 
            // SpeedLabel
            // 
            this.SpeedLabel.AutoSize = true;
            this.SpeedLabel.Location = new System.Drawing.Point(35, 192);
            this.SpeedLabel.Name = "SpeedLabel";
            this.SpeedLabel.Size = new System.Drawing.Size(52, 16);
            this.SpeedLabel.TabIndex = 10;
            this.SpeedLabel.Text = "Speed:";
            // 
            // Altitude
            // 
            this.Altitude.AutoSize = true;
            this.Altitude.Location = new System.Drawing.Point(123, 143);
            this.Altitude.Name = "Altitude";
            this.Altitude.Size = new System.Drawing.Size(29, 16);
            this.Altitude.TabIndex = 9;
            this.Altitude.Text = "123";
            // 
            // AltitudeLabel
            // 
            this.AltitudeLabel.AutoSize = true;
            this.AltitudeLabel.Location = new System.Drawing.Point(35, 143);
            this.AltitudeLabel.Name = "AltitudeLabel";
            this.AltitudeLabel.Size = new System.Drawing.Size(55, 16);
            this.AltitudeLabel.TabIndex = 8;
            this.AltitudeLabel.Text = "Altitude:";
            // 
            // Longitude
            // 
            this.Longitude.AutoSize = true;
            this.Longitude.Location = new System.Drawing.Point(386, 93);
            this.Longitude.Name = "Longitude";
            this.Longitude.Size = new System.Drawing.Size(74, 16);
            this.Longitude.TabIndex = 7;
            this.Longitude.Text = "00953.4777";
            // 
            // Latitude
            // 
            this.Latitude.AutoSize = true;
            this.Latitude.Location = new System.Drawing.Point(123, 93);
            this.Latitude.Name = "Latitude";
            this.Latitude.Size = new System.Drawing.Size(67, 16);
            this.Latitude.TabIndex = 6;
            this.Latitude.Text = "5338.5777";
            // 
            // UtcDate
            // 
            this.UtcDate.AutoSize = true;
            this.UtcDate.Location = new System.Drawing.Point(386, 42);
            this.UtcDate.Name = "UtcDate";
            this.UtcDate.Size = new System.Drawing.Size(72, 16);
            this.UtcDate.TabIndex = 5;
            this.UtcDate.Text = "2014-08-30";
            // 
            // UtcTime
            // 
            this.UtcTime.AutoSize = true;
            this.UtcTime.Location = new System.Drawing.Point(123, 42);
            this.UtcTime.Name = "UtcTime";
            this.UtcTime.Size = new System.Drawing.Size(56, 16);
            this.UtcTime.TabIndex = 4;
            this.UtcTime.Text = "12:45:32";
            // 
            // LongitudeLabel
            // 
            this.LongitudeLabel.AutoSize = true;
            this.LongitudeLabel.Location = new System.Drawing.Point(283, 93);
            this.LongitudeLabel.Name = "LongitudeLabel";
            this.LongitudeLabel.Size = new System.Drawing.Size(70, 16);
            this.LongitudeLabel.TabIndex = 3;
            this.LongitudeLabel.Text = "Longitude:";
            // 
            // LatitudeLabel
            // 
            this.LatitudeLabel.AutoSize = true;
            this.LatitudeLabel.Location = new System.Drawing.Point(32, 93);
            this.LatitudeLabel.Name = "LatitudeLabel";
            this.LatitudeLabel.Size = new System.Drawing.Size(58, 16);
            this.LatitudeLabel.TabIndex = 2;
            this.LatitudeLabel.Text = "Latitude:";
            // 
            // UtcDateLabel
            // 
            this.UtcDateLabel.AutoSize = true;
            this.UtcDateLabel.Location = new System.Drawing.Point(283, 42);
            this.UtcDateLabel.Name = "UtcDateLabel";
            this.UtcDateLabel.Size = new System.Drawing.Size(72, 16);
            this.UtcDateLabel.TabIndex = 1;
            this.UtcDateLabel.Text = "UTC-Date:";
            // 
            // UtcTimeLabel
            // 
            this.UtcTimeLabel.AutoSize = true;
            this.UtcTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UtcTimeLabel.Location = new System.Drawing.Point(32, 42);
            this.UtcTimeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.UtcTimeLabel.Name = "UtcTimeLabel";
            this.UtcTimeLabel.Size = new System.Drawing.Size(74, 16);
            this.UtcTimeLabel.TabIndex = 0;
            this.UtcTimeLabel.Text = "UTC-Time:";
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(402, 289);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(120, 35);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(37, 289);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(119, 35);
            this.RefreshButton.TabIndex = 2;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // GPS_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(558, 341);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.GpsGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GPS_Data";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "GPS-Data";
            this.GpsGroupBox.ResumeLayout(false);
            this.GpsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GpsGroupBox;
        private System.Windows.Forms.Label LongitudeLabel;
        private System.Windows.Forms.Label LatitudeLabel;
        private System.Windows.Forms.Label UtcDateLabel;
        private System.Windows.Forms.Label UtcTimeLabel;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.Label DegLabel;
        private System.Windows.Forms.Label CourseLabel;
        private System.Windows.Forms.Label KmhLabel;
        private System.Windows.Forms.Label SpeedLabel;
        private System.Windows.Forms.Label AltitudeLabel;
        public System.Windows.Forms.Label Latitude;
        public System.Windows.Forms.Label UtcDate;
        public System.Windows.Forms.Label UtcTime;
        public System.Windows.Forms.Label LatRef;
        public System.Windows.Forms.Label Longitude;
        public System.Windows.Forms.Label LonRef;
        public System.Windows.Forms.Label Course;
        public System.Windows.Forms.Label Speed;
        public System.Windows.Forms.Label Altitude;
    }
}

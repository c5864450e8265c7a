namespace EMIS4_Configurator.Sourcen.MessageBoxes {
    partial class EMIS4_Monitoring {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose ( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Interval_Label = new System.Windows.Forms.Label();
            this.Interval_TextBox = new System.Windows.Forms.TextBox();
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.MonitoringSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.eventLimitTextBox = new System.Windows.Forms.TextBox();
            this.eventLimitLabel = new System.Windows.Forms.Label();
            this.uploadIntTextBox = new System.Windows.Forms.TextBox();
            this.uploadIntLabel = new System.Windows.Forms.Label();
            this.MonitoringWetSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.WetFrameDelayTextBox = new System.Windows.Forms.TextBox();
            this.WetFrameDelayLabel = new System.Windows.Forms.Label();
            this.WetSwWatchdogTextBox = new System.Windows.Forms.TextBox();
            this.WetSwWatchdogLabel = new System.Windows.Forms.Label();
            this.MonitoringSpdSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.SpdFrameDelayTextBox = new System.Windows.Forms.TextBox();
            this.FrameDelayLabel = new System.Windows.Forms.Label();
            this.SpdSwWatchdogTextBox = new System.Windows.Forms.TextBox();
            this.SpdScIntervalTextBox = new System.Windows.Forms.TextBox();
            this.SpdSwWatchdogLabel = new System.Windows.Forms.Label();
            this.SpdScIntervalabel = new System.Windows.Forms.Label();
            this.dataGridViewSpdInterface1 = new System.Windows.Forms.DataGridView();
            this.SensorColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewSpdInterface2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewWetInterface1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewWetInterface2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewWetinInterface1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewWetinInterface2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelHeaderWetlegIN = new System.Windows.Forms.Label();
            this.labelHeaderWetleg = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelTransferActive = new System.Windows.Forms.Label();
            this.MonitoringSetupGroupBox.SuspendLayout();
            this.MonitoringWetSetupGroupBox.SuspendLayout();
            this.MonitoringSpdSetupGroupBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewSpdInterface1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewSpdInterface2 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewWetInterface1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewWetInterface2 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewWetinInterface1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewWetinInterface2 ) ).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Interval_Label
            // 
            this.Interval_Label.AutoSize = true;
            this.Interval_Label.Location = new System.Drawing.Point( 56, 27 );
            this.Interval_Label.Name = "Interval_Label";
            this.Interval_Label.Size = new System.Drawing.Size( 54, 16 );
            this.Interval_Label.TabIndex = 11;
            this.Interval_Label.Text = "Interval:";
            // 
            // Interval_TextBox
            // 
            this.Interval_TextBox.Location = new System.Drawing.Point( 122, 24 );
            this.Interval_TextBox.MaxLength = 10;
            this.Interval_TextBox.Name = "Interval_TextBox";
            this.Interval_TextBox.Size = new System.Drawing.Size( 100, 22 );
            this.Interval_TextBox.TabIndex = 2;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point( 1155, 64 );
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size( 132, 38 );
            this.Cancel.TabIndex = 10;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler( this.Cancel_Click );
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point( 1155, 20 );
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size( 132, 38 );
            this.OK.TabIndex = 11;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler( this.OkButton_Click );
            // 
            // MonitoringSetupGroupBox
            // 
            this.MonitoringSetupGroupBox.Controls.Add( this.eventLimitTextBox );
            this.MonitoringSetupGroupBox.Controls.Add( this.eventLimitLabel );
            this.MonitoringSetupGroupBox.Controls.Add( this.uploadIntTextBox );
            this.MonitoringSetupGroupBox.Controls.Add( this.uploadIntLabel );
            this.MonitoringSetupGroupBox.Controls.Add( this.Interval_TextBox );
            this.MonitoringSetupGroupBox.Controls.Add( this.Interval_Label );
            this.MonitoringSetupGroupBox.Location = new System.Drawing.Point( 16, 12 );
            this.MonitoringSetupGroupBox.Name = "MonitoringSetupGroupBox";
            this.MonitoringSetupGroupBox.Size = new System.Drawing.Size( 664, 106 );
            this.MonitoringSetupGroupBox.TabIndex = 24;
            this.MonitoringSetupGroupBox.TabStop = false;
            this.MonitoringSetupGroupBox.Text = "FAS,MONITORING,SETUP";
            // 
            // eventLimitTextBox
            // 
            this.eventLimitTextBox.Location = new System.Drawing.Point( 538, 60 );
            this.eventLimitTextBox.MaxLength = 10;
            this.eventLimitTextBox.Name = "eventLimitTextBox";
            this.eventLimitTextBox.Size = new System.Drawing.Size( 100, 22 );
            this.eventLimitTextBox.TabIndex = 4;
            // 
            // eventLimitLabel
            // 
            this.eventLimitLabel.AutoSize = true;
            this.eventLimitLabel.Location = new System.Drawing.Point( 457, 63 );
            this.eventLimitLabel.Name = "eventLimitLabel";
            this.eventLimitLabel.Size = new System.Drawing.Size( 75, 16 );
            this.eventLimitLabel.TabIndex = 15;
            this.eventLimitLabel.Text = "Event Limit:";
            // 
            // uploadIntTextBox
            // 
            this.uploadIntTextBox.Location = new System.Drawing.Point( 122, 60 );
            this.uploadIntTextBox.MaxLength = 10;
            this.uploadIntTextBox.Name = "uploadIntTextBox";
            this.uploadIntTextBox.Size = new System.Drawing.Size( 100, 22 );
            this.uploadIntTextBox.TabIndex = 3;
            // 
            // uploadIntLabel
            // 
            this.uploadIntLabel.AutoSize = true;
            this.uploadIntLabel.Location = new System.Drawing.Point( 14, 63 );
            this.uploadIntLabel.Name = "uploadIntLabel";
            this.uploadIntLabel.Size = new System.Drawing.Size( 102, 16 );
            this.uploadIntLabel.TabIndex = 13;
            this.uploadIntLabel.Text = "Upload Interval:";
            // 
            // MonitoringWetSetupGroupBox
            // 
            this.MonitoringWetSetupGroupBox.Controls.Add( this.WetFrameDelayTextBox );
            this.MonitoringWetSetupGroupBox.Controls.Add( this.WetFrameDelayLabel );
            this.MonitoringWetSetupGroupBox.Controls.Add( this.WetSwWatchdogTextBox );
            this.MonitoringWetSetupGroupBox.Controls.Add( this.WetSwWatchdogLabel );
            this.MonitoringWetSetupGroupBox.Location = new System.Drawing.Point( 6, 21 );
            this.MonitoringWetSetupGroupBox.Name = "MonitoringWetSetupGroupBox";
            this.MonitoringWetSetupGroupBox.Size = new System.Drawing.Size( 731, 71 );
            this.MonitoringWetSetupGroupBox.TabIndex = 27;
            this.MonitoringWetSetupGroupBox.TabStop = false;
            this.MonitoringWetSetupGroupBox.Text = "FAS,MONITORING,WETINTERFX,SETUP";
            // 
            // WetFrameDelayTextBox
            // 
            this.WetFrameDelayTextBox.Location = new System.Drawing.Point( 538, 21 );
            this.WetFrameDelayTextBox.MaxLength = 10;
            this.WetFrameDelayTextBox.Name = "WetFrameDelayTextBox";
            this.WetFrameDelayTextBox.Size = new System.Drawing.Size( 100, 22 );
            this.WetFrameDelayTextBox.TabIndex = 9;
            // 
            // WetFrameDelayLabel
            // 
            this.WetFrameDelayLabel.AutoSize = true;
            this.WetFrameDelayLabel.Location = new System.Drawing.Point( 446, 24 );
            this.WetFrameDelayLabel.Name = "WetFrameDelayLabel";
            this.WetFrameDelayLabel.Size = new System.Drawing.Size( 87, 16 );
            this.WetFrameDelayLabel.TabIndex = 14;
            this.WetFrameDelayLabel.Text = "Frame delay:";
            // 
            // WetSwWatchdogTextBox
            // 
            this.WetSwWatchdogTextBox.Location = new System.Drawing.Point( 122, 21 );
            this.WetSwWatchdogTextBox.MaxLength = 10;
            this.WetSwWatchdogTextBox.Name = "WetSwWatchdogTextBox";
            this.WetSwWatchdogTextBox.Size = new System.Drawing.Size( 81, 22 );
            this.WetSwWatchdogTextBox.TabIndex = 8;
            // 
            // WetSwWatchdogLabel
            // 
            this.WetSwWatchdogLabel.AutoSize = true;
            this.WetSwWatchdogLabel.Location = new System.Drawing.Point( 16, 24 );
            this.WetSwWatchdogLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.WetSwWatchdogLabel.Name = "WetSwWatchdogLabel";
            this.WetSwWatchdogLabel.Size = new System.Drawing.Size( 99, 16 );
            this.WetSwWatchdogLabel.TabIndex = 0;
            this.WetSwWatchdogLabel.Text = "SW-Watchdog:";
            // 
            // MonitoringSpdSetupGroupBox
            // 
            this.MonitoringSpdSetupGroupBox.Controls.Add( this.SpdFrameDelayTextBox );
            this.MonitoringSpdSetupGroupBox.Controls.Add( this.FrameDelayLabel );
            this.MonitoringSpdSetupGroupBox.Controls.Add( this.SpdSwWatchdogTextBox );
            this.MonitoringSpdSetupGroupBox.Controls.Add( this.SpdScIntervalTextBox );
            this.MonitoringSpdSetupGroupBox.Controls.Add( this.SpdSwWatchdogLabel );
            this.MonitoringSpdSetupGroupBox.Controls.Add( this.SpdScIntervalabel );
            this.MonitoringSpdSetupGroupBox.Location = new System.Drawing.Point( 6, 21 );
            this.MonitoringSpdSetupGroupBox.Name = "MonitoringSpdSetupGroupBox";
            this.MonitoringSpdSetupGroupBox.Size = new System.Drawing.Size( 731, 71 );
            this.MonitoringSpdSetupGroupBox.TabIndex = 28;
            this.MonitoringSpdSetupGroupBox.TabStop = false;
            this.MonitoringSpdSetupGroupBox.Text = "FAS,MONITORING,SPDINTERFX,SETUP";
            // 
            // SpdFrameDelayTextBox
            // 
            this.SpdFrameDelayTextBox.Location = new System.Drawing.Point( 538, 21 );
            this.SpdFrameDelayTextBox.MaxLength = 10;
            this.SpdFrameDelayTextBox.Name = "SpdFrameDelayTextBox";
            this.SpdFrameDelayTextBox.Size = new System.Drawing.Size( 100, 22 );
            this.SpdFrameDelayTextBox.TabIndex = 7;
            // 
            // FrameDelayLabel
            // 
            this.FrameDelayLabel.AutoSize = true;
            this.FrameDelayLabel.Location = new System.Drawing.Point( 446, 24 );
            this.FrameDelayLabel.Name = "FrameDelayLabel";
            this.FrameDelayLabel.Size = new System.Drawing.Size( 87, 16 );
            this.FrameDelayLabel.TabIndex = 14;
            this.FrameDelayLabel.Text = "Frame delay:";
            // 
            // SpdSwWatchdogTextBox
            // 
            this.SpdSwWatchdogTextBox.Location = new System.Drawing.Point( 122, 21 );
            this.SpdSwWatchdogTextBox.MaxLength = 10;
            this.SpdSwWatchdogTextBox.Name = "SpdSwWatchdogTextBox";
            this.SpdSwWatchdogTextBox.Size = new System.Drawing.Size( 81, 22 );
            this.SpdSwWatchdogTextBox.TabIndex = 5;
            // 
            // SpdScIntervalTextBox
            // 
            this.SpdScIntervalTextBox.Location = new System.Drawing.Point( 321, 21 );
            this.SpdScIntervalTextBox.MaxLength = 10;
            this.SpdScIntervalTextBox.Name = "SpdScIntervalTextBox";
            this.SpdScIntervalTextBox.Size = new System.Drawing.Size( 100, 22 );
            this.SpdScIntervalTextBox.TabIndex = 6;
            // 
            // SpdSwWatchdogLabel
            // 
            this.SpdSwWatchdogLabel.AutoSize = true;
            this.SpdSwWatchdogLabel.Location = new System.Drawing.Point( 16, 24 );
            this.SpdSwWatchdogLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.SpdSwWatchdogLabel.Name = "SpdSwWatchdogLabel";
            this.SpdSwWatchdogLabel.Size = new System.Drawing.Size( 99, 16 );
            this.SpdSwWatchdogLabel.TabIndex = 0;
            this.SpdSwWatchdogLabel.Text = "SW-Watchdog:";
            // 
            // SpdScIntervalabel
            // 
            this.SpdScIntervalabel.AutoSize = true;
            this.SpdScIntervalabel.Location = new System.Drawing.Point( 227, 24 );
            this.SpdScIntervalabel.Name = "SpdScIntervalabel";
            this.SpdScIntervalabel.Size = new System.Drawing.Size( 88, 16 );
            this.SpdScIntervalabel.TabIndex = 11;
            this.SpdScIntervalabel.Text = "Scan interval:";
            // 
            // dataGridViewSpdInterface1
            // 
            this.dataGridViewSpdInterface1.AllowUserToAddRows = false;
            this.dataGridViewSpdInterface1.AllowUserToDeleteRows = false;
            this.dataGridViewSpdInterface1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSpdInterface1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.SensorColumn} );
            this.dataGridViewSpdInterface1.Location = new System.Drawing.Point( 6, 98 );
            this.dataGridViewSpdInterface1.Name = "dataGridViewSpdInterface1";
            dataGridViewCellStyle1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dataGridViewSpdInterface1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSpdInterface1.Size = new System.Drawing.Size( 242, 469 );
            this.dataGridViewSpdInterface1.TabIndex = 29;
            this.dataGridViewSpdInterface1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridViewSpdInterface1_CellContentClick );
            // 
            // SensorColumn
            // 
            this.SensorColumn.HeaderText = "Sensor Interface 1";
            this.SensorColumn.Name = "SensorColumn";
            this.SensorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SensorColumn.Width = 150;
            // 
            // dataGridViewSpdInterface2
            // 
            this.dataGridViewSpdInterface2.AllowUserToAddRows = false;
            this.dataGridViewSpdInterface2.AllowUserToDeleteRows = false;
            this.dataGridViewSpdInterface2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSpdInterface2.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn1} );
            this.dataGridViewSpdInterface2.Location = new System.Drawing.Point( 254, 98 );
            this.dataGridViewSpdInterface2.Name = "dataGridViewSpdInterface2";
            dataGridViewCellStyle2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dataGridViewSpdInterface2.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSpdInterface2.Size = new System.Drawing.Size( 242, 469 );
            this.dataGridViewSpdInterface2.TabIndex = 33;
            this.dataGridViewSpdInterface2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridViewSpdInterface2_CellContentClick );
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "Sensor Interface 2";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.Width = 150;
            // 
            // dataGridViewWetInterface1
            // 
            this.dataGridViewWetInterface1.AllowUserToAddRows = false;
            this.dataGridViewWetInterface1.AllowUserToDeleteRows = false;
            this.dataGridViewWetInterface1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWetInterface1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn2} );
            this.dataGridViewWetInterface1.Location = new System.Drawing.Point( 27, 121 );
            this.dataGridViewWetInterface1.Name = "dataGridViewWetInterface1";
            dataGridViewCellStyle3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dataGridViewWetInterface1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewWetInterface1.Size = new System.Drawing.Size( 242, 189 );
            this.dataGridViewWetInterface1.TabIndex = 34;
            this.dataGridViewWetInterface1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridViewWetInterface1_CellContentClick );
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "Wetleg Interface 1";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn2.Width = 150;
            // 
            // dataGridViewWetInterface2
            // 
            this.dataGridViewWetInterface2.AllowUserToAddRows = false;
            this.dataGridViewWetInterface2.AllowUserToDeleteRows = false;
            this.dataGridViewWetInterface2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWetInterface2.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn3} );
            this.dataGridViewWetInterface2.Location = new System.Drawing.Point( 275, 121 );
            this.dataGridViewWetInterface2.Name = "dataGridViewWetInterface2";
            dataGridViewCellStyle4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dataGridViewWetInterface2.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewWetInterface2.Size = new System.Drawing.Size( 242, 189 );
            this.dataGridViewWetInterface2.TabIndex = 35;
            this.dataGridViewWetInterface2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridViewWetInterface2_CellContentClick );
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.HeaderText = "Wetleg Interface 2";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn3.Width = 150;
            // 
            // dataGridViewWetinInterface1
            // 
            this.dataGridViewWetinInterface1.AllowUserToAddRows = false;
            this.dataGridViewWetinInterface1.AllowUserToDeleteRows = false;
            this.dataGridViewWetinInterface1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWetinInterface1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn4} );
            this.dataGridViewWetinInterface1.Location = new System.Drawing.Point( 559, 121 );
            this.dataGridViewWetinInterface1.Name = "dataGridViewWetinInterface1";
            dataGridViewCellStyle5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dataGridViewWetinInterface1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewWetinInterface1.Size = new System.Drawing.Size( 242, 117 );
            this.dataGridViewWetinInterface1.TabIndex = 36;
            this.dataGridViewWetinInterface1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridViewWetinInterface1_CellContentClick );
            // 
            // dataGridViewButtonColumn4
            // 
            this.dataGridViewButtonColumn4.HeaderText = "Wetleg Interface 1 DigIN";
            this.dataGridViewButtonColumn4.Name = "dataGridViewButtonColumn4";
            this.dataGridViewButtonColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn4.Width = 170;
            // 
            // dataGridViewWetinInterface2
            // 
            this.dataGridViewWetinInterface2.AllowUserToAddRows = false;
            this.dataGridViewWetinInterface2.AllowUserToDeleteRows = false;
            this.dataGridViewWetinInterface2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWetinInterface2.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn5} );
            this.dataGridViewWetinInterface2.Location = new System.Drawing.Point( 817, 121 );
            this.dataGridViewWetinInterface2.Name = "dataGridViewWetinInterface2";
            dataGridViewCellStyle6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dataGridViewWetinInterface2.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewWetinInterface2.Size = new System.Drawing.Size( 242, 117 );
            this.dataGridViewWetinInterface2.TabIndex = 37;
            this.dataGridViewWetinInterface2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridViewWetinInterface2_CellContentClick );
            // 
            // dataGridViewButtonColumn5
            // 
            this.dataGridViewButtonColumn5.HeaderText = "Wetleg Interface 2 DigIN";
            this.dataGridViewButtonColumn5.Name = "dataGridViewButtonColumn5";
            this.dataGridViewButtonColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn5.Width = 170;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.labelHeaderWetlegIN );
            this.groupBox1.Controls.Add( this.labelHeaderWetleg );
            this.groupBox1.Controls.Add( this.MonitoringWetSetupGroupBox );
            this.groupBox1.Controls.Add( this.dataGridViewWetinInterface1 );
            this.groupBox1.Controls.Add( this.dataGridViewWetinInterface2 );
            this.groupBox1.Controls.Add( this.dataGridViewWetInterface1 );
            this.groupBox1.Controls.Add( this.dataGridViewWetInterface2 );
            this.groupBox1.Location = new System.Drawing.Point( 16, 727 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 1271, 316 );
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wetleg Parameter";
            // 
            // labelHeaderWetlegIN
            // 
            this.labelHeaderWetlegIN.AutoSize = true;
            this.labelHeaderWetlegIN.Location = new System.Drawing.Point( 556, 102 );
            this.labelHeaderWetlegIN.Name = "labelHeaderWetlegIN";
            this.labelHeaderWetlegIN.Size = new System.Drawing.Size( 207, 16 );
            this.labelHeaderWetlegIN.TabIndex = 39;
            this.labelHeaderWetlegIN.Text = "Digital sensors of wetleg interface";
            // 
            // labelHeaderWetleg
            // 
            this.labelHeaderWetleg.AutoSize = true;
            this.labelHeaderWetleg.Location = new System.Drawing.Point( 24, 102 );
            this.labelHeaderWetleg.Name = "labelHeaderWetleg";
            this.labelHeaderWetleg.Size = new System.Drawing.Size( 58, 16 );
            this.labelHeaderWetleg.TabIndex = 38;
            this.labelHeaderWetleg.Text = "Wetlegs";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.MonitoringSpdSetupGroupBox );
            this.groupBox2.Controls.Add( this.dataGridViewSpdInterface2 );
            this.groupBox2.Controls.Add( this.dataGridViewSpdInterface1 );
            this.groupBox2.Location = new System.Drawing.Point( 16, 124 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size( 1271, 597 );
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sensorinterface Parameter";
            // 
            // labelTransferActive
            // 
            this.labelTransferActive.AutoSize = true;
            this.labelTransferActive.Location = new System.Drawing.Point( 818, 31 );
            this.labelTransferActive.Name = "labelTransferActive";
            this.labelTransferActive.Size = new System.Drawing.Size( 192, 16 );
            this.labelTransferActive.TabIndex = 40;
            this.labelTransferActive.Text = "Data transfer to EMIS4 is active";
            // 
            // EMIS4_Monitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size( 0, 100 );
            this.AutoScrollMinSize = new System.Drawing.Size( 0, 100 );
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size( 1345, 911 );
            this.Controls.Add( this.labelTransferActive );
            this.Controls.Add( this.MonitoringSetupGroupBox );
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.OK );
            this.Controls.Add( this.Cancel );
            this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EMIS4_Monitoring";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EMIS4 Monitoring";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.EMIS4_Monitoring_FormClosing );
            this.Load += new System.EventHandler( this.EMIS4_Monitoring_Load );
            this.Shown += new System.EventHandler( this.EMIS4_Monitoring_Shown );
            this.MonitoringSetupGroupBox.ResumeLayout( false );
            this.MonitoringSetupGroupBox.PerformLayout();
            this.MonitoringWetSetupGroupBox.ResumeLayout( false );
            this.MonitoringWetSetupGroupBox.PerformLayout();
            this.MonitoringSpdSetupGroupBox.ResumeLayout( false );
            this.MonitoringSpdSetupGroupBox.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewSpdInterface1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewSpdInterface2 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewWetInterface1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewWetInterface2 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewWetinInterface1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewWetinInterface2 ) ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Interval_Label;
        public System.Windows.Forms.TextBox Interval_TextBox;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.GroupBox MonitoringSetupGroupBox;
        private System.Windows.Forms.GroupBox MonitoringWetSetupGroupBox;
        public System.Windows.Forms.TextBox WetFrameDelayTextBox;
        private System.Windows.Forms.Label WetFrameDelayLabel;
        public System.Windows.Forms.TextBox WetSwWatchdogTextBox;
        private System.Windows.Forms.Label WetSwWatchdogLabel;
        private System.Windows.Forms.GroupBox MonitoringSpdSetupGroupBox;
        public System.Windows.Forms.TextBox SpdFrameDelayTextBox;
        private System.Windows.Forms.Label FrameDelayLabel;
        public System.Windows.Forms.TextBox SpdSwWatchdogTextBox;
        public System.Windows.Forms.TextBox SpdScIntervalTextBox;
        private System.Windows.Forms.Label SpdSwWatchdogLabel;
        private System.Windows.Forms.Label SpdScIntervalabel;
        private System.Windows.Forms.DataGridView dataGridViewSpdInterface1;
        private System.Windows.Forms.DataGridView dataGridViewSpdInterface2;
        private System.Windows.Forms.DataGridView dataGridViewWetInterface1;
        private System.Windows.Forms.DataGridView dataGridViewWetInterface2;
        private System.Windows.Forms.DataGridView dataGridViewWetinInterface1;
        private System.Windows.Forms.DataGridViewButtonColumn SensorColumn;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.DataGridView dataGridViewWetinInterface2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TextBox eventLimitTextBox;
        private System.Windows.Forms.Label eventLimitLabel;
        public System.Windows.Forms.TextBox uploadIntTextBox;
        private System.Windows.Forms.Label uploadIntLabel;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn4;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn5;
        private System.Windows.Forms.Label labelHeaderWetlegIN;
        private System.Windows.Forms.Label labelHeaderWetleg;
        private System.Windows.Forms.Label labelTransferActive;
    }
}

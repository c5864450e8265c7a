/*
 * Dialog for editing the EMIS4 monitoring setup values and for starting sensor reads. Each of the
 * eight value properties keeps a backing string and mirrors it into a text box. The OK handler
 * copies the text boxes back into those strings, so a caller reads the edited values from the
 * properties after the dialog returns. Clicking a sensor button in one of the six grids hands the
 * interface type and a 1-based serial to the main form, which reads the data and shows a modal
 * sensor dialog. OK and Cancel stay disabled, and closing is blocked, until EnableButton runs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using EMIS4_Configurator.Sourcen.Serial;

using log4net;

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    public partial class EMIS4_Monitoring : Form
    {
        /// <summary>
        /// Declare logger
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(EMIS4_Monitoring));

        private CSerialPorts _oSerialPorts;
        /// <summary>
        /// Shared with the rest of the program: the enable combo box, the sensor timeout timer, the
        /// read mode, the sensor data dialog and this form's own transfer label are all reached
        /// through this reference.
        /// </summary>
        private MainForm m_formMain;

        public EMIS4_Monitoring(CSerialPorts oSerialPorts, MainForm formMain)
        {
            // The designer controls must exist before DeleteDataFields, because every setter it
            // calls writes into a text box.
            InitializeComponent();
            log.Debug("EMIS4_Monitoring called");
            m_formMain = formMain;
            _oSerialPorts = oSerialPorts;
            // Clears the eight value properties, and through their setters the eight text boxes;
            // strEnable is not reset here.
            DeleteDataFields();
            OK.Focus();
        }
        
        /// <summary>
        /// Repaints the form once it is first visible.
        /// </summary>
        private void EMIS4_Monitoring_Shown(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// default field contents
        /// </summary>
        private string _strEnable;
        public string strEnable
        {
            get
            {
                return _strEnable;
            }
            // Stores the string, then moves the main form's EnableComboBox only for a parsed
            // integer from 0 to 2. For example, "2" selects index 2, while "3", "-1" or "abc"
            // leave the combo box as it was, although the string is still stored.
            set
            {
                _strEnable = value;
                int count;
                if ( Int32.TryParse ( _strEnable, out count ) )
                {
                    if ( count >= 0 && count < 3 )
                    {
                        m_formMain.EnableComboBox.SelectedIndex = count;
                    }
                }
            }
        }

        private string _strInterval;
        public string strInterval
        {
            get
            {
                return _strInterval;
            }
            // Like the other value setters below, this stores the value and copies it into its
            // text box. The getter returns the stored string, so text the user types only shows up
            // there after OK is clicked.
            set
            {   
                _strInterval = value;
                Interval_TextBox.Text = _strInterval;
            }
        }

        private string _strUploadInt;
        public string strUploadInt
        {
            get
            {
                return _strUploadInt;
            }
            set
            {
                _strUploadInt = value;
                this.uploadIntTextBox.Text = _strUploadInt;
            }
        }

        private string _strEventLimit;
        public string strEventLimit
        {
            get
            {
                return _strEventLimit;
            }
            set
            {
                _strEventLimit = value;
                this.eventLimitTextBox.Text = _strEventLimit;
            }
        }

        private string _strSpdSwWatchdog;
        public string strSpdSwWatchdog
        {
            get
            {
                return _strSpdSwWatchdog;
            }
            set
            {
                _strSpdSwWatchdog = value;
                this.SpdSwWatchdogTextBox.Text = _strSpdSwWatchdog;
            }
        }

        private string _strSpdScInterval;
        public string strSpdScInterval
        {
            get
            {
                return _strSpdScInterval;
            }
            set
            {
                _strSpdScInterval = value;
                this.SpdScIntervalTextBox.Text = _strSpdScInterval;
            }
        }

        private string _strSpdFrameDelay;
        public string strSpdFrameDelay
        {
            get
            {
                return _strSpdFrameDelay;
            }
            set
            {
                _strSpdFrameDelay = value;
                this.SpdFrameDelayTextBox.Text = _strSpdFrameDelay;
            }
        }

        private string _strWetSwWatchdog;
        public string strWetSwWatchdog
        {
            get
            {
                return _strWetSwWatchdog;
            }
            set
            {
                _strWetSwWatchdog = value;
                this.WetSwWatchdogTextBox.Text = _strWetSwWatchdog;
            }
        }

        private string _strWetFrameDelay;
        public string strWetFrameDelay
        {
            get
            {
                return _strWetFrameDelay;
            }
            set
            {
                _strWetFrameDelay = value;
                this.WetFrameDelayTextBox.Text = _strWetFrameDelay;
            }
        }
             
        /// <summary>
        /// Eight node paths whose prefixes match the three setup group box captions. Their order is
        /// interval, upload interval, event limit, SPD watchdog, SPD frame delay, SPD scan
        /// interval, wet watchdog, wet frame delay, which differs from the property order for the
        /// last two SPD values.
        /// </summary>
        public List<string> strEMIS4MonitoringNodesList = new List<string>() {"FAS,MONITORING,SETUP,INTERVAL", "FAS,MONITORING,SETUP,UPLOADINT", "FAS,MONITORING,SETUP,EVENTLIMIT", 
                                                                              "FAS,MONITORING,SPDINTERFX,SETUP,SWWATCHDOG", "FAS,MONITORING,SPDINTERFX,SETUP,FRAMEDELAY", "FAS,MONITORING,SPDINTERFX,SETUP,SCINTERVAL",
                                                                              "FAS,MONITORING,WETINTERFX,SETUP,SWWATCHDOG", "FAS,MONITORING,WETINTERFX,SETUP,FRAMEDELAY" };

        /// <summary>
        /// Goes through the public setters on purpose, so the text boxes are emptied together with
        /// the stored strings.
        /// </summary>
        private void DeleteDataFields()
        {
            strInterval = "";
            strUploadInt = "";
            strEventLimit = "";
            strSpdSwWatchdog = "";
            strSpdScInterval = "";
            strSpdFrameDelay = "";
            strWetSwWatchdog = "";
            strWetFrameDelay = "";
        }

        /// <summary>
        /// Writes the backing fields directly instead of the setters, so the text boxes are not
        /// rewritten with their own text. Setting DialogResult to OK then ends a modal display of
        /// the form.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            log.Debug("EMIS4-Monitoring MessageBox - OK-Button clicked.");
            _strInterval = Interval_TextBox.Text;
            _strUploadInt = this.uploadIntTextBox.Text;
            _strEventLimit = this.eventLimitTextBox.Text;
            _strSpdSwWatchdog = this.SpdSwWatchdogTextBox.Text;
            _strSpdScInterval =  this.SpdScIntervalTextBox.Text;
            _strSpdFrameDelay = this.SpdFrameDelayTextBox.Text;
            _strWetSwWatchdog = this.WetSwWatchdogTextBox.Text;
            _strWetFrameDelay = this.WetFrameDelayTextBox.Text;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clearing the rows before adding them keeps Load from doubling them if it runs again. Row
        /// index r always stands for serial r + 1 in the click handlers.
        /// </summary>
        private void EMIS4_Monitoring_Load ( object sender, EventArgs e )
        {
            dataGridViewSpdInterface1.Rows.Clear ();
            dataGridViewSpdInterface2.Rows.Clear ();
            dataGridViewSpdInterface1.AllowUserToAddRows = false;
            dataGridViewSpdInterface2.AllowUserToAddRows = false;
            dataGridViewWetInterface1.AllowUserToAddRows = false;
            dataGridViewWetInterface2.AllowUserToAddRows = false;
            dataGridViewSpdInterface1.Rows.Clear ();
            dataGridViewSpdInterface2.Rows.Clear ();
            // Twenty sensor rows per SPD interface, labelled Sensor 1 to Sensor 20.
            for ( int i = 1; i <= 20; i++ )
            {
                dataGridViewSpdInterface1.Rows.Add ( "Sensor " + i );
                dataGridViewSpdInterface2.Rows.Add ( "Sensor " + i );
            }
            dataGridViewWetInterface1.Rows.Clear ();
            dataGridViewWetInterface2.Rows.Clear ();
            // Six wetleg rows per wet interface grid.
            for ( int i = 1; i <= 6; i++ )
            {
                dataGridViewWetInterface1.Rows.Add ( "Wetleg " + i );
                dataGridViewWetInterface2.Rows.Add ( "Wetleg " + i );
            }
            // The digital-input grids get exactly two rows each.
            dataGridViewWetinInterface1.Rows.Clear ();
            dataGridViewWetinInterface2.Rows.Clear ();
            dataGridViewWetinInterface1.Rows.Add ( "Sensor 1" );
            dataGridViewWetinInterface1.Rows.Add ( "Sensor 2" );
            dataGridViewWetinInterface2.Rows.Add ( "Sensor 1" );
            dataGridViewWetinInterface2.Rows.Add ( "Sensor 2" );

            Interval_TextBox.Focus ();
            // Starts with the transfer label hidden, so sensor clicks are accepted; the click
            // handlers check this same label through the main form's reference.
            m_formMain.fEMIS4_Monitoring.labelTransferActive.Visible = false;
        }

        private void dataGridView3_CellContentClick ( object sender, DataGridViewCellEventArgs e )
        {

        }

        private void dataGridView4_CellContentClick ( object sender, DataGridViewCellEventArgs e )
        {

        }

        /// <summary>
        /// Marks a running transfer and starts the main form's sensor timeout timer. While the
        /// label is visible, every grid click handler returns at once.
        /// </summary>
        public void ShowTransferMessage ()
        {
            this.labelTransferActive.Visible = true;
            m_formMain.StartSensorTimeoutTimer();
        }

        /// <summary>
        /// With OK disabled, EMIS4_Monitoring_FormClosing refuses to close the form, which keeps it
        /// open during a read.
        /// </summary>
        public void DisableButton ()
        {
            OK.Enabled = false;
            Cancel.Enabled = false;
        }

        /// <summary>
        /// Undoes DisableButton and ShowTransferMessage: it stops the timeout timer, hides the
        /// label and allows closing again.
        /// </summary>
        public void EnableButton ()
        {
            m_formMain.StopSensorTimeoutTimer();
            this.labelTransferActive.Visible = false;
            OK.Enabled = true;
            Cancel.Enabled = true;
        }

        private void dataGridViewSpdInterface1_CellContentClick ( object sender, DataGridViewCellEventArgs e )
        {
            // Ignores clicks while a transfer is shown as active.
            if ( m_formMain.fEMIS4_Monitoring.labelTransferActive.Visible )
                return;
            DataGridViewColumn column = ( (DataGridView)sender ).Columns [ e.ColumnIndex ];
            // The header cell reports row index -1 and is skipped. Only the button column starts a
            // read.
            if ( ( column is DataGridViewButtonColumn ) && e.RowIndex >= 0 )
            {
                // Row 0 ("Sensor 1") becomes serial 1; the last of the 20 rows becomes serial 20.
                int serial = e.RowIndex + 1;
                m_formMain.SetSensorDataValues ( MainForm.SensorType.SPD1, serial );
                // The counter is reset and the read mode is set before ReadSensorDataValues, so
                // the main form handles the replies as a monitoring sensor read.
                m_formMain.iCounter = 0;
                m_formMain.modus = MainForm.Mode.EMIS4MonitoringSensorReadMode;
                m_formMain.fSensor_Data.DisableFields ();
                m_formMain.ReadSensorDataValues ();
                // Buttons are disabled before the modal sensor dialog opens, so this form cannot
                // be closed underneath it.
                DisableButton ();
                m_formMain.ShowSensorDataDialog (); // Modal display of EMIS4-Spd-Sensor-Data
            }
        }


        private void dataGridViewWetinInterface2_CellContentClick ( object sender, DataGridViewCellEventArgs e )
        {
            if ( m_formMain.fEMIS4_Monitoring.labelTransferActive.Visible )
                return;
            DataGridViewColumn column = ( (DataGridView)sender ).Columns [ e.ColumnIndex ];
            if ( ( column is DataGridViewButtonColumn ) && e.RowIndex >= 0 )
            {
                int serial = e.RowIndex + 1;
                // The rows of the second digital-input grid, Sensor 1 and Sensor 2, are read as
                // SensorType.WET2 with serial 1 or 2. Otherwise the same sequence as the SPD1
                // handler runs.
                m_formMain.SetSensorDataValues ( MainForm.SensorType.WET2, serial );
                m_formMain.iCounter = 0;
                m_formMain.modus = MainForm.Mode.EMIS4MonitoringSensorReadMode;
                m_formMain.fSensor_Data.DisableFields ();
                m_formMain.ReadSensorDataValues ();
                DisableButton ();
                m_formMain.ShowSensorDataDialog (); // Modal display of EMIS4-Spd-Sensor-Data
            }
        }

        private void dataGridViewSpdInterface2_CellContentClick ( object sender, DataGridViewCellEventArgs e )
        {
            if ( m_formMain.fEMIS4_Monitoring.labelTransferActive.Visible )
                return;
            DataGridViewColumn column = ( (DataGridView)sender ).Columns [ e.ColumnIndex ];
            if ( ( column is DataGridViewButtonColumn ) && e.RowIndex >= 0 )
            {
                int serial = e.RowIndex + 1;
                // Same sequence as the first SPD grid, but with SensorType.SPD2 for the second
                // interface's 20 rows.
                m_formMain.SetSensorDataValues ( MainForm.SensorType.SPD2, serial );
                m_formMain.iCounter = 0;
                m_formMain.modus = MainForm.Mode.EMIS4MonitoringSensorReadMode;
                m_formMain.fSensor_Data.DisableFields ();
                m_formMain.ReadSensorDataValues ();
                DisableButton ();
                m_formMain.ShowSensorDataDialog (); // Modal display of EMIS4-Spd-Sensor-Data
            }
        }

        private void dataGridViewWetInterface1_CellContentClick ( object sender, DataGridViewCellEventArgs e )
        {
            if ( m_formMain.fEMIS4_Monitoring.labelTransferActive.Visible )
                return;
            DataGridViewColumn column = ( (DataGridView)sender ).Columns [ e.ColumnIndex ];
            if ( ( column is DataGridViewButtonColumn ) && e.RowIndex >= 0 )
            {
                int serial = e.RowIndex + 1;
                // The rows of the first wetleg grid, Wetleg 1 to 6, are sent as SensorType.WETIN1
                // with serial 1 to 6.
                m_formMain.SetSensorDataValues ( MainForm.SensorType.WETIN1, serial );
                m_formMain.iCounter = 0;
                m_formMain.modus = MainForm.Mode.EMIS4MonitoringSensorReadMode;
                m_formMain.fSensor_Data.DisableFields ();
                m_formMain.ReadSensorDataValues ();
                DisableButton ();
                m_formMain.ShowSensorDataDialog (); // Modal display of EMIS4-Spd-Sensor-Data
            }
        }

        private void dataGridViewWetInterface2_CellContentClick ( object sender, DataGridViewCellEventArgs e )
        {
            if ( m_formMain.fEMIS4_Monitoring.labelTransferActive.Visible )
                return;
            DataGridViewColumn column = ( (DataGridView)sender ).Columns [ e.ColumnIndex ];
            if ( ( column is DataGridViewButtonColumn ) && e.RowIndex >= 0 )
            {
                int serial = e.RowIndex + 1;
                // The rows of the second wetleg grid are sent as SensorType.WETIN2.
                m_formMain.SetSensorDataValues ( MainForm.SensorType.WETIN2, serial );
                m_formMain.iCounter = 0;
                m_formMain.modus = MainForm.Mode.EMIS4MonitoringSensorReadMode;
                m_formMain.fSensor_Data.DisableFields ();
                m_formMain.ReadSensorDataValues ();
                DisableButton ();
                m_formMain.ShowSensorDataDialog (); // Modal display of EMIS4-Spd-Sensor-Data
            }
        }

        private void dataGridViewWetinInterface1_CellContentClick ( object sender, DataGridViewCellEventArgs e )
        {
            if ( m_formMain.fEMIS4_Monitoring.labelTransferActive.Visible )
                return;
            DataGridViewColumn column = ( (DataGridView)sender ).Columns [ e.ColumnIndex ];
            if ( ( column is DataGridViewButtonColumn ) && e.RowIndex >= 0 )
            {
                int serial = e.RowIndex+1;
                // The two rows of the first digital-input grid are sent as SensorType.WET1.
                m_formMain.SetSensorDataValues(MainForm.SensorType.WET1, serial);
                m_formMain.iCounter = 0;
                m_formMain.modus = MainForm.Mode.EMIS4MonitoringSensorReadMode;
                m_formMain.fSensor_Data.DisableFields ();
                m_formMain.ReadSensorDataValues ();
                DisableButton ();
                m_formMain.ShowSensorDataDialog(); // Modal display of EMIS4-spd-Sensor-Data
            }
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Returns No rather than OK, so the edited values are not copied into the properties.
            // The Cancel button is also the form's CancelButton, so Escape takes this path as
            // well.
            DialogResult = DialogResult.No;
        }

        private void EMIS4_Monitoring_FormClosing ( object sender, FormClosingEventArgs e )
        {
            // Blocks every kind of close, including the title bar and Cancel, while DisableButton
            // has left OK disabled. Closing works again only after EnableButton.
            if ( ! OK.Enabled )
                e.Cancel = true; // cancel the close operation
        }
    }    
}

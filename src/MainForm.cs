/*
 * Runs the main window, which opens a serial port to the EMIS4 and drives request/answer exchanges
 * over it. A button handler sets modus and then either starts a node-list sequence through
 * StartSequence or opens a dialog. SendSequenceTelegram and ExchangeData frame each ENQ or SET
 * telegram with Build_FTL and write it to the port. Each answer arrives through the port's event,
 * is moved to the UI thread with BeginInvoke, and ProcessReceivedValue routes it by modus.
 * Together with iCounter and the node and value lists, modus is the state that every step shares.
 * When a read sequence finishes, an edit dialog opens, and its OK starts the matching SET
 * sequence; two timers end stalled exchanges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using log4net;

using EMIS4_Configurator.Sourcen.Serial;
using EMIS4_Configurator.Sourcen.MessageBoxes;

namespace EMIS4_Configurator
{
    /// <summary>
    /// Hauptfenster: Verbindung zum EMIS4 und Start der einzelnen Abläufe
    /// </summary>
    public partial class MainForm : Form
    {
        // Logger aus Log4Net
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region [ Enums ]

        /// <summary>
        /// laufender Ablauf, nach dem die empfangenen Werte verteilt werden
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// None makes ProcessReceivedValue drop every answer and SequenceLength return 0.
            /// </summary>
            None,
            GpsData,
            GsmStatus,
            /// <summary>
            /// The Device, LastEvent and EMIS4Monitoring modes all fall to the default branch of
            /// ProcessReceivedValue, so they share ProcessSequenceAnswer and differ only in value
            /// routing and the finishing step.
            /// </summary>
            DeviceRead,
            DeviceWrite,
            LastEventRead,
            LastEventWrite,
            ExecuteJob,
            EMIS4MonitoringRead,
            EMIS4MonitoringWrite,
            EMIS4MonitoringSensorReadMode,
            EMIS4MonitoringSensorWriteMode,
            /// <summary>
            /// In these two modes answers are passed to EMIS4MonProgressbar instead of being
            /// counted against a node list.
            /// </summary>
            SensorConfigReadMode,
            SensorConfigWriteMode
        }

        /// <summary>
        /// SetSensorDataValues maps SPD1, WET1 and WETIN1 to interface 1 and the other three to
        /// interface 2.
        /// </summary>
        public enum SensorType { SPD1, SPD2, WET1, WET2, WETIN1, WETIN2 }

        #endregion [ Enums ]

        #region [ Felder ]

        /// <summary>
        /// Index of the telegram whose answer is awaited; a sequence counts as running while this
        /// is below SequenceLength(), and the time-out ends one by raising it to that length.
        /// </summary>
        public int iCounter;
        /// <summary>
        /// Selects how ProcessReceivedValue handles an answer; setting it to None makes later
        /// answers be ignored.
        /// </summary>
        public Mode modus = Mode.None;

        public CSerialPorts oSerialPorts;
        /// <summary>
        /// Created once and reused; SetSensorDataValues overwrites its sensor type, interface,
        /// number and node list, which SensorNodesList then reads.
        /// </summary>
        public Sensor_Data fSensor_Data;
        /// <summary>
        /// Replaced on each click of MonitoringButton; the sensor timer and ShowSensorDataDialog
        /// act on the instance created last.
        /// </summary>
        public EMIS4_Monitoring fEMIS4_Monitoring;
        public Execute_job fExecute_job;
        /// <summary>
        /// Set by the sensor configuration buttons; SequenceLength reads its Visible flag, and in
        /// the two SensorConfig modes ProcessReceivedValue passes answers to it.
        /// </summary>
        private EMIS4MonProgressbar fEMIS4MonProgressbar;

        /// <summary>
        /// Order matters: a finished DeviceRead builds the Device dialog from values 0, 1 and 2 in
        /// this order, and DeviceWrite pairs the edited values with the same indexes.
        /// </summary>
        private static readonly List<string> strDeviceNodesList = new List<string> { "FAS,DEVICE,DEVICENAME", "FAS,DEVICE,SERIAL", "FAS,DEVICE,VEHICLENAME" };
        private static readonly List<string> strLastEventNodesList = new List<string> { "FAS,QAS,LASTEVENT" };

        // laufende Sequenz: Knoten, Kommando (ENQ/SET) und gelesene bzw. zu schreibende Werte
        private List<string> m_strNodesList = new List<string>();
        /// <summary>
        /// In ENQ sequences it collects one answer per node, in node order; in SET sequences it
        /// holds the outgoing values and is only read, value i going with node i.
        /// </summary>
        private List<string> m_strValuesList = new List<string>();
        /// <summary>
        /// Decides both the telegram format in SendSequenceTelegram and whether
        /// ProcessSequenceAnswer stores answers.
        /// </summary>
        private string m_strCommand = "ENQ";

        // GPS-/GSM-Dialog: Label je Knoten und das ExchangeData des Dialogs
        private Dictionary<string, Label> m_dictLabels;
        /// <summary>
        /// The open GPS or GSM dialog's own ExchangeData, used to request the next node after each
        /// answer.
        /// </summary>
        private Func<string, string, bool> m_fnDialogExchangeData;

        /// <summary>
        /// Five-second answer time-out; because AutoReset is turned off below, it fires once per
        /// Start.
        /// </summary>
        private System.Timers.Timer m_oTimeOutTimer = new System.Timers.Timer(5000);

        #endregion [ Felder ]

        public MainForm()
        {
            InitializeComponent();

            oSerialPorts = new CSerialPorts(this);
            // The handler is attached once here, so every answer for the form's lifetime passes
            // through SerialPorts_ReceivedValue.
            oSerialPorts.ReceivedValueHandler += SerialPorts_ReceivedValue;
            oSerialPorts.SetPortNameValues(PortComboBox);
            // If no port is found, nothing is selected; the combo box keeps its editable default
            // style, so a name can still be typed.
            if (PortComboBox.Items.Count > 0)
                PortComboBox.SelectedIndex = 0;
            BaudRateComboBox.SelectedIndex = 0;

            fSensor_Data = new Sensor_Data(this);

            m_oTimeOutTimer.AutoReset = false;
            // SynchronizingObject makes Elapsed run on the form's UI thread, so the handler can
            // change the status label and sequence fields just as the other UI handlers do.
            m_oTimeOutTimer.SynchronizingObject = this;
            m_oTimeOutTimer.Elapsed += TimeOutTimer_Elapsed;
        }

        #region [ Verbindung ]

        private void ConnectButton_Click(object sender, EventArgs e)
        {
            oSerialPorts.PortName = PortComboBox.Text;
            oSerialPorts.BaudRate = BaudRateComboBox.Text;
            // Data bits, parity and stop bits are fixed at 8N1; only the port name and baud rate
            // come from the UI.
            oSerialPorts.DataBits = "8";
            oSerialPorts.Parity = "None";
            oSerialPorts.StopBits = "One";

            if (oSerialPorts.OpenPort())
            {
                SetConnected(true);
                SetStatusText("Connected to " + PortComboBox.Text + " (" + BaudRateComboBox.Text + " baud)");
            }
            else
            {
                SetStatusText("Could not open port " + PortComboBox.Text);
            }
        }

        private void DisconnectButton_Click(object sender, EventArgs e)
        {
            oSerialPorts.ClosePort();
            // Resetting modus makes ProcessReceivedValue ignore any answer still queued from the
            // closed port.
            modus = Mode.None;
            SetConnected(false);
            SetStatusText("Disconnected");
        }

        private void SetConnected(bool bConnected)
        {
            JobGroupBox.Enabled = bConnected;
            DisconnectButton.Enabled = bConnected;
            ConnectButton.Enabled = !bConnected;
            PortComboBox.Enabled = !bConnected;
            BaudRateComboBox.Enabled = !bConnected;
        }

        #endregion [ Verbindung ]

        #region [ Diverse Methoden ]

        public bool ExchangeData(string strCommand, string strValue)
        {
            // Example: ENQ with node FAS,DEVICE,SERIAL gives the text ENQ,FAS,DEVICE,SERIAL, which
            // Build_FTL turns into the bytes that are written.
            string strTemp = strCommand + "," + strValue;
            byte[] bytePesCommand = oSerialPorts.Build_FTL(strTemp);
            oSerialPorts.WriteData(bytePesCommand);
            return true;
        }

        public void LogMainDebug(string strText)
        {
            log.Debug(strText);
        }

        public void SetStatusText(string strText)
        {
            StatusLabel.Text = strText;
        }

        #endregion [ Diverse Methoden ]

        #region [ Timer ]

        public void StartTimeOutTimer()
        {
            // Stop before Start restarts the full five-second countdown instead of keeping the
            // time that remains.
            m_oTimeOutTimer.Stop();
            m_oTimeOutTimer.Start();
        }

        public void StopTimeOutTimer()
        {
            m_oTimeOutTimer.Stop();
        }

        /// <summary>
        /// Länge der laufenden Sequenz; eine Sequenz läuft, solange iCounter darunter liegt
        /// </summary>
        private int SequenceLength()
        {
            // Example: DeviceRead has length 3, so the sequence runs while iCounter is 0, 1 or 2.
            switch (modus)
            {
                case Mode.None:
                    return 0;
                case Mode.ExecuteJob:
                    return fExecute_job.strJobList.Count;
                case Mode.SensorConfigReadMode:
                case Mode.SensorConfigWriteMode:
                    // The sensor configuration modes have no fixed length; they count as running
                    // for as long as the progress dialog is visible.
                    return fEMIS4MonProgressbar.Visible ? int.MaxValue : 0;
                default:
                    return m_strNodesList.Count;
            }
        }

        private void TimeOutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A time-out with no running sequence, such as one after the last answer has arrived,
            // is ignored.
            if (iCounter >= SequenceLength())
                return;

            log.Debug("Time-out in modus " + modus.ToString() + ", iCounter = " + iCounter.ToString());
            SetStatusText("No answer from EMIS4 (time-out)");
            // This ends the sequence without changing modus; for node-list sequences, the bounds
            // check in ProcessSequenceAnswer then drops answers that still arrive.
            iCounter = SequenceLength(); // Sequenz beenden
        }

        public void StartSensorTimeoutTimer()
        {
            SensorTimeoutTimer.Stop();
            SensorTimeoutTimer.Start();
        }

        public void StopSensorTimeoutTimer()
        {
            SensorTimeoutTimer.Stop();
        }

        private void SensorTimeoutTimer_Tick(object sender, EventArgs e)
        {
            SetStatusText("Sensor data transfer to EMIS4 timed out");
            // Resetting modus drops further answers of the sensor exchange, and EnableButton is
            // called just as at the other ends of a sensor exchange.
            modus = Mode.None;
            fEMIS4_Monitoring.EnableButton();
        }

        #endregion [ Timer ]

        #region [ Empfang ]

        /// <summary>
        /// BeginInvoke queues the answer onto the UI thread without blocking the serial thread, so
        /// answers are handled one at a time in arrival order and the shared fields need no lock.
        /// </summary>
        private void SerialPorts_ReceivedValue(object sender, CSerialPorts.ReceivedDataEventArgs e)
        {
            // Ereignis kommt im Thread der seriellen Schnittstelle
            BeginInvoke(new Action<string, string>(ProcessReceivedValue), e.strNode, e.strData);
        }

        private void ProcessReceivedValue(string strNode, string strValue)
        {
            log.Debug("ProcessReceivedValue - modus = " + modus.ToString() + ", " + strNode + " = " + strValue);

            // An answer is interpreted under whatever modus is current when the UI thread
            // processes it.
            switch (modus)
            {
                case Mode.GpsData:
                case Mode.GsmStatus:
                    Label oLabel;
                    // Nodes without a label are skipped, but iCounter still advances, so the
                    // requests keep moving on.
                    if (m_dictLabels.TryGetValue(strNode, out oLabel))
                        oLabel.Text = strValue;
                    iCounter++;
                    // Only follow-up requests are sent here, through the dialog's ExchangeData;
                    // once iCounter reaches the list length, requests stop and the labels keep
                    // their last values.
                    if (iCounter < m_strNodesList.Count)
                        m_fnDialogExchangeData("ENQ", m_strNodesList[iCounter]);
                    break;

                case Mode.ExecuteJob:
                    // A NAK is only reported; the job carries on with the next line.
                    if (strNode == "NAK")
                        SetStatusText("NAK from EMIS4 for " + fExecute_job.strJobList[iCounter]);
                    iCounter++;
                    if (iCounter < fExecute_job.strJobList.Count)
                        fExecute_job.ExchangeData(iCounter);
                    else
                        SetStatusText("Jobfile executed: " + fExecute_job.strJobList.Count.ToString() + " lines sent");
                    break;

                case Mode.SensorConfigReadMode:
                    fEMIS4MonProgressbar.SetReceivedSensorData(strNode, strValue);
                    break;

                case Mode.SensorConfigWriteMode:
                    // Any answer, whatever its content, triggers the next parameter, so the write
                    // advances at the pace of the device's replies.
                    fEMIS4MonProgressbar.SendNextParameter();
                    break;

                case Mode.None:
                    break;

                default:
                    ProcessSequenceAnswer(strNode, strValue);
                    break;
            }
        }

        /// <summary>
        /// Antwort in einer Sequenz des Hauptfensters: Wert übernehmen, nächsten Knoten senden, am Ende abschließen
        /// </summary>
        private void ProcessSequenceAnswer(string strNode, string strValue)
        {
            // Answers that come after the sequence has finished or timed out are dropped here.
            if (iCounter >= m_strNodesList.Count)
                return;

            if (strNode == "NAK")
            {
                SetStatusText("NAK from EMIS4 for " + m_strNodesList[iCounter]);
                // The refused node still gets an empty value, so the collected list keeps one
                // entry per node and its indexes stay aligned.
                strValue = "";
            }

            // SET answers are not stored, because m_strValuesList then holds the values being
            // sent.
            if (m_strCommand == "ENQ")
                m_strValuesList.Add(strValue);

            if (modus == Mode.EMIS4MonitoringRead)
            {
                SetMonitoringValue(strNode, strValue);
            }
            else if (modus == Mode.EMIS4MonitoringSensorReadMode)
            {
                // Every answer of the sensor read goes to all four setters together with its node
                // name.
                fSensor_Data.SetSpdSensorconfSensor(strNode, strValue);
                fSensor_Data.SetSpdSensorsetupCompartment(strNode, strValue);
                fSensor_Data.SetSpdSensorsetupIndex(strNode, strValue);
                fSensor_Data.SetSpdSensorsetupType(strNode, strValue);
            }

            iCounter++;
            if (iCounter < m_strNodesList.Count)
            {
                SendSequenceTelegram();
                return;
            }

            // modus is reset before the finishing step, so StartSequence below can set the write
            // mode, and answers that arrive while a dialog is open are ignored.
            Mode eFinished = modus;
            modus = Mode.None;

            switch (eFinished)
            {
                case Mode.DeviceRead:
                    // Values 0 to 2 exist even after a NAK, because an empty value is stored for
                    // each refused node.
                    Device fDevice = new Device(m_strValuesList[0], m_strValuesList[1], m_strValuesList[2]);
                    if (fDevice.ShowDialog(this) == DialogResult.OK)
                        StartSequence(Mode.DeviceWrite, "SET", strDeviceNodesList, new List<string> { fDevice._strDeviceName, fDevice._strSerial, fDevice._strVehicleName });
                    break;

                case Mode.LastEventRead:
                    LastEvent fLastEvent = new LastEvent(m_strValuesList[0]);
                    if (fLastEvent.ShowDialog(this) == DialogResult.OK)
                        StartSequence(Mode.LastEventWrite, "SET", strLastEventNodesList, new List<string> { fLastEvent.strResult });
                    break;

                case Mode.EMIS4MonitoringSensorReadMode:
                    fSensor_Data.EnableFields();
                    break;

                case Mode.EMIS4MonitoringSensorWriteMode:
                    fEMIS4_Monitoring.EnableButton();
                    SetStatusText("Sensor data written");
                    break;

                case Mode.DeviceWrite:
                case Mode.LastEventWrite:
                // EMIS4MonitoringRead has no case here: its values were already copied into the
                // open monitoring dialog as they arrived.
                case Mode.EMIS4MonitoringWrite:
                    SetStatusText("Values written to EMIS4: " + m_strNodesList.Count.ToString());
                    break;
            }
        }

        /// <summary>
        /// The lists are stored by reference, not copied; strNodesList needs at least one entry
        /// because the first telegram goes out at once, and for SET the values list needs as many
        /// entries as there are nodes.
        /// </summary>
        private void StartSequence(Mode eMode, string strCommand, List<string> strNodesList, List<string> strValuesList)
        {
            modus = eMode;
            iCounter = 0;
            m_strCommand = strCommand;
            m_strNodesList = strNodesList;
            m_strValuesList = strValuesList;
            SendSequenceTelegram();
        }

        private void SendSequenceTelegram()
        {
            // Example: SET with node FAS,DEVICE,SERIAL and value 1234 sends
            // SET,FAS,DEVICE,SERIAL=1234.
            if (m_strCommand == "SET")
                ExchangeData("SET", m_strNodesList[iCounter] + "=" + m_strValuesList[iCounter]);
            else
                ExchangeData("ENQ", m_strNodesList[iCounter]);
        }

        #endregion [ Empfang ]

        #region [ Device / Last QAS event ]

        private void DeviceButton_Click(object sender, EventArgs e)
        {
            StartSequence(Mode.DeviceRead, "ENQ", strDeviceNodesList, new List<string>());
        }

        private void LastEventButton_Click(object sender, EventArgs e)
        {
            StartSequence(Mode.LastEventRead, "ENQ", strLastEventNodesList, new List<string>());
        }

        #endregion [ Device / Last QAS event ]

        #region [ GPS / GSM ]

        private void GpsDataButton_Click(object sender, EventArgs e)
        {
            // modus is set before the dialog opens because the dialog's requests are answered
            // while it is modal; after it closes, None drops stray answers.
            modus = Mode.GpsData;
            GPS_Data fGPS_Data = new GPS_Data(this, oSerialPorts);
            m_strNodesList = fGPS_Data.strGpsNodesList;
            m_fnDialogExchangeData = fGPS_Data.ExchangeData;
            m_dictLabels = new Dictionary<string, Label> {
                { "FAS,GPS,DATA,UTCTIME", fGPS_Data.UtcTime },
                { "FAS,GPS,DATA,UTCDATE", fGPS_Data.UtcDate },
                { "FAS,GPS,DATA,LAT", fGPS_Data.Latitude },
                { "FAS,GPS,DATA,LATREF", fGPS_Data.LatRef },
                { "FAS,GPS,DATA,LON", fGPS_Data.Longitude },
                { "FAS,GPS,DATA,LONREF", fGPS_Data.LonRef },
                { "FAS,GPS,DATA,ALTMSL", fGPS_Data.Altitude },
                { "FAS,GPS,DATA,SPEED", fGPS_Data.Speed },
                { "FAS,GPS,DATA,COURSE", fGPS_Data.Course } };
            fGPS_Data.ShowDialog(this);
            modus = Mode.None;
        }

        private void GsmStatusButton_Click(object sender, EventArgs e)
        {
            modus = Mode.GsmStatus;
            GSM_Status fGSM_Status = new GSM_Status(this, oSerialPorts);
            m_strNodesList = fGSM_Status.strGsmNodesList;
            m_fnDialogExchangeData = fGSM_Status.ExchangeData;
            m_dictLabels = new Dictionary<string, Label> {
                { "FAS,GSM,STATUS,RSSI", fGSM_Status.Signalquality },
                { "FAS,GSM,STATUS,MODE", fGSM_Status.GSM_Mode },
                { "FAS,GSM,GPRS,STATUS,MODE", fGSM_Status.GPRS_Mode } };
            fGSM_Status.ShowDialog(this);
            modus = Mode.None;
        }

        #endregion [ GPS / GSM ]

        #region [ Execute jobfile ]

        private void ExecuteJobButton_Click(object sender, EventArgs e)
        {
            // The field is set before the dialog opens because, in ExecuteJob mode,
            // ProcessReceivedValue and SequenceLength read its job list.
            fExecute_job = new Execute_job(this, oSerialPorts);
            fExecute_job.ShowDialog(this);
            modus = Mode.None;
        }

        #endregion [ Execute jobfile ]

        #region [ EMIS4 monitoring ]

        private void MonitoringButton_Click(object sender, EventArgs e)
        {
            fEMIS4_Monitoring = new EMIS4_Monitoring(oSerialPorts, this);
            // The read starts before the modal dialog opens, so its answers are processed while
            // the dialog is shown and SetMonitoringValue writes them into its fields.
            StartSequence(Mode.EMIS4MonitoringRead, "ENQ", fEMIS4_Monitoring.strEMIS4MonitoringNodesList, new List<string>());

            if (fEMIS4_Monitoring.ShowDialog(this) == DialogResult.OK)
            {
                // Values are paired with the dialog's node list by index, so this order must
                // follow that list; the method returns while the write sequence is still running.
                StartSequence(Mode.EMIS4MonitoringWrite, "SET", fEMIS4_Monitoring.strEMIS4MonitoringNodesList, new List<string> {
                    fEMIS4_Monitoring.strInterval, fEMIS4_Monitoring.strUploadInt, fEMIS4_Monitoring.strEventLimit,
                    fEMIS4_Monitoring.strSpdSwWatchdog, fEMIS4_Monitoring.strSpdFrameDelay, fEMIS4_Monitoring.strSpdScInterval,
                    fEMIS4_Monitoring.strWetSwWatchdog, fEMIS4_Monitoring.strWetFrameDelay });
            }
        }

        private void SetMonitoringValue(string strNode, string strValue)
        {
            // Nodes not listed here are ignored.
            switch (strNode)
            {
                case "FAS,MONITORING,SETUP,INTERVAL": fEMIS4_Monitoring.strInterval = strValue; break;
                case "FAS,MONITORING,SETUP,UPLOADINT": fEMIS4_Monitoring.strUploadInt = strValue; break;
                case "FAS,MONITORING,SETUP,EVENTLIMIT": fEMIS4_Monitoring.strEventLimit = strValue; break;
                case "FAS,MONITORING,SPDINTERFX,SETUP,SWWATCHDOG": fEMIS4_Monitoring.strSpdSwWatchdog = strValue; break;
                case "FAS,MONITORING,SPDINTERFX,SETUP,FRAMEDELAY": fEMIS4_Monitoring.strSpdFrameDelay = strValue; break;
                case "FAS,MONITORING,SPDINTERFX,SETUP,SCINTERVAL": fEMIS4_Monitoring.strSpdScInterval = strValue; break;
                case "FAS,MONITORING,WETINTERFX,SETUP,SWWATCHDOG": fEMIS4_Monitoring.strWetSwWatchdog = strValue; break;
                case "FAS,MONITORING,WETINTERFX,SETUP,FRAMEDELAY": fEMIS4_Monitoring.strWetFrameDelay = strValue; break;
            }
        }

        public void SetSensorDataValues(SensorType eSensorType, int iSensorNr)
        {
            fSensor_Data.sensorType = eSensorType;
            // Example: WET2 gives interface 2, and WETIN1 gives interface 1.
            fSensor_Data.InterfaceNr = (eSensorType == SensorType.SPD1 || eSensorType == SensorType.WET1 || eSensorType == SensorType.WETIN1) ? 1 : 2;
            fSensor_Data.SensorNr = iSensorNr;
            fSensor_Data.SetNodelist(eSensorType);
        }

        /// <summary>
        /// Knotenliste des Sensors mit "(Sensornummer)"
        /// </summary>
        private List<string> SensorNodesList()
        {
            // Example: node N with sensor number 3 becomes N(3); ConvertAll builds a new list and
            // leaves the sensor dialog's list unchanged.
            return fSensor_Data.strSensorDataNodesList.ConvertAll(strNode => strNode + "(" + fSensor_Data.SensorNr.ToString() + ")");
        }

        public void ReadSensorDataValues()
        {
            // Unlike StartSequence, it leaves modus and iCounter untouched; the first telegram
            // uses the node at iCounter, so the counter must be 0 and modus must already select
            // how answers are handled.
            m_strCommand = "ENQ";
            m_strNodesList = SensorNodesList();
            m_strValuesList = new List<string>();
            SendSequenceTelegram();
        }

        public void ShowSensorDataDialog()
        {
            if (fSensor_Data.ShowDialog(fEMIS4_Monitoring) == DialogResult.OK)
            {
                List<string> strNodesList = SensorNodesList();
                // ConvertAll asks the dialog for the value of each suffixed node, giving a values
                // list paired with the nodes by index.
                StartSequence(Mode.EMIS4MonitoringSensorWriteMode, "SET", strNodesList, strNodesList.ConvertAll(fSensor_Data.GetSensorDataValue));
            }
            else
            {
                // On cancel, the exchange ends the same way as after a sensor write or a sensor
                // time-out.
                modus = Mode.None;
                fEMIS4_Monitoring.EnableButton();
            }
        }

        #endregion [ EMIS4 monitoring ]

        #region [ Sensorkonfiguration Datei ]

        private void ReadSensorConfButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Jobfiles(*.job)|*.job|All files(*.*)|*.*";
            saveFileDialog.Title = "Save sensor configuration to file";
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                return;

            // modus is SensorConfigReadMode only while the modal progress dialog is open, and the
            // answers received in that time go to it.
            modus = Mode.SensorConfigReadMode;
            fEMIS4MonProgressbar = new EMIS4MonProgressbar(this, saveFileDialog.FileName, new List<string>(), false);
            DialogResult eResult = fEMIS4MonProgressbar.ShowDialog(this);
            modus = Mode.None;

            if (eResult == DialogResult.OK)
            {
                // Only an OK result writes the file; saving and loading both use Encoding.Default,
                // so a file reads back the same on the same system.
                File.WriteAllLines(saveFileDialog.FileName, fEMIS4MonProgressbar.GetConfigList(), Encoding.Default);
                SetStatusText("Sensor configuration saved to " + saveFileDialog.FileName);
            }
        }

        private void WriteSensorConfButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Jobfiles(*.job)|*.job|All files(*.*)|*.*";
            openFileDialog.Title = "Select sensor configuration file";
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;

            List<string> strConfigList = new List<string>();
            foreach (string strLine in File.ReadAllLines(openFileDialog.FileName, Encoding.Default))
            {
                // Only lines starting with SET, are kept, with that prefix removed, so SET,A=1
                // becomes A=1; the match is case-sensitive, and all other lines are skipped.
                if (strLine.StartsWith("SET,"))
                    strConfigList.Add(strLine.Substring("SET,".Length));
            }

            // A file with no SET lines leaves modus untouched and opens no dialog.
            if (strConfigList.Count == 0)
            {
                SetStatusText("No SET lines in " + openFileDialog.FileName);
                return;
            }

            modus = Mode.SensorConfigWriteMode;
            fEMIS4MonProgressbar = new EMIS4MonProgressbar(this, openFileDialog.FileName, strConfigList, true);
            if (fEMIS4MonProgressbar.ShowDialog(this) == DialogResult.OK)
                SetStatusText("Sensor configuration written from " + openFileDialog.FileName);
            // modus returns to None whatever the dialog result.
            modus = Mode.None;
        }

        #endregion [ Sensorkonfiguration Datei ]
    }
}

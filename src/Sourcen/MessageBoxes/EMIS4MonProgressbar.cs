/*
 * Modal progress dialog that runs a node-by-node data exchange through MainForm.ExchangeData, with
 * one request outstanding at a time. In write mode the given list is sent entry by entry as SET.
 * In read mode a list of indexed node names is built from MainForm's sensor data node lists, and
 * each entry is queried with ENQ. Load sends the first request, and the owner must then call
 * SendNextParameter (write) or SetReceivedSensorData (read) once per reply. Each such call
 * advances the position and sends the next request. The form refuses to close until the position
 * reaches the request count, and the collected lines come back through GetConfigList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using System.Drawing;

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    public class EMIS4MonProgressbar : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EMIS4MonProgressbar));

        /// <summary>
        /// Owner that does the actual sending. This form only picks what to send and when.
        /// </summary>
        MainForm m_formMain;

        /// <summary>
        /// m_iMax is the number of requests. m_iCurrentPos is the index of the request awaiting a
        /// reply, and it reaches m_iMax once the last reply has been handled.
        /// </summary>
        int m_iMax;
        int m_iCurrentPos;

        string m_strFileName;

        /// <summary>
        /// In write mode this becomes the same list object as m_strConfigList. In read mode the
        /// constructor fills it.
        /// </summary>
        List<string> m_strRequestList;
        /// <summary>
        /// This is the caller's own list, so read-mode answers are appended to it in place.
        /// </summary>
        List<string> m_strConfigList;

        /// <summary>
        /// true sends each config entry with SET. false queries each built node with ENQ and
        /// collects the answers.
        /// </summary>
        bool m_bWriteConfig;

        private System.ComponentModel.IContainer components;
        private ProgressBar progressBarNodes;
        private Timer NextTelegramTimer;
        private Label StatusLabel;

        public EMIS4MonProgressbar(MainForm formMain, 
                                   string strFileName, 
                                   List<string> strConfigList, 
                                   bool bWriteConfig)
        {
            InitializeComponent();

            m_formMain = formMain;
            m_strFileName = strFileName;
            m_strConfigList = strConfigList; // list for saving the configs read from EMIS4
            m_strRequestList = new List<string>(); // list for saving the nodeno's to be send to EMIS4
            m_bWriteConfig = bWriteConfig;

            if (m_bWriteConfig)
            {
                // This replaces the empty list created above. Entries are later passed to
                // ExchangeData unchanged.
                m_strRequestList = strConfigList; // Übergabe der Config-Liste zum Schreiben in das EMIS4
                m_iMax = m_strRequestList.Count;
                this.progressBarNodes.Maximum = m_iMax;
                m_iCurrentPos = 0;
            }
            else
            {
                // Requests are ordered by index first. For example, with three nodes A, B and C
                // the loop adds A(1), B(1), C(1), A(2) and so on up to C(20), which is 60
                // requests.
                for (int i = 1; i <= 20; i++)
                {
                    for (int j = 0; j < m_formMain.fSensor_Data.strSensorDataNodesList1.Count; j++)
                    {
                        m_strRequestList.Add(m_formMain.fSensor_Data.strSensorDataNodesList1[j] + "(" + i.ToString() + ")");
                    }
                }

                for (int i = 1; i <= 20; i++)
                {
                    for (int j = 0; j < m_formMain.fSensor_Data.strSensorDataNodesList2.Count; j++)
                    {
                        m_strRequestList.Add(m_formMain.fSensor_Data.strSensorDataNodesList2[j] + "(" + i.ToString() + ")");
                    }
                }

                // The wet-leg lists use indices 1 to 2, and the WetlegIn lists below use 1 to 6.
                for (int i = 1; i <= 2; i++)
                {
                    for (int j = 0; j < m_formMain.fSensor_Data.strWetlegDataNodesList1.Count; j++)
                    {
                        m_strRequestList.Add(m_formMain.fSensor_Data.strWetlegDataNodesList1[j] + "(" + i.ToString() + ")");
                    }
                }

                for (int i = 1; i <= 2; i++)
                {
                    for (int j = 0; j < m_formMain.fSensor_Data.strWetlegDataNodesList2.Count; j++)
                    {
                        m_strRequestList.Add(m_formMain.fSensor_Data.strWetlegDataNodesList2[j] + "(" + i.ToString() + ")");
                    }
                }

                for (int i = 1; i <= 6; i++)
                {
                    for (int j = 0; j < m_formMain.fSensor_Data.strWetlegInDataNodesList1.Count; j++)
                    {
                        m_strRequestList.Add(m_formMain.fSensor_Data.strWetlegInDataNodesList1[j] + "(" + i.ToString()+ ")");
                    }
                }

                for (int i = 1; i <= 6; i++)
                {
                    for (int j = 0; j < m_formMain.fSensor_Data.strWetlegInDataNodesList2.Count; j++)
                    {
                        m_strRequestList.Add(m_formMain.fSensor_Data.strWetlegInDataNodesList2[j] + "(" + i.ToString() + ")");
                    }
                }

                // The progress bar maximum equals the request count. FormClosing compares the
                // position against this value.
                m_iMax = m_strRequestList.Count;
                this.progressBarNodes.Maximum = m_iMax;
                m_iCurrentPos = 0;
            }
        }

        private void EMIS4MonProgressbar_Load(object sender, EventArgs e)
        {
            // Clears the designer placeholder text.
            StatusLabel.Text = "";
            if (m_bWriteConfig)
            {
                // Only the first request is sent here. Every later one is sent from
                // SendNextParameter or SetReceivedSensorData.
                m_formMain.ExchangeData("SET", m_strRequestList[m_iCurrentPos]);

            }
            else
            {
                m_formMain.ExchangeData("ENQ", m_strRequestList[m_iCurrentPos]);
            }
        }

        private void EMIS4MonProgressbar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close attempt while requests remain. Once m_iCurrentPos reaches the
            // maximum, the Close call in the reply handlers goes through.
            if (m_iCurrentPos < this.progressBarNodes.Maximum)
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Called once per reply in write mode. With 5 entries, the fifth call makes the position
        /// 5, which equals m_iMax, so the dialog closes instead of sending. Otherwise it moves the
        /// bar, sends the next entry and reports it in the label, the main log and the status bar.
        /// </summary>
        public void SendNextParameter()
        {
            m_iCurrentPos += 1;
            if (m_iMax == m_iCurrentPos)
            {
                Close();
                this.DialogResult = DialogResult.OK;
                return;
            }

            this.progressBarNodes.Value = m_iCurrentPos;
            m_formMain.ExchangeData("SET", m_strRequestList[m_iCurrentPos]);

            string strLog;

            strLog = "Write " + m_strRequestList[m_iCurrentPos];

            StatusLabel.Text = strLog;
            m_formMain.LogMainDebug(strLog);
            m_formMain.SetStatusText(strLog);
        }

        /// <summary>
        /// Called once per read-mode reply. A reply is stored as "SET,&lt;node&gt;=&lt;data&gt;"
        /// only when the node starts with one of the listed sensor-configuration prefixes. Replies
        /// for other nodes still count toward progress but are dropped. It then advances exactly
        /// like SendNextParameter, but sends the next request with ENQ.
        /// </summary>
        public void SetReceivedSensorData(string strNode, string strData)
        {
            StatusLabel.Text = "Read " + strNode;

            if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR") ||
                strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,SENSOR") ||
                strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,SENSOR"))
            {
                m_strConfigList.Add("SET," + strNode + "=" + strData);
            }
            else if (strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,SENSOR") ||
                    strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,SENSOR") ||
                    strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,SENSOR"))
            {
                m_strConfigList.Add("SET," + strNode + "=" + strData);
            }

            else if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP") ||
                     strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,COMP") ||
                     strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,COMP"))
            {
                m_strConfigList.Add("SET," + strNode + "=" + strData);
            }
            else if (strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,COMP") ||
                     strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,COMP") ||
                     strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,COMP"))
            {
                m_strConfigList.Add("SET," + strNode + "=" + strData);
            }
            else if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX") ||
                     strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,INDEX") ||
                     strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,INDEX"))
            {
                m_strConfigList.Add("SET," + strNode + "=" + strData);
            }
            else if (strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,INDEX") ||
                     strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,INDEX") ||
                     strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,INDEX"))
            {
                m_strConfigList.Add("SET," + strNode + "=" + strData);
            }

            else if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE"))
            {
                m_strConfigList.Add("SET," + strNode + "=" + strData);
            }
            else if (strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,TYPE"))
            {
                m_strConfigList.Add("SET," + strNode + "=" + strData);
            }


            m_iCurrentPos += 1;
            if (m_iMax == m_iCurrentPos)
            {
                Close();
                this.DialogResult = DialogResult.OK;
                return;
            }

            this.progressBarNodes.Value = m_iCurrentPos;
            m_formMain.ExchangeData("ENQ", m_strRequestList[m_iCurrentPos]);
        }

        /// <summary>
        /// Returns the list object passed to the constructor, not a copy.
        /// </summary>
        public List<string> GetConfigList()
        {
            return (m_strConfigList);
        }

        private void NextTelegramTimer_Tick(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code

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
            this.components = new System.ComponentModel.Container();
            this.progressBarNodes = new System.Windows.Forms.ProgressBar();
            this.NextTelegramTimer = new System.Windows.Forms.Timer(this.components);
            this.StatusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarNodes
            // 
            this.progressBarNodes.Location = new System.Drawing.Point(51, 28);
            this.progressBarNodes.Name = "progressBarNodes";
            this.progressBarNodes.Size = new System.Drawing.Size(496, 23);
            this.progressBarNodes.TabIndex = 0;
            // 
            // NextTelegramTimer
            // 
            this.NextTelegramTimer.Enabled = true;
            this.NextTelegramTimer.Tick += new System.EventHandler(this.NextTelegramTimer_Tick);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new System.Drawing.Point(48, 68);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(499, 13);
            this.StatusLabel.TabIndex = 8;
            this.StatusLabel.Text = "Status";
            // 
            // EMIS4MonProgressbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 90);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.progressBarNodes);
            this.Name = "EMIS4MonProgressbar";
            this.Text = "Dataexchange with EMIS4";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EMIS4MonProgressbar_FormClosing);
            this.Load += new System.EventHandler(this.EMIS4MonProgressbar_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

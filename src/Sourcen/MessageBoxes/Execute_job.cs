/*
 * Dialog that loads a job file, keeps only the lines starting with "SET", and sends them over the
 * serial port. Opening a file resets MainForm's counter, switches MainForm to ExecuteJob mode and
 * sends entry 0. ExchangeData is public and takes any index, so further entries are sent by
 * callers. Each sent entry is added to the list box and selected, framed with Build_FTL and
 * written to the port.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using log4net;
using EMIS4_Configurator.Sourcen.Serial;
using System.IO;
using System.Text;
using System.Timers;

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    public class Execute_job : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Execute_job));

        public Execute_job(MainForm oMainForm, CSerialPorts oSerialPorts)
        {
            InitializeComponent();

            _oMainForm = oMainForm;
            _oSerialPorts = oSerialPorts;
        }

        public string[] strArrJob;
        public List<string> strJobList = new List<string>();
        private CSerialPorts _oSerialPorts;
        private MainForm _oMainForm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OpenButton;
        private System.Windows.Forms.Button CloseButton;

        private void OpenButton_Click(object sender, EventArgs e)
        {
            // openfile dialog starts in the current directory
            string initialDir = System.IO.Directory.GetCurrentDirectory();

            // The list is cleared before the file dialog opens, so cancelling the dialog also
            // leaves the job list empty.
            strJobList.Clear();

            //  show dialog for selection of job-file
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Jobfiles(*.job)|*.job|All files(*.*)|*.*";
            openFileDialog.InitialDirectory = initialDir;
            openFileDialog.Title = "Select Jobfile to execute";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                TelegramListBox.Items.Clear();

                try
                {
                    // The file is read with the system's default encoding.
                    strArrJob = File.ReadAllLines(openFileDialog.FileName, Encoding.Default);

                    for (int i = 0; i < strArrJob.Length; i++)
                    {
                        // The match is case-sensitive and anchored at the line start, so lines
                        // with leading spaces or a lower-case "set" are dropped.
                        if (strArrJob[i].StartsWith("SET"))
                        {
                            strJobList.Add(strArrJob[i]);
                        }
                    }

                    if (log.IsDebugEnabled) { log.Debug("Job-Datei " + openFileDialog.FileName + " geladen"); }
                    if (log.IsDebugEnabled) { log.Debug("Job-Datei enthält " + strJobList.Count.ToString() + " Kommandos."); }
                    // With no commands, MainForm's counter and mode stay unchanged and nothing is
                    // sent.
                    if (strJobList.Count == 0)
                    {
                        _oMainForm.SetStatusText("No SET lines in " + openFileDialog.FileName);
                        return;
                    }
                    // The counter and mode are set before the first send, so they are already in
                    // place when the first telegram goes out.
                    _oMainForm.iCounter = 0;
                    _oMainForm.modus = MainForm.Mode.ExecuteJob;
                    ExchangeData(0);
                }
                catch (Exception ex)
                {
                    // Read errors, and exceptions from the first send, are logged and shown in the
                    // status bar. The dialog stays open.
                    log.Error("Exception loading jobfile : " + ex.ToString());
                    _oMainForm.SetStatusText("Could not load jobfile " + openFileDialog.FileName + ": " + ex.Message);
                }
            }
        }

        public System.Windows.Forms.ListBox TelegramListBox;

        public bool ExchangeData(int iIndex)
        {
            // Throws ArgumentOutOfRangeException unless iIndex is below strJobList.Count, so
            // callers must check the count first.
            string strTelegram = strJobList[iIndex];

            log.Debug("ExchangeData - Datastring = " + strTelegram + "; iIndex = " + iIndex.ToString());

            TelegramListBox.Items.Add(strTelegram);
            // Selecting the last item keeps the newest telegram highlighted and scrolled into
            // view.
            TelegramListBox.SelectedIndex = TelegramListBox.Items.Count - 1;

            Byte[] btNode = _oSerialPorts.Build_FTL(strTelegram);

            // tell serial port to request
            _oSerialPorts.WriteData(btNode);
            // Returns true on every path that does not throw.
            return true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Execute_job));
            this.OpenButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.TelegramListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // OpenButton
            // 
            this.OpenButton.Location = new System.Drawing.Point(30, 353);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(122, 40);
            this.OpenButton.TabIndex = 1;
            this.OpenButton.Text = "Open jobfile";
            this.OpenButton.UseVisualStyleBackColor = true;
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(328, 353);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(122, 40);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // TelegramListBox
            // 
            this.TelegramListBox.FormattingEnabled = true;
            this.TelegramListBox.ItemHeight = 15;
            this.TelegramListBox.Location = new System.Drawing.Point(30, 12);
            this.TelegramListBox.Name = "TelegramListBox";
            this.TelegramListBox.Size = new System.Drawing.Size(420, 319);
            this.TelegramListBox.TabIndex = 3;
            // 
            // Execute_job
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(472, 405);
            this.Controls.Add(this.TelegramListBox);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OpenButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Execute_job";
            this.Text = "Execute jobfile";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

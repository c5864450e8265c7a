/*
 * Shows a GSM device's signal quality, GSM mode and GPRS mode in a dialog and starts querying them
 * over a serial port. The constructor fills strGsmNodesList with three node paths, blanks the
 * three value labels, sets the main form's iCounter to 0 and sends an ENQ request for the first
 * path. Refresh repeats the last three steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EMIS4_Configurator.Sourcen.Serial;

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    public partial class GSM_Status : Form
    {
        public List<string> strGsmNodesList = new List<string>();

        #region Felder

        // Referenzen
        private CSerialPorts _oSerialPorts;
        private MainForm _oMainForm;
                   
        #endregion


        #region Konstruktor

        public GSM_Status(MainForm oMainForm, CSerialPorts oSerialPorts)
        {
            InitializeComponent();

            // The list is filled before the request below, which reads index 0, here
            // FAS,GSM,STATUS,RSSI.
            strGsmNodesList.Add("FAS,GSM,STATUS,RSSI");
            strGsmNodesList.Add("FAS,GSM,STATUS,MODE");
            strGsmNodesList.Add("FAS,GSM,GPRS,STATUS,MODE");
            
            _oMainForm = oMainForm;
            _oSerialPorts = oSerialPorts;
            
            DeleteDataFields();

            _oMainForm.iCounter = 0;
            ExchangeData("ENQ", strGsmNodesList[0]);
            
        }

        #endregion


        #region Diverse Methoden

        public bool ExchangeData(string strCommand, string strValue)
        {
            // Builds the text sent by the constructor, for example "ENQ,FAS,GSM,STATUS,RSSI". It
            // then goes through Build_FTL and is written, and the method returns true.
            string strTemp = strCommand + "," + strValue;
            byte[] bytePesCommand = _oSerialPorts.Build_FTL(strTemp);
            _oSerialPorts.WriteData(bytePesCommand);
            return true;
        }

        private void DeleteDataFields()
        {
            GSM_Mode.Text = "";
            Signalquality.Text = "";
            GPRS_Mode.Text = "";
        }

        #endregion


        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // Resets iCounter and clears the labels before asking again for the first node.
            _oMainForm.iCounter = 0;
            DeleteDataFields();
            ExchangeData("ENQ", strGsmNodesList[0]);
        }
    }
}

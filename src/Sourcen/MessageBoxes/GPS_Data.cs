/*
 * Shows GPS readings in a dialog and starts fetching them from a device over a serial port. On
 * construction and on each Refresh click, it blanks the value labels, sets the main form's
 * iCounter to 0 and sends one ENQ request for the first entry of strGpsNodesList. The value labels
 * are public, so code outside this class can write into them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EMIS4_Configurator.Sourcen.Serial;

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    public partial class GPS_Data : Form
    {
        /// <summary>
        /// These are node paths in a fixed order. Only index 0 is requested here, by the
        /// constructor and by Refresh. The list is public, so other code can read the remaining
        /// entries.
        /// </summary>
        public List<string> strGpsNodesList = new List<string> {
                                                                   "FAS,GPS,DATA,UTCTIME",
                                                                   "FAS,GPS,DATA,UTCDATE",
                                                                   "FAS,GPS,DATA,LAT",
                                                                   "FAS,GPS,DATA,LATREF",
                                                                   "FAS,GPS,DATA,LON",
                                                                   "FAS,GPS,DATA,LONREF",
                                                                   "FAS,GPS,DATA,ALTMSL",
                                                                   "FAS,GPS,DATA,SPEED",
                                                                   "FAS,GPS,DATA,COURSE"
                                                               };

        #region Felder

        // Referenzen
        private CSerialPorts _oSerialPorts;
        private MainForm _oMainForm;
                   
        #endregion


        #region Konstruktor

        public GPS_Data(MainForm oMainForm, CSerialPorts oSerialPorts)
        {
            // InitializeComponent must run first because DeleteDataFields writes to the labels it
            // creates. The references must also be stored before ExchangeData, which uses
            // _oSerialPorts.
            InitializeComponent();
            _oMainForm = oMainForm;
            _oSerialPorts = oSerialPorts;
            
            DeleteDataFields();

            _oMainForm.iCounter = 0;
            ExchangeData("ENQ", strGpsNodesList[0]);
            
        }

        #endregion


        #region Diverse Methoden

        /// <summary>
        /// Joins the command and the node path with a comma, frames the result with Build_FTL and
        /// writes the bytes. For example, "ENQ" and "FAS,GPS,DATA,UTCTIME" give
        /// "ENQ,FAS,GPS,DATA,UTCTIME". The return value is true whatever the write does.
        /// </summary>
        public bool ExchangeData(string strCommand, string strValue)
        {
            string strTemp = strCommand + "," + strValue;
            byte[] bytePesCommand = _oSerialPorts.Build_FTL(strTemp);
            _oSerialPorts.WriteData(bytePesCommand);
            return true;
        }

        /// <summary>
        /// Blanks the placeholder texts set in the designer, such as 12:45:32 for UtcTime, so no
        /// sample values remain visible.
        /// </summary>
        private void DeleteDataFields()
        {
            UtcTime.Text = "";
            UtcDate.Text = "";
            Latitude.Text = "";
            Longitude.Text = "";
            LatRef.Text = "";
            LonRef.Text = "";
            Altitude.Text = "";
            Speed.Text = "";
            Course.Text = "";
        }

        #endregion


        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // Same sequence as the constructor: the counter goes back to 0, the labels are
            // blanked, then the first node is requested again.
            _oMainForm.iCounter = 0;
            DeleteDataFields();
            ExchangeData("ENQ", strGpsNodesList[0]);
        }

    }
}

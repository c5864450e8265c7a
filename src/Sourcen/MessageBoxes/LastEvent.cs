/*
 * Dialog that shows the current last QAS-event value and lets the user enter a new one.
 */
using System;
using System.Windows.Forms;


namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
    public partial class LastEvent : Form
    {
        /// <summary>
        /// Stays null unless Set New Value is clicked.
        /// </summary>
        public string strResult;

        #region Konstruktor

        public LastEvent(string strLastQasEvent)
        {
            InitializeComponent();

            LastEventValue.Text = strLastQasEvent;

        }
        #endregion


        private void SetLastEventButton_Click(object sender, EventArgs e)
        {
            // Copied as typed, at most 7 characters and unchecked.
            strResult = NewLastEventValue.Text;

           this.DialogResult = DialogResult.OK;

        }
    }
}

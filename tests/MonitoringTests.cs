/*
 * Tests the EMIS4_Monitoring dialog and its Sensor_Data sub-dialog against the script. It covers
 * reading the monitoring setup, writing it on OK, editing one row of a speed grid and a wetleg
 * grid, and fields left empty for out-of-range values. OpenMonitoring waits until the
 * WetFrameDelay box is filled, and EditSensor waits until the monitoring OK button is enabled
 * again. This way each step starts only after the previous transfer has ended. SensorFields
 * reduces each shown field to its text before the first colon.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EMIS4_Configurator.Sourcen.MessageBoxes;
using Xunit;

namespace EMIS4_Configurator.Tests
{
    public class MonitoringTests
    {
        [Fact]
        public void MonitoringSetupIsReadAndWrittenOnOk()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                EMIS4_Monitoring fMonitoring = OpenMonitoring(oSession);
                // Values the script reports for these two fields when the dialog opens.
                Assert.Equal("3600", Emis4Session.Ui(() => fMonitoring.uploadIntTextBox.Text));
                Assert.Equal("10", Emis4Session.Ui(() => fMonitoring.SpdScIntervalTextBox.Text));

                // Only one field is changed, yet OK writes eight values, as the status line shows.
                Emis4Session.Ui(() => { fMonitoring.uploadIntTextBox.Text = "1800"; Emis4Session.Find<Button>(fMonitoring, "OK").PerformClick(); return 0; });
                Emis4Session.WaitFor(() => oSession.StatusText == "Values written to EMIS4: 8");

                fMonitoring = OpenMonitoring(oSession);
                Assert.Equal("1800", Emis4Session.Ui(() => fMonitoring.uploadIntTextBox.Text));
                // The second open reads everything again, so the written 1800 comes back from the
                // script.
                Assert.Equal("60", Emis4Session.Ui(() => fMonitoring.Interval_TextBox.Text));
            }
        }

        [Fact]
        public void SpeedInterfaceSensorIsReadAndWritten()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                EMIS4_Monitoring fMonitoring = OpenMonitoring(oSession);

                // Row 4 of the second speed grid starts with zeros; the new entries are sensor
                // list position 3, compartment 12, index 7 and type list position 2.
                Assert.Equal(new[] { "0", "0", "0", "0" }, EditSensor(oSession, fMonitoring, "dataGridViewSpdInterface2", 4, new[] { "3", "12", "7", "2" }));
                // Opening again with null only cancels and returns what was written. The log shows
                // that row 4 is written as node index 5, here COMP(5)=12.
                Assert.Equal(new[] { "3", "12", "7", "2" }, EditSensor(oSession, fMonitoring, "dataGridViewSpdInterface2", 4, null));
                Assert.Contains("SET,FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,COMP(5)=12", oSession.StandInOutput);
            }
        }

        [Fact]
        public void WetlegInterfaceSensorIsReadAndWritten()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                EMIS4_Monitoring fMonitoring = OpenMonitoring(oSession);

                // A wetleg row has no type: its field shows empty, and null skips selecting one.
                Assert.Equal(new[] { "0", "0", "0", "" }, EditSensor(oSession, fMonitoring, "dataGridViewWetInterface1", 5, new[] { "1", "24", "9", null }));
                Assert.Equal(new[] { "1", "24", "9", "" }, EditSensor(oSession, fMonitoring, "dataGridViewWetInterface1", 5, null));
                // Row 5 maps to node index 6, so the index 9 is written as INDEX(6)=9.
                Assert.Contains("SET,FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,INDEX(6)=9", oSession.StandInOutput);
            }
        }

        [Fact]
        public void AValueOutOfRangeFromTheEmis4LeavesItsFieldEmpty()
        {
            // The form is made without a session and never shown; only the sensor dialog's setters
            // are called, so no link is needed.
            MainForm oMainForm = Emis4Session.Ui(() => new MainForm());
            string[] astrFields = Emis4Session.Ui(() =>
            {
                oMainForm.fSensor_Data.DisableFields();
                // Prepares the sensor dialog for sensor 1 of SPD1 before the values are fed in.
                oMainForm.SetSensorDataValues(MainForm.SensorType.SPD1, 1);
                oMainForm.fSensor_Data.SetSpdSensorconfSensor("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR(1)", "7");
                oMainForm.fSensor_Data.SetSpdSensorsetupCompartment("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP(1)", "30");
                oMainForm.fSensor_Data.SetSpdSensorsetupIndex("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX(1)", "9");
                oMainForm.fSensor_Data.SetSpdSensorsetupType("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE(1)", "4");
                return SensorFields(oMainForm.fSensor_Data);
            });
            // Disposed on the UI thread that created the form.
            Emis4Session.Ui(() => { oMainForm.Dispose(); return 0; });

            // Sensor 7, compartment 30 and type 4 leave their fields empty, while index 9 is kept.
            Assert.Equal(new[] { "", "", "9", "" }, astrFields);
        }

        private static EMIS4_Monitoring OpenMonitoring(Emis4Session oSession)
        {
            oSession.Click("MonitoringButton");
            EMIS4_Monitoring fMonitoring = Emis4Session.WaitForForm<EMIS4_Monitoring>();
            // The dialog counts as loaded once this box is no longer empty.
            Emis4Session.WaitFor(() => Emis4Session.Ui(() => fMonitoring.WetFrameDelayTextBox.Text) != "");
            return fMonitoring;
        }

        /// <summary>
        /// Presses a grid's sensor button, returns the values the sensor dialog shows (sensor, compartment, index, type),
        /// enters the new ones and presses OK (Cancel when there are none); waits until the transfer has ended.
        /// </summary>
        private static string[] EditSensor(Emis4Session oSession, EMIS4_Monitoring fMonitoring, string strGrid, int iRow, string[] astrNewValues)
        {
            DataGridView oGrid = Emis4Session.Find<DataGridView>(fMonitoring, strGrid);
            // OnCellContentClick is protected, so reflection calls it to act as a click on column
            // 0 of the row.
            MethodInfo oOnCellContentClick = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
            // BeginInvoke, because the handler opens the modal Sensor_Data dialog and Invoke would
            // not return until that dialog closed.
            fMonitoring.BeginInvoke(new Action(() => oOnCellContentClick.Invoke(oGrid, new object[] { new DataGridViewCellEventArgs(0, iRow) })));

            Sensor_Data fSensor_Data = Emis4Session.WaitForForm<Sensor_Data>();
            // Waits until the dialog has enabled the compartment box, taken as a sign that its
            // values are loaded.
            Emis4Session.WaitFor(() => Emis4Session.Ui(() => Emis4Session.Find<TextBox>(fSensor_Data, "compartmentTextBox").Enabled));
            string[] astrShown = Emis4Session.Ui(() => SensorFields(fSensor_Data));

            Emis4Session.Ui(() =>
            {
                if (astrNewValues != null)
                {
                    // Sensor and type are picked by list position, so these strings must parse as
                    // integers within the combo lists.
                    Emis4Session.Find<ComboBox>(fSensor_Data, "sensorComboBox").SelectedIndex = int.Parse(astrNewValues[0]);
                    Emis4Session.Find<TextBox>(fSensor_Data, "compartmentTextBox").Text = astrNewValues[1];
                    Emis4Session.Find<TextBox>(fSensor_Data, "indexTextBox").Text = astrNewValues[2];
                    if (astrNewValues[3] != null)
                        Emis4Session.Find<ComboBox>(fSensor_Data, "typeComboBox").SelectedIndex = int.Parse(astrNewValues[3]);
                }
                Emis4Session.Find<Button>(fSensor_Data, astrNewValues != null ? "OK" : "Cancel").PerformClick();
                return 0;
            });
            // The monitoring dialog's OK button is enabled again once the transfer has ended.
            Emis4Session.WaitFor(() => Emis4Session.Ui(() => Emis4Session.Find<Button>(fMonitoring, "OK").Enabled));
            return astrShown;
        }

        /// <summary> sensor, compartment, index and type as the dialog shows them </summary>
        private static string[] SensorFields(Sensor_Data fSensor_Data)
        {
            return new[] { "sensorComboBox", "compartmentTextBox", "indexTextBox", "typeComboBox" }
                .Select(s => Emis4Session.Find<Control>(fSensor_Data, s).Text.Split(':')[0].Trim()).ToArray();
        }
    }
}

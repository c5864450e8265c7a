/*
 * Checks that the GPS and GSM status windows show the values the script reports. It also checks
 * that a node the script answers with NAK leaves only its own label empty. Each test waits for one
 * label to reach its expected value before checking the others.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EMIS4_Configurator.Sourcen.MessageBoxes;
using Xunit;

namespace EMIS4_Configurator.Tests
{
    public class StatusWindowTests
    {
        [Fact]
        public void GpsDataWindowShowsTheEmis4Values()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                oSession.Click("GpsDataButton");
                GPS_Data fGPS_Data = Emis4Session.WaitForForm<GPS_Data>();
                // Waits on Course, then expects every other label to be filled by the time it is
                // shown.
                Emis4Session.WaitFor(() => Emis4Session.Ui(() => fGPS_Data.Course.Text) == "259.3");

                Assert.Equal(new[] { "12:45:32", "2026-12-10", "5338.5777", "N", "00953.4777", "E", "123", "87.5", "259.3" },
                    Emis4Session.Ui(() => new[] { fGPS_Data.UtcTime, fGPS_Data.UtcDate, fGPS_Data.Latitude, fGPS_Data.LatRef, fGPS_Data.Longitude,
                                                  fGPS_Data.LonRef, fGPS_Data.Altitude, fGPS_Data.Speed, fGPS_Data.Course }.Select(l => l.Text).ToArray()));
            }
        }

        [Fact]
        public void GsmStatusWindowShowsTheEmis4Values()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                oSession.Click("GsmStatusButton");
                GSM_Status fGSM_Status = Emis4Session.WaitForForm<GSM_Status>();
                // Waits on GPRS_Mode before reading the other two labels.
                Emis4Session.WaitFor(() => Emis4Session.Ui(() => fGSM_Status.GPRS_Mode.Text) == "Online");

                Assert.Equal("22", Emis4Session.Ui(() => fGSM_Status.Signalquality.Text));
                Assert.Equal("Registered", Emis4Session.Ui(() => fGSM_Status.GSM_Mode.Text));
            }
        }

        [Fact]
        public void ANodeAnsweredWithNakLeavesItsLabelEmptyAndTheRestFill()
        {
            string strNodeFile = Path.GetTempFileName();
            // Drops the latitude node from the node file, so the script answers that query with
            // NAK.
            File.WriteAllLines(strNodeFile, File.ReadAllLines(Path.Combine(Emis4Session.strRepository, "stubs", "emis4_nodes.txt")).Where(s => !s.StartsWith("FAS,GPS,DATA,LAT=")));

            using (Emis4Session oSession = new Emis4Session(strNodeFile))
            {
                oSession.Click("GpsDataButton");
                GPS_Data fGPS_Data = Emis4Session.WaitForForm<GPS_Data>();
                Emis4Session.WaitFor(() => Emis4Session.Ui(() => fGPS_Data.Course.Text) == "259.3");

                // Latitude stays empty while LatRef is still filled, so the NAK did not stop the
                // remaining queries.
                Assert.Equal("", Emis4Session.Ui(() => fGPS_Data.Latitude.Text));
                Assert.Equal("N", Emis4Session.Ui(() => fGPS_Data.LatRef.Text));
            }
        }
    }
}

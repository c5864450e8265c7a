/*
 * Drives the Device and LastEvent dialogs of the main window against the Python EMIS4 script
 * through Emis4Session. The tests check that values read from the device are shown, that
 * confirming writes new values, and that Cancel leaves the device as it was. Each helper clicks a
 * main-window button without blocking and waits for the modal dialog to appear. It then reads,
 * types and clicks in one call on the UI thread.
 */
using System.Linq;
using System.Windows.Forms;
using EMIS4_Configurator.Sourcen.MessageBoxes;
using Xunit;

namespace EMIS4_Configurator.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void DeviceValuesAreWrittenOnOkAndLeftOnCancel()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                // The first open shows the values the script starts with and writes three new
                // ones. The status line must report three written values before the next open, or
                // that open could show values from before the write.
                Assert.Equal(new[] { "EMIS4-0815", "47110815", "HH-EM 404" }, OpenDevice(oSession, new[] { "EMIS4-4711", "99", "HB-XY 1" }, "OK"));
                Emis4Session.WaitFor(() => oSession.StatusText == "Values written to EMIS4: 3");

                // Opening again must show the values written in the first step. Typing other text
                // and pressing Cancel, then opening with no typing at all, both leave those values
                // unchanged.
                Assert.Equal(new[] { "EMIS4-4711", "99", "HB-XY 1" }, OpenDevice(oSession, new[] { "CANCELLED", "1", "2" }, "Cancel"));
                Assert.Equal(new[] { "EMIS4-4711", "99", "HB-XY 1" }, OpenDevice(oSession, null, "Cancel"));
            }
        }

        [Fact]
        public void LastEventIsWrittenOnSetNewValueAndLeftOnCancel()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                // SetLastEventButton writes one value; waiting for the status line makes the next
                // open show the written "777".
                Assert.Equal("12345", OpenLastEvent(oSession, "777", "SetLastEventButton"));
                Emis4Session.WaitFor(() => oSession.StatusText == "Values written to EMIS4: 1");

                Assert.Equal("777", OpenLastEvent(oSession, "888", "Cancel"));
                Assert.Equal("777", OpenLastEvent(oSession, null, "Cancel"));
            }
        }

        /// <summary> Opens the Device dialog, returns the values it shows, types the new ones and presses the button </summary>
        private static string[] OpenDevice(Emis4Session oSession, string[] astrNewValues, string strButton)
        {
            oSession.Click("DeviceButton");
            Device fDevice = Emis4Session.WaitForForm<Device>();
            // Reading, typing and clicking share one Invoke, so the shown values are captured
            // before the button closes the dialog.
            return Emis4Session.Ui(() =>
            {
                TextBox[] aoFields = new[] { "DeviceName", "Serial", "Vehiclename" }.Select(s => Emis4Session.Find<TextBox>(fDevice, s)).ToArray();
                string[] astrShown = aoFields.Select(t => t.Text).ToArray();
                // Null new values skip all typing; otherwise the array needs at least three
                // entries, one for each field in this order.
                for (int i = 0; astrNewValues != null && i < aoFields.Length; i++)
                    aoFields[i].Text = astrNewValues[i];
                Emis4Session.Find<Button>(fDevice, strButton).PerformClick();
                return astrShown;
            });
        }

        private static string OpenLastEvent(Emis4Session oSession, string strNewValue, string strButton)
        {
            oSession.Click("LastEventButton");
            LastEvent fLastEvent = Emis4Session.WaitForForm<LastEvent>();
            return Emis4Session.Ui(() =>
            {
                // The current value comes from a label, and the new one is typed into a separate
                // text box.
                string strShown = Emis4Session.Find<Label>(fLastEvent, "LastEventValue").Text;
                if (strNewValue != null)
                    Emis4Session.Find<TextBox>(fLastEvent, "NewLastEventValue").Text = strNewValue;
                Emis4Session.Find<Button>(fLastEvent, strButton).PerformClick();
                return strShown;
            });
        }
    }
}

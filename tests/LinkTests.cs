/*
 * Tests CSerialPorts against the Python script: connecting from MainForm, a port built from
 * settings alone, answers reaching ReceivedValueHandler, and the framing rules. Listen records
 * each handler call as "node=data" in a locked list, because the handler may run off the test
 * thread; Received searches that list. Frame builds a complete frame: STX, a type character, the
 * content, ETX, then a CRC16 over all of these written as four hex digits. That lets a test feed
 * bytes straight into AnalyzeIncomingFTL as if they had been read from the port.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EMIS4_Configurator.Sourcen.MessageBoxes;
using System.Windows.Forms;
using EMIS4_Configurator.Sourcen.Serial;
using N_ConverterMethods;
using Xunit;

namespace EMIS4_Configurator.Tests
{
    public class LinkTests
    {
        [Fact]
        public void MainFormConnectsAndAnEnqComesBackToTheHandler()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                // StartsWith, because more text may follow the link path.
                Assert.StartsWith("Connected to " + oSession.strLink, oSession.StatusText);
                List<string> strReceived = Listen(oSession.oMainForm.oSerialPorts);

                // ExchangeData is called on the UI thread, but the answer comes back later through
                // the handler, so the test polls for it.
                Emis4Session.Ui(() => oSession.oMainForm.ExchangeData("ENQ", "FAS,QAS,LASTEVENT"));

                Emis4Session.WaitFor(() => Received(strReceived, "FAS,QAS,LASTEVENT=12345"));
            }
        }

        [Fact]
        public void AWrongPortShowsTheFailureAndTheJobsStayLocked()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                Emis4Session.Ui(() =>
                {
                    Emis4Session.Find<Button>(oSession.oMainForm, "DisconnectButton").PerformClick();
                    // A path that does not exist, so opening the port must fail.
                    Emis4Session.Find<ComboBox>(oSession.oMainForm, "PortComboBox").Text = oSession.strLink + "-missing";
                    Emis4Session.Find<Button>(oSession.oMainForm, "ConnectButton").PerformClick();
                    return 0;
                });

                Assert.Equal("Could not open port " + oSession.strLink + "-missing", oSession.StatusText);
                // Functions that need the link stay disabled after the failed connect.
                Assert.False(Emis4Session.Ui(() => Emis4Session.Find<Button>(oSession.oMainForm, "GpsDataButton").Enabled));
            }
        }

        [Fact]
        public void APortBuiltFromItsSettingsAloneSendsAndReceives()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                // The main form's port is closed first, so only the new port uses the link path.
                Emis4Session.Ui(() => { Emis4Session.Find<Button>(oSession.oMainForm, "DisconnectButton").PerformClick(); return 0; });
                // All settings, including the link path as port name, are given as strings.
                CSerialPorts oSerialPorts = new CSerialPorts("9600", "None", "One", "8", oSession.strLink);
                List<string> strReceived = Listen(oSerialPorts);
                Assert.True(oSerialPorts.OpenPort());
                try
                {
                    // Build_FTL frames the telegram and WriteData sends those bytes; both must
                    // return true.
                    Assert.True(oSerialPorts.WriteData(oSerialPorts.Build_FTL("ENQ,FAS,QAS,LASTEVENT")));
                    Emis4Session.WaitFor(() => Received(strReceived, "FAS,QAS,LASTEVENT=12345"));
                }
                finally
                {
                    // The port is closed even when an assertion fails, so Dispose does not find it
                    // still open.
                    oSerialPorts.ClosePort();
                }
            }
        }

        [Fact]
        public void LinkRules()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                CSerialPorts oSerialPorts = oSession.oMainForm.oSerialPorts;
                List<string> strReceived = Listen(oSerialPorts);

                // a NAK reaches the handler as ("NAK","NAK")
                Emis4Session.Ui(() => oSession.oMainForm.ExchangeData("ENQ", "FAS,NO,SUCH,NODE"));
                Emis4Session.WaitFor(() => Received(strReceived, "NAK=NAK"));

                // a frame with a bad checksum is answered with TEF
                byte[] abyBad = Frame('e', "ENQ,FAS,QAS,LASTEVENT=1");
                // Flips the lowest bit of the last checksum character, which changes it, so the
                // CRC no longer matches.
                abyBad[abyBad.Length - 1] ^= 0x01;
                oSerialPorts.AnalyzeIncomingFTL(abyBad);
                // The script logs the program's reply to the bad frame as received with type T.
                Emis4Session.WaitFor(() => oSession.StandInOutput.Contains("recv: T"));
                Emis4Session.WaitFor(() => { lock (strReceived) return strReceived.Count(s => s == "NAK=NAK") == 2; }); // the stand-in's answer to TEF

                // a received TEF makes the program send its last telegram again
                oSerialPorts.Build_FTL("ENQ,FAS,DEVICE,SERIAL");
                // A type 't' frame with empty content.
                oSerialPorts.AnalyzeIncomingFTL(Frame('t', ""));
                Emis4Session.WaitFor(() => Received(strReceived, "FAS,DEVICE,SERIAL=47110815"));

                // a content char below 0x20 is not delivered, the next good frame is
                oSerialPorts.AnalyzeIncomingFTL(Frame('e', "ENQ,FAS,BAD\u0001CHAR=1"));
                oSerialPorts.AnalyzeIncomingFTL(Frame('e', "ENQ,FAS,GOOD=2"));
                Emis4Session.WaitFor(() => Received(strReceived, "FAS,GOOD=2"));
                // Checked only after the good frame has arrived.
                lock (strReceived)
                    Assert.DoesNotContain(strReceived, s => s.Contains("BAD"));

                // frames that arrive together in one read of 996 bytes or more are each delivered
                string strLong = new string('7', 200);
                // Each frame has 13 + 200 content characters, plus STX, type and ETX, plus 4 CRC
                // digits, which is 220 bytes. Five frames give 1100 bytes in one call.
                oSerialPorts.AnalyzeIncomingFTL(Enumerable.Repeat(Frame('e', "ENQ,FAS,LONG=" + strLong), 5).SelectMany(a => a).ToArray());
                Emis4Session.WaitFor(() => { lock (strReceived) return strReceived.Count(s => s == "FAS,LONG=" + strLong) == 5; });
            }
        }

        [Fact]
        public void NoAnswerEndsTheSequenceWithATimeOutInTheStatusBar()
        {
            using (Emis4Session oSession = new Emis4Session())
            {
                // SIGSTOP freezes the script so the program's request gets no answer; this relies
                // on a Unix kill command.
                Process.Start("kill", "-STOP " + oSession.iStandInId).WaitForExit();
                oSession.Click("LastEventButton");

                Emis4Session.WaitFor(() => oSession.StatusText == "No answer from EMIS4 (time-out)");

                // SIGCONT resumes the script, which then answers the waiting request late.
                Process.Start("kill", "-CONT " + oSession.iStandInId).WaitForExit();
                Emis4Session.WaitFor(() => oSession.StandInOutput.Contains("ENQ,FAS,QAS,LASTEVENT=12345"));
                // Gives the late answer time to reach the program; even then, no LastEvent dialog
                // may be visible.
                System.Threading.Thread.Sleep(500);
                Assert.DoesNotContain(Emis4Session.Ui(() => Application.OpenForms.OfType<LastEvent>().ToList()), f => f.Visible);
            }
        }

        private static List<string> Listen(CSerialPorts oSerialPorts)
        {
            List<string> strReceived = new List<string>();
            // Adds are locked because the handler may run on another thread; every read locks the
            // same list.
            oSerialPorts.ReceivedValueHandler += (sender, e) => { lock (strReceived) strReceived.Add(e.strNode + "=" + e.strData); };
            return strReceived;
        }

        private static bool Received(List<string> strReceived, string strNodeValue)
        {
            lock (strReceived)
                return strReceived.Contains(strNodeValue);
        }

        private static byte[] Frame(char chType, string strContent)
        {
            string strFrame = "\u0002" + chType + strContent + "\u0003";
            // The CRC covers the whole frame string, STX and ETX included, and is written as four
            // upper-case hex digits.
            return CConverterMethods.StringToByteArray(strFrame + CSerialReadBuffer.Build_CRC16(strFrame, strFrame.Length).ToString("X4"));
        }
    }
}

/*
 * Runs job files through the Execute_job dialog and checks what reaches the script. Every SET line
 * is sent, lines starting with ';' are skipped, and a file with no SET lines is refused with a
 * status message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EMIS4_Configurator.Sourcen.MessageBoxes;
using Xunit;

namespace EMIS4_Configurator.Tests
{
    public class ExecuteJobTests
    {
        [Fact]
        public void JobfileSendsEachSetLineAndSkipsTheComment()
        {
            string strJobFile = Path.GetTempFileName();
            File.WriteAllLines(strJobFile, new[] { "SET,FAS,QAS,LASTEVENT=4242", "; SET,FAS,DEVICE,SERIAL=0", "SET,FAS,DEVICE,SERIAL=1234" });

            using (Emis4Session oSession = new Emis4Session())
            {
                oSession.Click("ExecuteJobButton");
                Execute_job fExecute_job = Emis4Session.WaitForForm<Execute_job>();
                // OpenButton opens a modal file dialog, so it is clicked with BeginInvoke, leaving
                // the test thread free to answer it in ChooseFile.
                fExecute_job.BeginInvoke(new Action(() => Emis4Session.Find<Button>(fExecute_job, "OpenButton").PerformClick()));
                Emis4Session.ChooseFile(strJobFile);

                Emis4Session.WaitFor(() => oSession.StatusText == "Jobfile executed: 2 lines sent");
                Assert.Equal(new[] { "SET,FAS,QAS,LASTEVENT=4242", "SET,FAS,DEVICE,SERIAL=1234" },
                    Emis4Session.Ui(() => fExecute_job.TelegramListBox.Items.Cast<string>().ToArray()));
                // In the script's output, each SET line must be followed directly by a "send: a"
                // line.
                Assert.Contains(" SET,FAS,QAS,LASTEVENT=4242\nsend: a\n", oSession.StandInOutput);
                Assert.Contains(" SET,FAS,DEVICE,SERIAL=1234\nsend: a\n", oSession.StandInOutput);
                // No part of the commented-out line may reach the script.
                Assert.DoesNotContain("SERIAL=0", oSession.StandInOutput);

                // a job file without SET lines is not executed, the status bar says so
                File.WriteAllLines(strJobFile, new[] { "; SET,FAS,DEVICE,SERIAL=0" });
                // The same Execute_job dialog stays open and is used again for the second file.
                fExecute_job.BeginInvoke(new Action(() => Emis4Session.Find<Button>(fExecute_job, "OpenButton").PerformClick()));
                Emis4Session.ChooseFile(strJobFile);
                Emis4Session.WaitFor(() => oSession.StatusText == "No SET lines in " + strJobFile);
            }
        }
    }
}

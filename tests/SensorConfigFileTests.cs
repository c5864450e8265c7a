/*
 * Round-trips the sensor configuration through a job file. It reads the configuration from the
 * script into a file, changes two lines, writes the file back, then reads again and checks that
 * both changes arrived. A second test checks that a file without SET lines is refused before any
 * progress bar opens.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EMIS4_Configurator.Sourcen.MessageBoxes;
using Xunit;

namespace EMIS4_Configurator.Tests
{
    public class SensorConfigFileTests
    {
        [Fact]
        public void ConfigurationIsReadIntoAFileAndWrittenBackFromIt()
        {
            string strNodeFile = Path.GetTempFileName();
            // The node file is the stub's list plus one extra node, so the read must also return
            // TYPE(20) of SPDINTERF2 with value 3.
            File.WriteAllLines(strNodeFile, File.ReadAllLines(Path.Combine(Emis4Session.strRepository, "stubs", "emis4_nodes.txt"))
                .Concat(new[] { "FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,TYPE(20)=3" }));
            // A fresh name that does not exist yet, so the save dialog creates the file.
            string strConfigFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".job");

            using (Emis4Session oSession = new Emis4Session(strNodeFile))
            {
                oSession.Click("ReadSensorConfButton");
                Emis4Session.ChooseFile(strConfigFile);
                // Allows 60 seconds, because reading the whole configuration takes many exchanges.
                Emis4Session.WaitFor(() => oSession.StatusText == "Sensor configuration saved to " + strConfigFile, 60000);

                List<string> strLines = File.ReadAllLines(strConfigFile).ToList();
                // The read must produce exactly 208 lines.
                Assert.Equal(208, strLines.Count);
                Assert.Contains("SET,FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR(1)=0", strLines);
                Assert.Contains("SET,FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,TYPE(20)=3", strLines);
                Assert.Contains("SET,FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,INDEX(6)=0", strLines);

                // Each replacement matches only if the read wrote value 0 there; all other lines
                // go back unchanged.
                File.WriteAllLines(strConfigFile, strLines.Select(s => s.Replace("SPDINTERF1,SENSORCONF,IN,COMP(3)=0", "SPDINTERF1,SENSORCONF,IN,COMP(3)=17")
                                                                        .Replace("WETINTERF2,SENSORCONF,IN,SENSOR(2)=0", "WETINTERF2,SENSORCONF,IN,SENSOR(2)=1")));
                oSession.Click("WriteSensorConfButton");
                Emis4Session.ChooseFile(strConfigFile);
                Emis4Session.WaitFor(() => oSession.StatusText == "Sensor configuration written from " + strConfigFile, 60000);

                // Deleted, so the next read must create the file anew.
                File.Delete(strConfigFile);
                oSession.Click("ReadSensorConfButton");
                Emis4Session.ChooseFile(strConfigFile);
                Emis4Session.WaitFor(() => oSession.StatusText == "Sensor configuration saved to " + strConfigFile, 60000);
                strLines = File.ReadAllLines(strConfigFile).ToList();
                Assert.Contains("SET,FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP(3)=17", strLines);
                Assert.Contains("SET,FAS,MONITORING,WETINTERF2,SENSORCONF,IN,SENSOR(2)=1", strLines);
            }
        }

        [Fact]
        public void AFileWithoutSetLinesOpensNoProgressBar()
        {
            string strConfigFile = Path.GetTempFileName();
            File.WriteAllLines(strConfigFile, new[] { "; no SET line", "ENQ,FAS,QAS,LASTEVENT" });

            using (Emis4Session oSession = new Emis4Session())
            {
                oSession.Click("WriteSensorConfButton");
                Emis4Session.ChooseFile(strConfigFile);

                Emis4Session.WaitFor(() => oSession.StatusText == "No SET lines in " + strConfigFile);
                // The refusal comes before any EMIS4MonProgressbar opens.
                Assert.Empty(Emis4Session.Ui(() => Application.OpenForms.OfType<EMIS4MonProgressbar>().ToList()));
            }
        }
    }
}

/*
 * Sets up one environment per test. It starts the Python EMIS4 script on a fresh temporary link
 * path, waits until the script has created that path, then shows MainForm on a shared UI thread
 * and connects it to the path. All form access goes through Ui, which marshals onto that one STA
 * thread through a hidden control. Click only posts its work, so a modal dialog opened by the
 * click does not block the test thread. WaitFor polls conditions, and Dispose cancels modal
 * dialogs, disconnects, closes the form and kills the script. Test parallelization is off because
 * all sessions share one UI thread and Application.OpenForms.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EMIS4_Configurator.Tests
{
    /// <summary>
    /// One EMIS4 stand-in (stubs/emis4_standin.py) and one MainForm connected to it, the form on the
    /// test run's single UI thread.
    /// </summary>
    public sealed class Emis4Session : IDisposable
    {
        /// <summary>
        /// Static, so the UI thread is started once for the whole run, on first use of the class,
        /// and every session shares it.
        /// </summary>
        private static readonly Control s_oInvoker = StartUiThread();

        public static readonly string strRepository = FindRepository();
        /// <summary>
        /// A GUID-based name per session, so the link path of one test never meets another's; the
        /// script receives this path and creates it.
        /// </summary>
        public readonly string strLink = Path.Combine(Path.GetTempPath(), "emis4-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm oMainForm;
        private readonly Process m_oStandIn;
        private readonly StringBuilder m_strStandInOutput = new StringBuilder();

        public Emis4Session(string strNodeFile = null)
        {
            // Arguments are the script path, the link path and, only when given, a node file. Each
            // is quoted so a path with spaces stays one argument.
            m_oStandIn = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(strRepository, "stubs", "emis4_standin.py") + "\" \"" + strLink + "\"" + (strNodeFile == null ? "" : " \"" + strNodeFile + "\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output lines arrive on another thread; the lock pairs with the one in StandInOutput
            // so a reader never sees the builder mid-append.
            m_oStandIn.OutputDataReceived += (sender, e) => { lock (m_strStandInOutput) m_strStandInOutput.AppendLine(e.Data); };
            m_oStandIn.BeginOutputReadLine();
            // The form connects only after the script has created the link path, since opening a
            // missing path fails.
            WaitFor(() => File.Exists(strLink));

            oMainForm = Ui(() => { MainForm oForm = new MainForm(); oForm.Show(); return oForm; });
            // Connects the way a user would: the link path goes into the port combo box, then
            // Connect is pressed.
            Ui(() => { Find<ComboBox>(oMainForm, "PortComboBox").Text = strLink; Find<Button>(oMainForm, "ConnectButton").PerformClick(); return 0; });
        }

        public int iStandInId
        {
            get { return m_oStandIn.Id; }
        }

        public string StandInOutput
        {
            get { lock (m_strStandInOutput) return m_strStandInOutput.ToString(); }
        }

        public string StatusText
        {
            // The first status strip item is the result line that the tests wait on.
            get { return Ui(() => ((StatusStrip)Find<Control>(oMainForm, "StatusStrip")).Items[0].Text); }
        }

        /// <summary> Clicks a button of the main window without waiting, as it may open a modal dialog </summary>
        public void Click(string strButton)
        {
            // BeginInvoke returns at once; Invoke would keep the test thread waiting until a modal
            // dialog opened by the click was closed.
            s_oInvoker.BeginInvoke(new Action(() => Find<Button>(oMainForm, strButton).PerformClick()));
        }

        public static T Ui<T>(Func<T> fnAction)
        {
            return (T)s_oInvoker.Invoke(fnAction);
        }

        public static T Find<T>(Control oParent, string strName) where T : Control
        {
            // Searches all nested controls; Single throws when the name is missing or occurs more
            // than once.
            return (T)oParent.Controls.Find(strName, true).Single();
        }

        /// <summary> Waits until an open visible form of type T is there </summary>
        public static T WaitForForm<T>() where T : Form
        {
            T oForm = null;
            // Only visible forms count, so a hidden form of the same type left from an earlier
            // step is not picked up.
            WaitFor(() => (oForm = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null);
            return oForm;
        }

        public static void WaitFor(Func<bool> fnCondition, int iMilliseconds = 20000)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (!fnCondition())
            {
                // The limit is checked only after a false result, so a condition that is already
                // true returns at once; on time-out the assertion fails the test.
                Assert.True(oWatch.ElapsedMilliseconds < iMilliseconds, "timed out waiting");
                Thread.Sleep(50);
            }
        }

        /// <summary> Answers the file dialog that is open with the given file name </summary>
        public static void ChooseFile(string strFileName)
        {
            Form oDialog = null;
            // The file dialog is found as a visible top-level form by its runtime type name
            // "DialogForm".
            WaitFor(() => (oDialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm"))) != null);
            Ui(() =>
            {
                Control[] aoControls = Descendants(oDialog).ToArray();
                // The file name box is the one control of exactly type ComboBox with an editable
                // drop-down style; the exact type check leaves out subclasses.
                aoControls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = strFileName;
                // The first button labelled Open or Save, so the same code answers both open and
                // save dialogs.
                aoControls.OfType<Button>().First(c => c.Text == "Open" || c.Text == "Save").PerformClick();
                return 0;
            });
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control oParent)
        {
            // Depth-first: each child is yielded before its own descendants.
            foreach (Control oChild in oParent.Controls)
            {
                yield return oChild;
                foreach (Control oGrandChild in Descendants(oChild))
                    yield return oGrandChild;
            }
        }

        public void Dispose()
        {
            Ui(() =>
            {
                // ToList copies the forms first, because setting DialogResult closes a modal form
                // and so changes OpenForms.
                foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(f => f != oMainForm && f.Modal).ToList())
                    oForm.DialogResult = DialogResult.Cancel;
                return 0;
            });
            // Waits until every other form is hidden, so no dialog is still busy when the port is
            // disconnected.
            WaitFor(() => Ui(() => Application.OpenForms.Cast<Form>().All(f => f == oMainForm || !f.Visible)));
            Ui(() => { Find<Button>(oMainForm, "DisconnectButton").PerformClick(); oMainForm.Close(); return 0; });
            m_oStandIn.Kill();
            m_oStandIn.WaitForExit();
        }

        private static Control StartUiThread()
        {
            Control oInvoker = null;
            ManualResetEvent oReady = new ManualResetEvent(false);
            Thread oThread = new Thread(() =>
            {
                oInvoker = new Control();
                // CreateControl makes the handle on this thread, which ties Invoke and BeginInvoke
                // on this control to it.
                oInvoker.CreateControl();
                oReady.Set();
                // Application.Run with no form runs the message loop for good; IsBackground lets
                // the test process exit anyway.
                Application.Run();
            });
            oThread.IsBackground = true;
            // WinForms forms and file dialogs need a single-threaded apartment.
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            // Blocks until the control exists, so the returned reference is set.
            oReady.WaitOne();
            return oInvoker;
        }

        private static string FindRepository()
        {
            string strDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binary's folder to the first ancestor that holds the stub
            // script, and uses that as the repository root.
            while (!File.Exists(Path.Combine(strDirectory, "stubs", "emis4_standin.py")))
                strDirectory = Path.GetDirectoryName(strDirectory.TrimEnd(Path.DirectorySeparatorChar));
            return strDirectory;
        }
    }
}

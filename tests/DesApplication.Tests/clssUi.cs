using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DesApplication;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesApplication.Tests
{
    /// <summary>
    /// Drives the program's forms as a person would: frmMain shown on a UI thread of its own,
    /// its buttons clicked, the dialog they open found and worked from inside its modal loop.
    /// </summary>
    internal static class clssUi
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Shows frmMain as Program.Main does and runs act on its thread. frmMain is hidden, not
        /// closed, at the end: closing it ends the process (frmMain_FormClosing).
        /// </summary>
        public static void funRun(Action<frmMain> act)
        {
            Exception err = null;
            Thread thread = new Thread(() =>
            {
                frmMain frm = null;
                try
                {
                    frm = new frmMain();
                    frm.Show();
                    funPump(300);
                    act(frm);
                    // No look-up of this window may run on into the next test.
                    funWaitLookUp(frm);
                }
                catch (Exception ex) { err = ex; }
                finally { if (frm != null) frm.Hide(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
        }

        /// <summary>
        /// Clicks the owner's button and, once the form named strForm is up, runs drive on it
        /// and closes it, so the click (ShowDialog) returns.
        /// </summary>
        public static void funOpen(Form owner, string strButton, string strForm, Action<Form> drive)
        {
            funOpen(strForm, drive, () => funField<Button>(owner, strButton).PerformClick());
        }

        public static void funOpen(string strForm, Action<Form> drive, Action open)
        {
            Exception err = null;
            bool isSeen = false;
            System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer { Interval = 50 };
            tm.Tick += (s, e) =>
            {
                Form frm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == strForm && f.Visible);
                if (frm == null) return;
                tm.Stop();
                isSeen = true;
                try { drive(frm); }
                catch (Exception ex) { err = ex; }
                finally { frm.Close(); }
            };
            tm.Start();
            open();
            tm.Dispose();
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
            Assert.True(isSeen, strForm + " did not open");
        }

        /// <summary>
        /// Presses Start and pumps events until the Start button says "Done".
        /// </summary>
        public static void funRunToDone(Form frm, int intSpeed)
        {
            Button btnStart = funField<Button>(frm, "btnStart");
            btnStart.PerformClick();
            clssFixed.Speed = Math.Max(clssFixed.Speed, intSpeed);
            funWait(() => btnStart.Text == "Done", 900);
        }

        public static void funWait(Func<bool> isDone, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!isDone())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }

        public static void funPump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        }

        public static T funField<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static DesStubs.clssStubs Stubs;

        /// <summary>
        /// Starts the stand-ins once for the whole run and points the program at the database
        /// named in its own App.config.
        /// </summary>
        public static DesStubs.clssStubs funStubs()
        {
            if (Stubs == null)
                Stubs = new DesStubs.clssStubs(funFolder());
            clssFixed.dbConnectionString = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.IO.Path.Combine(funFolder(), "DesApplication.exe"))
                .ConnectionStrings.ConnectionStrings["dbDesAlgo"].ConnectionString;
            return Stubs;
        }

        /// <summary>The build folder (not the test runner's shadow copy).</summary>
        public static string funFolder()
        {
            return System.IO.Path.GetDirectoryName(new Uri(typeof(clssUi).Assembly.CodeBase).LocalPath);
        }

        /// <summary>Waits for the start-up look-up that frmMain_Load began.</summary>
        public static void funWaitLookUp(frmMain frm)
        {
            funWait(() => !funField<bool>(frm, "ThradWorkingLocal"), 60);
            funPump(300);
        }
    }
}

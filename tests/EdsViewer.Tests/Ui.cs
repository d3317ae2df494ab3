using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EDS.Tests
{
    /// <summary>
    /// Drives the program's forms from a test: a UI thread, message pumping, answers to modal
    /// dialogs and access to the forms' private members.
    /// </summary>
    internal static class Ui
    {
        const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

        static Exception _answerError;

        /// <summary>
        /// Runs pAction on a new STA thread, as the program's UI thread, and rethrows what it or a
        /// dialog answer threw.
        /// </summary>
        public static void Run(Action pAction)
        {
            Exception error = null;
            _answerError = null;
            Thread thread = new Thread(() =>
            {
                try { pAction(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            error = _answerError ?? error;
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Pumps messages until pDone holds, for at most pMilliseconds.
        /// </summary>
        public static bool PumpUntil(Func<bool> pDone, int pMilliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(pMilliseconds);
            while (!pDone() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return pDone();
        }

        /// <summary>
        /// Answers the next modal form that pMatch picks, once it shows; the form is closed if the
        /// answer leaves it open.
        /// </summary>
        public static void Answer(Func<Form, bool> pMatch, Action<Form> pAnswer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && pMatch(f));
                if (dlg == null)
                    return;
                timer.Dispose();
                try { pAnswer(dlg); }
                catch (Exception ex) { _answerError = ex; }
                if (dlg.Visible)
                    dlg.Close();
            };
            timer.Start();
        }

        public static void Answer<T>(Action<T> pAnswer) where T : Form
        {
            Answer(f => f is T, f => pAnswer((T)f));
        }

        public static T Get<T>(object pObj, string pField)
        {
            return (T)pObj.GetType().GetField(pField, PRIVATE).GetValue(pObj);
        }

        public static object Call(object pObj, string pMethod, params object[] pArgs)
        {
            try
            {
                return pObj.GetType().GetMethod(pMethod, PRIVATE).Invoke(pObj, pArgs);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Clicks a menu item or button the way the user does.
        /// </summary>
        public static void Click(object pObj, string pField)
        {
            object item = pObj.GetType().GetField(pField, PRIVATE).GetValue(pObj);
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;
using BelveVik.Properties;
using Xunit;

// The program keeps its project in static state (ProjectClass), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelveVik.Tests
{
    /// <summary>
    /// Reaches a form's private controls and handlers, as its events do.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(method, All).Invoke(o, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Raises a handler of the (object sender, EventArgs e) kind.
        /// </summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Puts back the SI units of the program's start after a test that switched to Imperial.
        /// </summary>
        public static void BackToSI()
        {
            if (Settings.Default.ApplicationNEMAMetrics)
            {
                Settings.Default.ApplicationNEMAMetrics = false;
                Settings.Default.Save();
            }
            ProjectClass.NEMASelected = false;
        }

        /// <summary>
        /// Hands the next modal window (dialog or message box) to act while the caller's modal
        /// call runs; act closes it.
        /// </summary>
        public static void OnDialog(Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}

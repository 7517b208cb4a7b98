/*
 * Starts the Windows Forms application and opens a new main form each time the previous one closes
 * with a Retry result, applying the saved UI language before each form is built.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using BelveVik.Properties;

namespace BelveVik
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm mainForm = null;
            // The null check makes the first pass run. Later passes repeat only while the closed
            // form's DialogResult is Retry.
            while (mainForm == null || mainForm.DialogResult == DialogResult.Retry)
            {
                String currentCultureString = Settings.Default.ApplicationLanguage;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(currentCultureString);
                mainForm = new MainForm(args);
                Application.Run(mainForm);
            }
        }
    }
}

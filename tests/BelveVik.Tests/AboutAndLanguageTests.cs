/*
 * Tests that open the main window, click a menu entry and answer the dialog it opens from a
 * handler set by Ui.OnDialog beforehand. The asserts after each click rely on that handler having
 * run and closed the dialog by the time Ui.Click returns. The language test changes the saved
 * setting and the thread's UI culture, so it puts both back afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BelveVik.Properties;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>
    /// The About box and the language change, opened from the main window's menu.
    /// </summary>
    public class AboutAndLanguageTests
    {
        [Fact]
        public void AboutShowsTheVersionsOfTheData()
        {
            // Filled by the dialog handler, one entry per list row: the row's text, a space, then
            // its second column.
            List<string> rows = new List<string>();
            using (MainForm form = new MainForm(new string[0]))
            {
                Ui.OnDialog(dialog =>
                {
                    foreach (ListViewItem item in Ui.Get<ListView>(dialog, "versionsListView").Items)
                    {
                        rows.Add(item.Text + " " + item.SubItems[1].Text);
                    }
                    dialog.Close();
                });
                Ui.Click(form, "AboutBelveVikToolStripMenuItemClick");

                Assert.Equal("Program version: " + Application.ProductVersion, rows[0]);
                Assert.Equal("Motor data version: " + Ui.Get<MotorClass>(form, "motors").MotorList.Version, rows[1]);
                Assert.Equal("Load data version: " + Ui.Get<LoadClass>(form, "loads").Version, rows[2]);
                // From the fourth row on, only the first word of each row is checked, so these
                // four names must appear in this order and no other rows may follow.
                Assert.Equal(new[] { "PSR", "PSE", "PSTB", "PSTX" }, rows.GetRange(3, rows.Count - 3).ConvertAll(r => r.Split(' ')[0]));
                Assert.All(rows, r => Assert.False(r.EndsWith(":")));
            }
        }

        [Fact]
        public void ChoosingSwedishSavesItAndReopensTheMainWindowInSwedish()
        {
            string savedLanguage = Settings.Default.ApplicationLanguage;
            CultureInfo savedCulture = Thread.CurrentThread.CurrentUICulture;
            List<string> languages = new List<string>();
            try
            {
                using (MainForm form = new MainForm(new string[0]))
                {
                    Ui.OnDialog(dialog =>
                    {
                        ListBox list = Ui.Get<ListBox>(dialog, "languageListBox");
                        foreach (DictionaryEntry entry in list.Items)
                        {
                            languages.Add((string)entry.Key);
                        }
                        // If "sv" is missing, IndexOf gives -1 and the dialog is cancelled rather
                        // than left open; the Contains assert below then reports the failure.
                        list.SelectedIndex = languages.IndexOf("sv");
                        Ui.Get<Button>(dialog, list.SelectedIndex < 0 ? "cancelButton" : "okButton").PerformClick();
                    });
                    Ui.Click(form, "ChangeLanguageToolStripMenuItemClick");

                    Assert.Contains("sv", languages);
                    // Retry is the result the main window ends with when the language changes.
                    Assert.Equal(DialogResult.Retry, form.DialogResult);
                    Assert.Equal("sv", Settings.Default.ApplicationLanguage);
                }

                // As Program's loop does before it reopens the main window.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.ApplicationLanguage);
                using (MainForm form = new MainForm(new string[0]))
                {
                    // "Indata" can only come from the Swedish resources, so it shows the new
                    // culture took effect.
                    Assert.Equal("Indata", Ui.Get<TabPage>(form, "inputTabPage").Text);
                }
            }
            finally
            {
                // Putting back the culture and the saved setting keeps the Swedish choice from
                // reaching later tests or runs.
                Thread.CurrentThread.CurrentUICulture = savedCulture;
                Settings.Default.ApplicationLanguage = savedLanguage;
                Settings.Default.Save();
            }
        }
    }
}

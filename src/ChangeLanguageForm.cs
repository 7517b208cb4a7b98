using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using BelveVik.Data;
using BelveVik.Properties;
using BelveVik.ResourceFiles.ChangeLanguageForm;

namespace BelveVik
{
    /// <summary>
    /// Lists the languages found beside the program; OK saves the chosen one as the application
    /// language, which the main window takes up when Program reopens it.
    /// </summary>
    public partial class ChangeLanguageForm : Form
    {
        public ChangeLanguageForm()
        {
            InitializeComponent();
            FillLanguageListBox();
        }

        /// <summary>
        /// The entries are those of the main window's report language list: the empty culture name
        /// is the default language. The saved language is selected, or else the first entry.
        /// </summary>
        private void FillLanguageListBox()
        {
            languageListBox.DisplayMember = "Value";
            languageListBox.ValueMember = "Key";

            foreach (CultureInfo culture in LanguageClass.GetAvailableLanguages())
            {
                if (culture.Name == string.Empty)
                {
                    languageListBox.Items.Add(new DictionaryEntry(culture.Name, ChangeLanguageFormTexts.DefaultLanguageName));
                }
                else
                {
                    languageListBox.Items.Add(new DictionaryEntry(culture.Name, culture.NativeName + " - " + culture.EnglishName));
                }

                if (culture.Name == Settings.Default.ApplicationLanguage)
                {
                    languageListBox.SelectedIndex = languageListBox.Items.Count - 1;
                }
            }
            if (languageListBox.SelectedIndex < 0)
            {
                languageListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The button's DialogResult OK closes the dialog after the setting is saved.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            Settings.Default.ApplicationLanguage = ((DictionaryEntry)languageListBox.SelectedItem).Key.ToString();
            Settings.Default.Save();
        }
    }
}

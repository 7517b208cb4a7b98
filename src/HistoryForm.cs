/*
 * Lists the given history strings in a dialog, replacing the last space-separated word of each
 * with its text from the softstarter resources before display.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BelveVik.ResourceFiles.Softstarter;

namespace BelveVik
{
    public partial class HistoryForm : Form
    {
        public HistoryForm(List<string> familyHistory)
        {
            InitializeComponent();
            Init(familyHistory);
        }

        private void Init(List<string> familyHistory)
        {
            historyListView.Items.Clear();
            string str;

            foreach (string s in familyHistory)
            {
                str = "";
                string [] arr = s.Split(new char [] {' '});
                // The last word is used as a resource key; if no entry exists, GetString gives
                // null, which the concatenation below turns into an empty word.
                arr[arr.Length - 1] = SoftStarterTexts.ResourceManager.GetString(arr[arr.Length - 1]);
                foreach (string s1 in arr)
                {
                    str += s1 + " ";
                }
                // Trims the trailing space left by the join loop.
                historyListView.Items.Add(new ListViewItem(new string[] { str.TrimEnd(new char[] { ' ' }) }));
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

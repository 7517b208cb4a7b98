using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelveVik.ResourceFiles.AboutBoxForm;

namespace BelveVik
{
    /// <summary>
    /// Shows the program version and the versions of the motor, load and soft starter data.
    /// </summary>
    public partial class AboutBoxForm : Form
    {
        /// <summary>
        /// The soft starter families must be loaded. A family that is listed twice (in line and
        /// inside delta) is shown once.
        /// </summary>
        public AboutBoxForm(MotorClass motors, LoadClass loads, SoftStarterClass softStarters)
        {
            InitializeComponent();
            AddVersion(AboutBoxFormTexts.VersionProgram, Application.ProductVersion);
            AddVersion(AboutBoxFormTexts.VersionMotorData, motors.MotorList.Version);
            AddVersion(AboutBoxFormTexts.VersionLoadData, loads.Version);

            List<string> familyNames = new List<string>();
            foreach (ISoftstarterFamily family in softStarters.FamilyList)
            {
                if (!familyNames.Contains(family.Name))
                {
                    familyNames.Add(family.Name);
                    AddVersion(string.Format(AboutBoxFormTexts.VersionSoftstarter, family.Name), family.GetVersion());
                }
            }
        }

        private void AddVersion(string label, string version)
        {
            versionsListView.Items.Add(new ListViewItem(new string[] { label, version }));
        }
    }
}

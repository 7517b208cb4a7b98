using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Resources;

namespace BelveVik.Data
{
    class LanguageClass
    {
        /// <summary>
        /// Gets names of all supported cultures, i.e., having a sub folder in application folder
        /// </summary>
        /// <returns>Available languages</returns>
        public static List<CultureInfo> GetAvailableLanguages()
        {
            List<CultureInfo> languages = new List<CultureInfo>();
            DirectoryInfo dir = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);

            // each subfolder is language dependent
            DirectoryInfo[] dirs = dir.GetDirectories();

            // the list of available cultures
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);

            // always add the invariant culture
            languages.Add(CultureInfo.InvariantCulture);

            foreach (DirectoryInfo subDir in dirs)
            {
                foreach (CultureInfo culture in cultures)
                {
                    if (subDir.Name == culture.Name)
                    {
                        languages.Add(culture);
                    }
                }
            }

            return languages;
        }


    }
}

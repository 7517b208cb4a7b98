/*
 * Holds shared constants and helper methods. It builds folder paths under the application startup
 * folder, reads and writes objects as XML files, and provides a power function that handles
 * special cases before falling back to logarithms.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization; 

namespace BelveVik
{
    /// <summary>
    /// A Static class containing useful definitions
    /// </summary>
    static class StaticClass
    {
        public static int NumberOfPoints = 21;
        public static int NumberOfXAxisTicks = 5;
        /// <summary>
        /// Matches the ratio 60 / 50 = 1.2 between the two supply frequencies.
        /// </summary>
        public static double ConvertSpeedFrom50to60HzConstant = 1.2;
        public static string TypeOfLoadKeyNone = "NONEKEY";
        public static double DefaultRelativeStartingCurrent = 4.0;
        public static int MaxStartingTime = 120;
        public static string TypeOfLoadResourcePrefix = "TypeOfLoad_";

        /// <summary>
        /// Get path of Database of the Software
        /// </summary>
        /// <returns>Database Path of the Software</returns>
        public static string GetDbPath()
        {
            // Joins the startup folder and the configured relative path, then adds a trailing
            // backslash if missing. For example, a setting of Db gives <startup>\Db\, so callers
            // can append a file name directly.
            string dbPath = Application.StartupPath + "\\" + Properties.Settings.Default.DatabasePath;
            if (!dbPath.EndsWith(@"\"))
            {
                dbPath += @"\";
            }
            return dbPath;
        }

        /// <summary>
        /// Get path of Modules of the Software
        /// </summary>
        /// <returns>Modules Path of the Software</returns>
        public static string GetModulesPath()
        {
            string ssModulesPath = Application.StartupPath + "\\" + Properties.Settings.Default.SoftstarterModulePath;
            if (!ssModulesPath.EndsWith(@"\"))
            {
                ssModulesPath += @"\";
            }
            return ssModulesPath;
        }

        public static void Serialize(object data, string fileName)
        {
            // The object is serialized into memory before the file is opened. If serialization
            // throws, the target file is not created or truncated; FileMode.Create only overwrites
            // it after the XML is complete.
            XmlSerializer xmlSerializer = new XmlSerializer(data.GetType());
            MemoryStream ms = new MemoryStream();
            xmlSerializer.Serialize(ms, data);
            FileStream fs = new FileStream(fileName, FileMode.Create);
            ms.WriteTo(fs);
            ms.Close();
            fs.Close();
        }

        /// <summary>
        /// The data argument supplies only its runtime type. The method returns a newly
        /// deserialized object rather than filling the instance passed in.
        /// </summary>
        public static object DeSerialize(object data, string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                XmlTextReader reader = new XmlTextReader(fs);
                // With DTD processing prohibited, a file containing a DTD causes the reader to
                // throw instead of processing it.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                XmlSerializer xmlSerializer = new XmlSerializer(data.GetType());
                data = xmlSerializer.Deserialize(reader);
            }

            return data;
        }

        public static object DeSerialize(Type type, string fileName)
        {
            object data = null;
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                XmlTextReader reader = new XmlTextReader(fs);
                reader.DtdProcessing = DtdProcessing.Prohibit;
                XmlSerializer xmlSerializer = new XmlSerializer(type);
                data = xmlSerializer.Deserialize(reader);
            } 

            return data;
        }

        public static double MathPower(double basenum, double exponent)
        {
            // An exponent of 0 returns 1 even for a base of 0. A base of 0 with a positive
            // exponent returns 0.
            if (exponent == 0)
            {
                return 1;
            }
            else if (basenum == 0 && exponent > 0)
            {
                return 0;
            }
            else if (basenum - (int)basenum == 0 && Math.Abs(exponent) <= Int32.MaxValue)   //Check about apparent overflow
            {
                return Math.Pow(basenum, exponent);
            }
            else    // f(x) = e^(ln(f(x)))
            {
                // Computes e raised to (exponent × ln(base)). For example, MathPower(2.5, 2) =
                // e^(2 × 0.916) ≈ 6.25. A negative non-integer base gives NaN here, because its
                // logarithm is NaN.
                return Math.Exp(exponent * Math.Log(basenum, Math.E));
            }
        }
    }
}

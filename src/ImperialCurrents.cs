/*
 * Maps a supply voltage and a power value to a rated current by walking fixed lookup tables stored
 * as comma-separated strings. The motor table holds rows of power, current and voltage for five
 * voltages. Each soft starter family has tables of power, model and current, split into inline and
 * inside-delta connections. GetClosestMotorCurrent, GetSoftstarterInlineCurrent and
 * GetSoftstarterInsideCurrent each pick a table and pass adjacent row pairs to
 * checkClosestMotorPower or checkClosestSSPower, which parse each row's first field and return a
 * field from the first row whose power reaches the request. Numbers are parsed after '.' is
 * swapped for the culture separator in strDecimal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelveVik
{
    /// <summary>
    /// Every member is static, and strDecimal is the only state the class holds. Each table method
    /// builds its array and list anew on every call, so a caller can change a returned list without
    /// affecting later lookups.
    /// </summary>
    class ImperialCurrents
    {
        static string strDecimal = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>
        /// The constructor does nothing; callers use the static methods directly.
        /// </summary>
        public ImperialCurrents()
        { }

        /// <summary>
        /// Returns 35 rows of "power,current,voltage" for an exact voltage string, in rising order
        /// of the first field. GetClosestMotorCurrent needs that order, because its pairwise walk
        /// stops at the first pair that brackets the power. Only "208", "240", "415", "480" and
        /// "600" match. Any other text, such as "480V", " 480" or null, falls to the default case.
        /// </summary>
        public static List<string> GetMotorImperialCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                // The third field repeats the voltage. checkClosestMotorPower reads only the first
                // two fields, so the third plays no part in the lookup.
                case "208":
                    s = new string[35] { "0.5,2.4,208", "0.75,3.5,208", "1,4.6,208", "1.5,6.6,208", "2,7.5,208", "3,10.6,208", "5,16.7,208", "7.5,24.2,208",
                                         "10,30.8,208", "15,46.2,208","20,59.4,208", "25,74.8,208", "30,88,208", "40,114,208","50,143,208", "60,169,208",
                                         "75,211,208", "100,273,208","125,343,208", "150,396,208","200,528,208", "250,686,208", "300,792,208",
                                         "350,924,208", "400,1056,208","450,1214,208", "500,1372,208", "600,1584,208", "700,1848,208", "800,2112,208",
                                         "900,2428,208", "1000,2744,208", "1200,3168,208", "1500,3960,208", "1800,4856,208" };
                    break;

                case "240":
                    s = new string[35] { "0.5,2.2,240", "0.75,3.2,240", "1,4.2,240", "1.5,6,240", "2,6.8,240", "3,9.6,240", "5,15.2,240", "7.5,22,240",
                                        "10,28,240", "15,42,240","20,54,240", "25,68,240", "30,80,240", "40,104,240","50,130,240", "60,154,240",
                                        "75,192,240", "100,248,240","125,312,240", "150,360,240","200,480,240", "250,604,240", "300,722,240",
                                        "350,828,240", "400,954,240","450,1030,240", "500,1180,240", "600,1444,240", "700,1656,240", "800,1908,240",
                                        "900,2060,240", "1000,2360,240", "1200,2888,240", "1500,3564,240", "1800,4120,240" };
                    break;

                // 415 and 480 get separate motor tables here, while every soft starter method
                // shares one table for both voltages.
                case "415":
                    s = new string[35] { "0.5,1.3,415", "0.75,1.8,415", "1,2.3,415", "1.5,3.3,415", "2,4.3,415", "3,6.1,415", "5,9.7,415", "7.5,14,415",
                                        "10,18,415", "15,27,415","20,34,415", "25,44,415", "30,51,415", "40,66,415","50,83,415", "60,103,415",
                                        "75,128,415", "100,165,415","125,208,415", "150,240,415","200,320,415", "250,403,415", "300,482,415",
                                        "350,560,415", "400,636,415","450,723,415", "500,786,415", "600,964,415", "700,1120,415", "800,1272,415",
                                        "900,1446,415", "1000,1572,415", "1200,1928,415", "1500,2392,415", "1800,2892,415" };
                    break;

                case "480":
                    s = new string[35] { "0.5,1.1,480", "0.75,1.6,480", "1,2.1,480", "1.5,3,480", "2,3.4,480", "3,4.8,480", "5,7.6,480", "7.5,11,480",
                                        "10,14,480", "15,21,480","20,27,480", "25,34,480", "30,40,480", "40,52,480","50,65,480", "60,77,480",
                                        "75,96,480", "100,124,480","125,156,480", "150,180,480","200,240,480", "250,302,480", "300,361,480",
                                        "350,414,480", "400,477,480","450,515,480", "500,590,480", "600,722,480", "700,828,480", "800,954,480",
                                        "900,1030,480", "1000,1180,480", "1200,1444,480", "1500,1782,480", "1800,2060,480" };
                    break;

                case "600":
                    s = new string[35] { "0.5,0.9,600", "0.75,1.3,600", "1,1.7,600", "1.5,2.4,600", "2,2.7,600", "3,3.9,600", "5,6.1,600", "7.5,9,600",
                                        "10,11,600", "15,17,600","20,22,600", "25,27,600", "30,32,600", "40,41,600","50,52,600", "60,62,600",
                                        "75,77,600", "100,99,600","125,125,600", "150,144,600","200,192,600", "250,242,600", "300,289,600",
                                        "350,336,600", "400,382,600","450,412,600", "500,472,600", "600,578,600", "700,672,600", "800,764,600",
                                        "900,824,600", "1000,944,600", "1200,1156,600", "1500,1436,600", "1800,1648,600" };
                    break;

                // "NMVF" is a sentinel, not a table row. GetClosestMotorCurrent tests the first
                // element for it and returns 0 without walking the list.
                default:
                    s = new string[1] { "NMVF"};
                    break;
            }

            // For a voltage with no case, this returns a one-element list holding the sentinel,
            // never an empty list.
            return new List<string>(s);
        }


        /// <summary>
        /// Returns 13 PSR inline rows of "power,model,current" in non-decreasing order of the first
        /// field. Several models share a power value, such as PSR9 and PSR12 at 10 for 208. The
        /// lookup walk returns the first of such rows, so the later one is reached only through a
        /// different request. 415 and 480 share one case.
        /// </summary>
        public static List<string> GetPSRSoftStarterInlineCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[13] { "5,PSR3-600-70,3.4", "7.5,PSR6-600-70,6.1", "10,PSR9-600-70,9", "10,PSR12-600-70,11", 
                                        "15,PSR16-600-70,15.2", "15,PSR25-600-70,24.2", "20,PSR30-600-70,28", 
                                        "25,PSR37-600-70,34", "30,PSR45-600-70,46.2", "40,PSR60-600-70,59.4",
                                        "50,PSR72-600-70,68", "75,PSR85-600-70,80", "75,PSR105-600-70,104" };
                    break;

                case "240":
                    s = new string[13] { "5,PSR3-600-70,3.4", "10,PSR6-600-70,6.1", "10,PSR9-600-70,9", "10,PSR12-600-70,11", 
                                        "15,PSR16-600-70,15.2", "20,PSR25-600-70,24.2", "20,PSR30-600-70,28", 
                                        "30,PSR37-600-70,34", "40,PSR45-600-70,46.2", "40,PSR60-600-70,59.4",
                                        "60,PSR72-600-70,68", "75,PSR85-600-70,80", "100,PSR105-600-70,104" };
                    break;

                case "415": case "480":
                    s = new string[13] { "10,PSR3-600-70,3.4", "20,PSR6-600-70,6.1", "25,PSR9-600-70,9", "30,PSR12-600-70,11", 
                                        "30,PSR16-600-70,15.2", "40,PSR25-600-70,24.2", "50,PSR30-600-70,28", 
                                        "60,PSR37-600-70,34", "75,PSR45-600-70,46.2", "100,PSR60-600-70,59.4",
                                        "125,PSR72-600-70,68", "150,PSR85-600-70,80", "200,PSR105-600-70,104" };
                    break;

                case "600":
                    s = new string[13] { "15,PSR3-600-70,3.4", "25,PSR6-600-70,6.1", "30,PSR9-600-70,9", "30,PSR12-600-70,11", 
                                        "40,PSR16-600-70,15.2", "50,PSR25-600-70,24.2", "60,PSR30-600-70,28", 
                                        "75,PSR37-600-70,34", "100,PSR45-600-70,46.2", "125,PSR60-600-70,59.4",
                                        "150,PSR72-600-70,68", "200,PSR85-600-70,80", "250,PSR105-600-70,104" };
                    break;
            }

            // There is no default case, so an unmatched voltage leaves s null, and the
            // List<string> constructor throws ArgumentNullException for a null collection. The
            // same holds for every soft starter table method below.
            return new List<string>(s);
        }

        /// <summary>
        /// Returns 15 PSE inline rows of "power,model,current" per voltage, with the rated current
        /// third. At 208, the first row has power 5 and current 18, so any power up to 5 resolves
        /// to PSE18.
        /// </summary>
        public static List<string> GetPSESoftStarterInlineCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[15] { "5,PSE18-600-70,18", "7.5,PSE25-600-70,25", "10,PSE30-600-70,28", "10,PSE37-600-70,34", 
                                        "15,PSE45-600-70,42", "15,PSE60-600-70,60", "20,PSE72-600-70,68", "25,PSE85-600-70,80",
                                        "30,PSE105-600-70,104", "40,PSE142-600-70,130", "50,PSE170-600-70,169", "75,PSE210-600-70,192",
                                        "100,PSE250-600-70,248", "125,PSE300-600-70,302", "150,PSE370-600-70,361" };
                    break;

                case "240":
                    s = new string[15] { "5,PSE18-600-70,18", "10,PSE25-600-70,25", "10,PSE30-600-70,28", "10,PSE37-600-70,34",
                                        "15,PSE45-600-70,42", "20,PSE60-600-70,60", "20,PSE72-600-70,68", "30,PSE85-600-70,80",
                                        "40,PSE105-600-70,104", "40,PSE142-600-70,130", "60,PSE170-600-70,169", "75,PSE210-600-70,192",
                                        "100,PSE250-600-70,248", "125,PSE300-600-70,302", "150,PSE370-600-70,361" };
                    break;

                // Stacked case labels send 415 and 480 to the same rows, so the two voltages
                // always give identical soft starter results.
                case "415":  case "480":
                    s = new string[15] { "10,PSE18-600-70,18", "20,PSE25-600-70,25", "25,PSE30-600-70,28", "30,PSE37-600-70,34",
                                        "30,PSE45-600-70,42", "40,PSE60-600-70,60", "50,PSE72-600-70,68", "60,PSE85-600-70,80",
                                        "75,PSE105-600-70,104", "100,PSE142-600-70,130", "125,PSE170-600-70,169", "150,PSE210-600-70,192",
                                        "200,PSE250-600-70,248", "225,PSE300-600-70,302", "250,PSE370-600-70,361" };
                    break;

                case "600":
                    s = new string[15] { "15,PSE18-600-70,18", "25,PSE25-600-70,25", "30,PSE30-600-70,28", "30,PSE37-600-70,34",
                                        "40,PSE45-600-70,42", "50,PSE60-600-70,60", "60,PSE72-600-70,68", "75,PSE85-600-70,80",
                                        "100,PSE105-600-70,104", "125,PSE142-600-70,130", "150,PSE170-600-70,169", "200,PSE210-600-70,192",
                                        "225,PSE250-600-70,248", "250,PSE300-600-70,302", "300,PSE370-600-70,361" };
                    break;
            }

            return new List<string>(s);
        }

        /// <summary>
        /// PS S inline rows. Their model strings contain a space and a slash, which is why the
        /// callers test the four-character prefix "PS S" instead of a three-letter one. The current
        /// is still the third comma-separated field, since no model string contains a comma.
        /// </summary>
        public static List<string> GetPSSSoftStarterInlineCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[13] { "5,PS S18/30-500F,18", "7.5,PS S30/52-500F,28","10,PS S37/64-500F,34", 
                                        "10,PS S44/76-500F,40", "15,PS S50/85-500F,47", "15,PS S60/105-500F,56", 
                                        "20,PS S72/124-500F,67", "25,PS S85/147-500F,85", "30,PS S105/181-500F,105",
                                        "40,PS S142/245-500F,125", "50,PS S175/300-500F,156", "75,PS S250/430-500F,225", 
                                        "75,PS S300/515-500F,248" };
                    break;

                case "240":
                    s = new string[13] { "5,PS S18/30-500F,18", "10,PS S30/52-500F,28","10,PS S37/64-500F,34", 
                                        "10,PS S44/76-500F,40", "15,PS S50/85-500F,47", "20,PS S60/105-500F,56", 
                                        "20,PS S72/124-500F,67", "30,PS S85/147-500F,85", "40,PS S105/181-500F,105",
                                        "40,PS S142/245-500F,125", "60,PS S175/300-500F,156", "75,PS S250/430-500F,225", 
                                        "100,PS S300/515-500F,248" };
                    break;


                case "415":  case "480":
                    s = new string[13] { "10,PS S18/30-500F,18", "20,PS S30/52-500F,28","25,PS S37/64-500F,34", 
                                        "30,PS S44/76-500F,40", "30,PS S50/85-500F,47", "40,PS S60/105-500F,56", 
                                        "50,PS S72/124-500F,67", "60,PS S85/147-500F,85", "75,PS S105/181-500F,105",
                                        "100,PS S142/245-500F,125", "125,PS S175/300-500F,156", "150,PS S250/430-500F,225", 
                                        "200,PS S300/515-500F,248" };
                    break;

                case "600":
                    s = new string[13] { "15,PS S18/30-500F,18", "25,PS S30/52-500F,28","30,PS S37/64-500F,34", 
                                        "30,PS S44/76-500F,40", "40,PS S50/85-500F,47", "50,PS S60/105-500F,56", 
                                        "60,PS S72/124-500F,67", "75,PS S85/147-500F,85", "100,PS S105/181-500F,105",
                                        "125,PS S142/245-500F,125", "150,PS S175/300-500F,156", "200,PS S250/430-500F,225", 
                                        "250,PS S300/515-500F,248" };
                    break;
            }

            return new List<string>(s);
        }

        /// <summary>
        /// Inside-delta rows for the same PS S models, with higher power and current per model than
        /// the inline table. For example, at 480 the PS S18/30 row is 20 with current 30 here,
        /// against 10 with 18 inline.
        /// </summary>
        public static List<string> GetPSSSoftStarterInsideDeltaCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[13] { "7.5,PS S18/30-500F,30", "15,PS S30/52-500F,48", "20,PS S37/64-500F,58", 
                                        "20,PS S44/76-500F,69", "25,PS S50/85-500F,81", "30,PS S60/105-500F,96", 
                                        "40,PS S72/124-500F,116", "50,PS S85/147-500F,147", "60,PS S105/181-500F,181",
                                        "75,PS S142/245-500F,215", "75,PS S175/300-500F,270", "125,PS S250/430-500F,389", 
                                        "150,PS S300/515-500F,429" };
                    break;

                case "240":
                    s = new string[13] { "10,PS S18/30-500F,30", "15,PS S30/52-500F,48", "20,PS S37/64-500F,58", 
                                        "25,PS S44/76-500F,69", "30,PS S50/85-500F,81", "30,PS S60/105-500F,96", 
                                        "40,PS S72/124-500F,116", "50,PS S85/147-500F,147", "60,PS S105/181-500F,181",
                                        "75,PS S142/245-500F,215", "100,PS S175/300-500F,270", "150,PS S250/430-500F,389", 
                                        "150,PS S300/515-500F,429" };
                    break;

                case "415":  case "480":
                    s = new string[13] { "20,PS S18/30-500F,30", "30,PS S30/52-500F,48", "40,PS S37/64-500F,58", 
                                        "50,PS S44/76-500F,69", "60,PS S50/85-500F,81", "75,PS S60/105-500F,96", 
                                        "75,PS S72/124-500F,116", "100,PS S85/147-500F,147", "125,PS S105/181-500F,181",
                                        "150,PS S142/245-500F,215", "200,PS S175/300-500F,270", "300,PS S250/430-500F,389", 
                                        "350,PS S300/515-500F,429" };
                    break;

                case "600":
                    s = new string[13] { "25,PS S18/30-500F,30", "40,PS S30/52-500F,48", "50,PS S37/64-500F,58", 
                                        "60,PS S44/76-500F,69", "75,PS S50/85-500F,81", "75,PS S60/105-500F,96", 
                                        "100,PS S72/124-500F,116", "150,PS S85/147-500F,147", "150,PS S105/181-500F,181",
                                        "200,PS S142/245-500F,215", "250,PS S175/300-500F,270", "400,PS S250/430-500F,389", 
                                        "400,PS S300/515-500F,429" };
                    break;
            }

            return new List<string>(s);
        }

        /// <summary>
        /// PST inline rows. The callers choose this table only when the designation starts with
        /// "PST" but not with "PSTB" or "PSTX", because the later checks for those prefixes replace
        /// it.
        /// </summary>
        public static List<string> GetPSTSoftStarterInlineCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[13] { "7.5,PST30-600-70,28", "10,PST37-600-70,34", "10,PST44-600-70,42", "15,PST50-600-70,54", 
                                        "20,PST60-600-70,60", "20,PST72-600-70,68", "25,PST85-600-70,80", "30,PST105-600-70,104", 
                                        "40,PST142-600-70,130", "50,PST175-600-70,156", "60,PST210-600-70,192", "75,PST250-600-70,248", 
                                        "100,PST300-600-70,302" };
                    break;

                case "240":
                    s = new string[13] { "10,PST30-600-70,28", "10,PST37-600-70,34", "15,PST44-600-70,42", "20,PST50-600-70,54", 
                                        "20,PST60-600-70,60", "25,PST72-600-70,68", "30,PST85-600-70,80", "40,PST105-600-70,104", 
                                        "50,PST142-600-70,130", "60,PST175-600-70,156", "75,PST210-600-70,192", "100,PST250-600-70,248", 
                                        "100,PST300-600-70,302" };
                    break;

                    
                case "415":  case "480":
                    s = new string[13] { "20,PST30-600-70,28", "25,PST37-600-70,34", "30,PST44-600-70,42", "40,PST50-600-70,54", 
                                        "40,PST60-600-70,60", "50,PST72-600-70,68", "60,PST85-600-70,80", "75,PST105-600-70,104", 
                                        "100,PST142-600-70,130", "125,PST175-600-70,156", "150,PST210-600-70,192", "200,PST250-600-70,248", 
                                        "250,PST300-600-70,302" };
                    break;

                case "600":
                    s = new string[13] { "25,PST30-600-70,28", "30,PST37-600-70,34", "40,PST44-600-70,42", "50,PST50-600-70,54", 
                                        "50,PST60-600-70,60", "60,PST72-600-70,68", "75,PST85-600-70,80", "100,PST105-600-70,104", 
                                        "125,PST142-600-70,130", "150,PST175-600-70,156", "200,PST210-600-70,192", "250,PST250-600-70,248", 
                                        "300,PST300-600-70,302" };
                    break;
            }

            return new List<string>(s);
        }


        /// <summary>
        /// PST inside-delta rows. PST60 and PST72 share both power and current 104 at every
        /// voltage. Since the walk stops at the first row that reaches the power, a request equal
        /// to that power returns the PST60 row.
        /// </summary>
        public static List<string> GetPSTSoftStarterInsideDeltaCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[13] { "10,PST30-600-70,42", "15,PST37-600-70,54", "20,PST44-600-70,72", "25,PST50-600-70,80", 
                                        "30,PST60-600-70,104", "30,PST72-600-70,104", "40,PST85-600-70,130", "50,PST105-600-70,156", 
                                        "60,PST142-600-70,192", "75,PST175-600-70,248", "100,PST210-600-70,302", "125,PST250-600-70,361", 
                                        "150,PST300-600-70,480" };
                    break;

                case "240":
                    s = new string[13] { "15,PST30-600-70,42", "20,PST37-600-70,54", "25,PST44-600-70,72", "30,PST50-600-70,80", 
                                        "40,PST60-600-70,104", "40,PST72-600-70,104", "50,PST85-600-70,130", "60,PST105-600-70,156", 
                                        "75,PST142-600-70,192", "100,PST175-600-70,248", "100,PST210-600-70,302", "150,PST250-600-70,361", 
                                        "200,PST300-600-70,480" };
                    break;

                case "415": case "480":
                    s = new string[13] { "30,PST30-600-70,42", "40,PST37-600-70,54", "50,PST44-600-70,72", "60,PST50-600-70,80", 
                                        "75,PST60-600-70,104", "75,PST72-600-70,104", "100,PST85-600-70,130", "125,PST105-600-70,156", 
                                        "150,PST142-600-70,192", "200,PST175-600-70,248", "250,PST210-600-70,302", "300,PST250-600-70,361", 
                                        "400,PST300-600-70,480" };
                    break;

                case "600":
                    s = new string[13] { "40,PST30-600-70,42", "50,PST37-600-70,54", "60,PST44-600-70,72", "75,PST50-600-70,80", 
                                        "100,PST60-600-70,104", "100,PST72-600-70,104", "125,PST85-600-70,130", "150,PST105-600-70,156",
                                        "200,PST142-600-70,192", "250,PST175-600-70,248", "300,PST210-600-70,302", "350,PST250-600-70,361",
                                        "500,PST300-600-70,480" };
                    break;
            }

            return new List<string>(s);
        }

        /// <summary>
        /// Six PSTB inline rows for larger models. At 208 the smallest first field is 125, so any
        /// power at or below 125 resolves to the PSTB370 row with current 361.
        /// </summary>
        public static List<string> GetPSTBSoftStarterInlineCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[6] { "125,PSTB370-600-70,361", "150,PSTB470-600-70,480", "200,PSTB570-600-70,590",
                                        "250,PSTB720-600-70,720", "300,PSTB840-600-70,840", "400,PSTB1050-600-70,1062" };
                    break;

                case "240":
                    s = new string[6] { "150,PSTB370-600-70,361", "200,PSTB470-600-70,480", "250,PSTB570-600-70,590", 
                                        "300,PSTB720-600-70,720", "350,PSTB840-600-70,840", "450,PSTB1050-600-70,1062"};
                    break;

                case "415": case "480":
                    s = new string[6] { "300,PSTB370-600-70,361", "400,PSTB470-600-70,480", "500,PSTB570-600-70,590", 
                                        "600,PSTB720-600-70,720", "700,PSTB840-600-70,840", "900,PSTB1050-600-70,1062"};
                    break;

                case "600":
                    s = new string[6] { "350,PSTB370-600-70,361", "500,PSTB470-600-70,480", "600,PSTB570-600-70,590", 
                                        "700,PSTB720-600-70,720", "800,PSTB840-600-70,840", "1000,PSTB1050-600-70,1062"};
                    break;
            }

            return new List<string>(s);
        }

        /// <summary>
        /// Inside-delta rows for the six PSTB models, with higher power and current than inline.
        /// For example, PSTB370 at 600 is 600 with current 590 here, against 350 with 361 in the
        /// inline table.
        /// </summary>
        public static List<string> GetPSTBSoftStarterInsideDeltaCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[6] { "200,PSTB370-600-70,590", "250,PSTB470-600-70,720", "300,PSTB570-600-70,840",
                                        "400,PSTB720-600-70,1247", "500,PSTB840-600-70,1454", "600,PSTB1050-600-70,1839" };
                    break;

                case "240":
                    s = new string[6] { "250,PSTB370-600-70,590", "300,PSTB470-600-70,720", "350,PSTB570-600-70,840",
                                        "500,PSTB720-600-70,1247", "600,PSTB840-600-70,1454", "700,PSTB1050-600-70,1839" };
                    break;

                case "415": case "480":
                    s = new string[6] { "500,PSTB370-600-70,590","600,PSTB470-600-70,720","700,PSTB570-600-70,840",
                                        "1000,PSTB720-600-70,1247","1200,PSTB840-600-70,1454","1500,PSTB1050-600-70,1839" };
                    break;

                case "600":
                    s = new string[6] { "600,PSTB370-600-70,590","700,PSTB470-600-70,720","800,PSTB570-600-70,840",
                                        "1200,PSTB720-600-70,1247","1500,PSTB840-600-70,1454","1800,PSTB1050-600-70,1839" };
                    break;
            }

            return new List<string>(s);
        }

        /// <summary>
        /// PSTX inline rows. Their power and current values match the PST inline table row for row,
        /// and only the model names differ. GetSoftstarterInlineCurrent selects this table for
        /// designations starting with "PSTX".
        /// </summary>
        public static List<string> GetPSTXSoftStarterInlineCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[13] { "7.5,PSTX30-600-70,28", "10,PSTX37-600-70,34", "10,PSTX44-600-70,42", "15,PSTX50-600-70,54", 
                                        "20,PSTX60-600-70,60", "20,PSTX72-600-70,68", "25,PSTX85-600-70,80", "30,PSTX105-600-70,104", 
                                        "40,PSTX142-600-70,130", "50,PSTX175-600-70,156", "60,PSTX210-600-70,192", "75,PSTX250-600-70,248", 
                                        "100,PSTX300-600-70,302" };
                    break;

                case "240":
                    s = new string[13] { "10,PSTX30-600-70,28", "10,PSTX37-600-70,34", "15,PSTX44-600-70,42", "20,PSTX50-600-70,54", 
                                        "20,PSTX60-600-70,60", "25,PSTX72-600-70,68", "30,PSTX85-600-70,80", "40,PSTX105-600-70,104", 
                                        "50,PSTX142-600-70,130", "60,PSTX175-600-70,156", "75,PSTX210-600-70,192", "100,PSTX250-600-70,248", 
                                        "100,PSTX300-600-70,302" };
                    break;

                
                case "415":  case "480":
                    s = new string[13] { "20,PSTX30-600-70,28", "25,PSTX37-600-70,34", "30,PSTX44-600-70,42", "40,PSTX50-600-70,54", 
                                        "40,PSTX60-600-70,60", "50,PSTX72-600-70,68", "60,PSTX85-600-70,80", "75,PSTX105-600-70,104", 
                                        "100,PSTX142-600-70,130", "125,PSTX175-600-70,156", "150,PSTX210-600-70,192", "200,PSTX250-600-70,248", 
                                        "250,PSTX300-600-70,302" };
                    break;

                case "600":
                    s = new string[13] { "25,PSTX30-600-70,28", "30,PSTX37-600-70,34", "40,PSTX44-600-70,42", "50,PSTX50-600-70,54", 
                                        "50,PSTX60-600-70,60", "60,PSTX72-600-70,68", "75,PSTX85-600-70,80", "100,PSTX105-600-70,104", 
                                        "125,PSTX142-600-70,130", "150,PSTX175-600-70,156", "200,PSTX210-600-70,192", "250,PSTX250-600-70,248", 
                                        "300,PSTX300-600-70,302" };
                    break;
            }

            return new List<string>(s);
        }


        /// <summary>
        /// PSTX inside-delta rows. At 208 the table holds ten rows and has no PSTX50, PSTX60 or
        /// PSTX72 entries, while the other voltages hold thirteen. The lookup loop uses the list's
        /// own Count, so no other code depends on the row count.
        /// </summary>
        public static List<string> GetPSTXSoftStarterInsideDeltaCurrents(string volts)
        {
            string[] s = null;

            switch (volts)
            {
                case "208":
                    s = new string[10] { "10,PSTX30-600-70,42", "15,PSTX37-600-70,54", "20,PSTX44-600-70,72", "25,PSTX85-600-70,130", 
                                        "50,PSTX105-600-70,156", "60,PSTX142-600-70,192", "75,PSTX175-600-70,248", "100,PSTX210-600-70,302", 
                                        "125,PSTX250-600-70,361", "150,PSTX300-600-70,480" };
                    break;

                case "240":
                    s = new string[13] { "15,PSTX30-600-70,42", "20,PSTX37-600-70,54", "25,PSTX44-600-70,72", "30,PSTX50-600-70,80", 
                                        "40,PSTX60-600-70,104", "40,PSTX72-600-70,104", "50,PSTX85-600-70,130", "60,PSTX105-600-70,156", 
                                        "75,PSTX142-600-70,192", "100,PSTX175-600-70,248", "100,PSTX210-600-70,302", "150,PSTX250-600-70,361", 
                                        "200,PSTX300-600-70,480" };
                    break;

                
                case "415":  case "480":
                    s = new string[13] { "30,PSTX30-600-70,42", "40,PSTX37-600-70,54", "50,PSTX44-600-70,72", "60,PSTX50-600-70,80", 
                                        "75,PSTX60-600-70,104", "75,PSTX72-600-70,104", "100,PSTX85-600-70,130", "125,PSTX105-600-70,156", 
                                        "150,PSTX142-600-70,192", "200,PSTX175-600-70,248", "250,PSTX210-600-70,302", "300,PSTX250-600-70,361", 
                                        "400,PSTX300-600-70,480" };
                    break;

                case "600":
                    s = new string[13] { "40,PSTX30-600-70,42", "50,PSTX37-600-70,54", "60,PSTX44-600-70,72", "75,PSTX50-600-70,80", 
                                        "100,PSTX60-600-70,104", "100,PSTX72-600-70,104", "125,PSTX85-600-70,130", "150,PSTX105-600-70,156",
                                        "200,PSTX142-600-70,192", "250,PSTX175-600-70,248", "300,PSTX210-600-70,302", "350,PSTX250-600-70,361",
                                        "500,PSTX300-600-70,480" };
                    break;
            }

            return new List<string>(s);
        }


        public static string checkClosestMotorPower(double power, string s1, string s2)
        {
            string[] spl1, spl2; string powerText1 = null, powerText2 = null; double power1 = 0, power2 = 0;
            spl1 = s1.Split(',');
            spl2 = s2.Split(',');

            powerText1 = spl1[0]; powerText1 = powerText1.Replace(".", strDecimal);
            powerText2 = spl2[0]; powerText2 = powerText2.Replace(".", strDecimal);
            power1 = Convert.ToDouble(powerText1);
            power2 = Convert.ToDouble(powerText2);

            // The "< power2" and "<= power2" branches both return s2, so a power exactly equal to s2's
            // value also picks s2. For example, with s1 = "5,7.6,480", s2 = "7.5,11,480" and power
            // 6, the result is "11".
            if (power < power1)
                return spl1[1];

            else if (power == power1)
                return spl1[1];

            else if (power > power1 && power < power2)
                return spl2[1];

            else if (power > power1 && power <= power2)
                return spl2[1];

            else return null;
        }

        /// <summary>
        /// Applies the same comparison rules as checkClosestMotorPower but returns the third field,
        /// a soft starter row's current, so each row needs three fields. Example: with s1 =
        /// "7.5,PSR6-600-70,6.1", s2 = "10,PSR9-600-70,9" and power 8, the power is above 7.5 and
        /// not above 10, so the result is "9".
        /// </summary>
        public static string checkClosestSSPower(double power, string s1, string s2)
        {
            string[] spl1, spl2; string powerText1 = null, powerText2 = null; double power1 = 0, power2 = 0;
            spl1 = s1.Split(',');
            spl2 = s2.Split(',');

            powerText1 = spl1[0]; powerText1 = powerText1.Replace(".", strDecimal);
            powerText2 = spl2[0]; powerText2 = powerText2.Replace(".", strDecimal);
            power1 = Convert.ToDouble(powerText1);
            power2 = Convert.ToDouble(powerText2);

            // Power at or below s1 decides the result only on the first pair of a walk. A later
            // pair is reached only after power has exceeded the previous pair's second row, which
            // is this pair's s1.
            if (power < power1)
                return spl1[2];

            else if (power == power1)
                return spl1[2];

            else if (power > power1 && power < power2)
                return spl2[2];

            else if (power > power1 && power <= power2)
                return spl2[2];

            else return null;
        }

        /// <summary>
        /// Returns the motor current for a voltage and power as a double. It returns 0 when the
        /// voltage has no table or when the converted power is above the last row's first field,
        /// 1800. Example: volts "208" with a converted value of 0.3 stops at the first pair, where
        /// 0.3 is below 0.5, and gives 2.4.
        /// </summary>
        public static double GetClosestMotorCurrent(string volts, double power)
        {
            // closestCurrent keeps its starting 0 on every path that finds no row, so callers
            // cannot tell a missing voltage from an out-of-range power.
            double closestCurrent = 0; int i; string s; string currentText = null;
            List<string> imperialCurrents = ImperialCurrents.GetMotorImperialCurrents(volts);
            // The sentinel check must come first, because the default list has a single element
            // and holds no numeric fields.
            if (!imperialCurrents[0].Equals("NMVF"))
            {
                // The power argument passes through MetricConversion.ConvertKwToHp before it is
                // compared with the table's first field. The soft starter lookups compare their
                // power argument with no such conversion.
                double horsepower = Convert.ToDouble(MetricConversion.ConvertKwToHp(power));
                // The loop stops at Count - 1 because each step reads rows i and i + 1. The first
                // non-null result ends the walk.
                for (i = 0; i < imperialCurrents.Count - 1; i++)
                {
                    string s1 = imperialCurrents[i]; string s2 = imperialCurrents[i + 1];
                    s = ImperialCurrents.checkClosestMotorPower(horsepower, s1, s2);
                    if (s != null)
                    {
                        // The returned current text uses '.', so it gets the same separator swap
                        // before parsing, turning "2.4" into 2.4 under any culture.
                        currentText = s; currentText = currentText.Replace(".", strDecimal);
                        closestCurrent = Convert.ToDouble(currentText);
                        return closestCurrent;
                    }
                }
            }
            return closestCurrent;
        }


        /// <summary>
        /// Returns the matching inline row split into power, model and current. It returns an empty
        /// array when no prefix matches, when power exceeds the last row's first field, or when no
        /// table is chosen. typedesignation must be at least four characters long, because every
        /// call runs the Substring(0, 4) checks, which throw ArgumentOutOfRangeException on shorter
        /// text.
        /// </summary>
        public static string[] GetSoftstarterInlineCurrent(string volts, string typedesignation, double power)
        {
            // An empty array, not null, is the no-match result, so callers must check Length
            // before reading fields.
            string[] rowFields = new string[0]; string s;
            // tableRows starts empty, so a designation with no known prefix never enters the loop.
            List<string> tableRows = new List<string>();

            // These are separate ifs, not else-ifs, so their order matters. Designations starting
            // with "PSTB" or "PSTX" also start with "PST". The PSTB and PSTX checks come after the
            // PST check and overwrite its table. Moving the PST check below them would send PSTB
            // and PSTX designations to the PST table.
            if (typedesignation.Substring(0, 3).Equals("PSR"))
                tableRows = GetPSRSoftStarterInlineCurrents(volts);
            if (typedesignation.Substring(0, 3).Equals("PSE"))
                tableRows = GetPSESoftStarterInlineCurrents(volts);
            if (typedesignation.Substring(0, 4).Equals("PS S"))
                tableRows = GetPSSSoftStarterInlineCurrents(volts);
            if (typedesignation.Substring(0, 3).Equals("PST"))
                tableRows = GetPSTSoftStarterInlineCurrents(volts);
            if (typedesignation.Substring(0, 4).Equals("PSTB"))
                tableRows = GetPSTBSoftStarterInlineCurrents(volts);
            if (typedesignation.Substring(0, 4).Equals("PSTX"))
                tableRows = GetPSTXSoftStarterInlineCurrents(volts);

            // Example at "208" with a PSR designation and power 10: the pair (5, 7.5) gives null,
            // since 10 exceeds both. The pair (7.5 PSR6, 10 PSR9) returns "9", which differs from
            // PSR6's "6.1", so PSR9's fields come back even though PSR12 is also listed at 10.
            for (int i = 0; i < tableRows.Count - 1; i++)
            {
                string st1 = tableRows[i]; string st2 = tableRows[i + 1];
                // Power is compared with the first field exactly as given, with no unit
                // conversion.
                s = ImperialCurrents.checkClosestSSPower(power, st1, st2);
                if (s != null)
                {
                    // checkClosestSSPower returns only the current text, so the row is found again
                    // by comparing it with st1's current field: st1's fields are returned on a
                    // match, otherwise st2's.
                    if (st1.Split(',')[2] == s)
                        rowFields = st1.Split(',');
                    else
                        rowFields = st2.Split(',');
                    return rowFields;
                }
            }
            // Reached when power exceeds every row's first field or when no table was chosen.
            return rowFields;
        }


        /// <summary>
        /// Runs the same walk as GetSoftstarterInlineCurrent over the inside-delta tables, with the
        /// same four-character length requirement on typedesignation. Example: volts "480", a PST
        /// designation and power 45. The pair (30, 40) gives null, and the pair (40 PST37, 50
        /// PST44) returns "72", which differs from PST37's "54", so the method returns ["50",
        /// "PST44-600-70", "72"].
        /// </summary>
        public static string[] GetSoftstarterInsideCurrent(string volts, string typedesignation, double power)
        {
            string[] rowFields = new string[0]; string s;
            List<string> tableRows = new List<string>();

            // Only PS S, PST, PSTB and PSTX have inside-delta tables here. A PSR or PSE
            // designation leaves tableRows empty, and the method returns an empty array.
            if (typedesignation.Substring(0, 4).Equals("PS S"))
                tableRows = GetPSSSoftStarterInsideDeltaCurrents(volts);
            // As in the inline method, this PST check must come before the PSTB and PSTX checks so
            // they can replace its table.
            if (typedesignation.Substring(0, 3).Equals("PST"))
                tableRows = GetPSTSoftStarterInsideDeltaCurrents(volts);
            if (typedesignation.Substring(0, 4).Equals("PSTB"))
                tableRows = GetPSTBSoftStarterInsideDeltaCurrents(volts);
            if (typedesignation.Substring(0, 4).Equals("PSTX"))
                tableRows = GetPSTXSoftStarterInsideDeltaCurrents(volts);

            
            // With an empty tableRows, Count - 1 is -1, so the loop body never runs and the empty
            // array is returned.
            for (int i = 0; i < tableRows.Count - 1; i++)
            {
                string st1 = tableRows[i]; string st2 = tableRows[i + 1];
                s = ImperialCurrents.checkClosestSSPower(power, st1, st2);
                if (s != null)
                {
                    // The matching row is found again by comparing the returned current with st1's
                    // current field, falling back to st2. Three fields come back: power, model,
                    // rated current.
                    if (st1.Split(',')[2] == s)
                        rowFields = st1.Split(',');
                    else
                        rowFields = st2.Split(',');

                    return rowFields;
                }
            }
            // A zero-length array means the power lies above the largest row or no inside-delta
            // table applies to the designation.
            return rowFields;
        }
    }
}

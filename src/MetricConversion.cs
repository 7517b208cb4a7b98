using System;
using System.Linq;

namespace BelveVik
{
    /// <summary>
    /// Each call overwrites a shared static field. Results are strings in the current culture, so
    /// callers parsing them must use that culture.
    /// </summary>
    internal static class MetricConversion
    {
        private static int intAmbientTemp;
        private static int intAltitude;
        private static double dblRatedPower;
        private static double dblInertia;
        private static double dblTorque;

        public static string ConvertDegreeToF(int temperature)
        {
            intAmbientTemp = temperature;
            // Rounded to whole degrees, as the callers parse an integer: 21 °C gives 69.8, shown as 70.
            return (Convert.ToInt32((9 * intAmbientTemp / 5.0) + 32).ToString());
        }

        public static string ConvertMeterToFeet(int altitude)
        {
            intAltitude = altitude;
            return (Convert.ToInt32((intAltitude) * 3.281).ToString()); //Altitude is meter to feet conversation
        }
        public static string ConvertKwToHp(double ratedPower)
        {
            dblRatedPower = ratedPower;
            // 7.5 kW / 0.746 gives 10.0536, returned as 10.05.
            return (Math.Round((dblRatedPower / .746),2).ToString()); //Rtd power is Kw to Hp conversation
        }
        public static string ConvertKgmToLbft(double inertia)
        {
            dblInertia = inertia;
            // 0.05 kgm² gives 1.1867, returned as 1.187.
            return (Math.Round((dblInertia * 23.734),3).ToString());//Inertia is kgm² to lbft² conversation
        }
        public static string ConvertNmToLbft(double torque)
        {
            dblTorque = torque;
            return (Math.Round((dblTorque * .738),1).ToString());//Torque is Nm to lbft conversation
        }
        public static string ConvertFahrenheitToDegree(int temperature)
        {
            intAmbientTemp = temperature;
            // Rounded to whole degrees, as the callers parse an integer: 70 °F gives 21.1, shown as 21.
            return (Convert.ToInt32(5 * (intAmbientTemp - 32) / 9.0).ToString());
        }

        public static string ConvertFeetToMeter(int altitude)
        {
            intAltitude = altitude;
            return (Convert.ToInt32((intAltitude) / 3.281).ToString()); //from feet to meter
        }
        public static string ConvertHpToKw(double ratedPower)
        {
            dblRatedPower = ratedPower;
            return (Math.Round((dblRatedPower * .746),2).ToString()); // from HP to KW
        }
        public static string ConvertLbftToKgm(double inertia)
        {
            dblInertia = inertia;
            // Rounding both ways loses precision: 1.187 lb-ft² comes back as 0.05.
            return ( Math.Round((dblInertia / 23.734),3).ToString());//Inertia is lbft² to kgm² conversation
        }
        public static string ConvertLbftToNm(double torque)
        {
            dblTorque = torque;
            return (Math.Round((dblTorque / .738), 1).ToString());//Torque is lbft to Nm conversation
        }
    }
}

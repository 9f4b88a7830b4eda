// Unit conversion between the meter's base units and the units of each family, plus the small enums and helpers the screens use.
using System.Diagnostics;

namespace MeterView_XL
{
    /// <summary>
    /// Families: 0 volume, 1 height, 2 temperature, 3 pressure, 4 weight, 5 volume rate, 6 custom.
    /// Base units: US gallon, inch, degree F, psi, pound, and gallon per second for a rate. Unit
    /// codes are those of ScreenSupport's unit lists; time codes those of RateTimeUnits (0 second,
    /// 1 minute, 2 hour, 3 day), used by family 5 only. The custom unit of a family is
    /// customFactor custom units per base unit. Feet-inch values are carried in inches.
    /// </summary>
    public static class MeterUnits
    {
        private const double LitresPerGallon = 3.785411784;
        private const double PascalsPerPsi = 6894.757293168;
        private const double KgPerPound = 0.45359237;

        // Base units in one unit, by unit code; 0 marks the custom unit.
        private static readonly double[] Volume =
        {
            0, 1, 1 / LitresPerGallon, 4.54609 / LitresPerGallon, 1000 / LitresPerGallon, 42, 2150.42 / 231, 46656.0 / 231,
            1728.0 / 231, 1.0 / 231, 31.5, 31, 100 / LitresPerGallon
        };
        private static readonly double[] Height = { 1, 12, 1, 36, 1 / 25.4, 1 / 2.54, 0, 1 / 0.0254 };
        private static readonly double[] Temperature = { 1, 1.8, 1.8, 0 };
        private static readonly double[] Pressure =
        {
            1, 249.08891 / PascalsPerPsi, 12 * 249.08891 / PascalsPerPsi, 1e5 / PascalsPerPsi, 100 / PascalsPerPsi,
            1000 / PascalsPerPsi, 1 / PascalsPerPsi, 1e6 / PascalsPerPsi, 98066.5 / PascalsPerPsi, 9.80665 / PascalsPerPsi,
            98.0665 / PascalsPerPsi, 9806.65 / PascalsPerPsi, 3386.389 / PascalsPerPsi, 133.322387 / PascalsPerPsi,
            101325 / PascalsPerPsi, 0
        };
        private static readonly double[] Weight = { 1, 1 / KgPerPound, 1.0 / 16, 0.001 / KgPerPound, 2000, 1000 / KgPerPound, 0 };
        private static readonly double[][] Factors = { Volume, Height, Temperature, Pressure, Weight, Volume, new double[] { 0 } };

        // Degrees F at zero of degrees F, C and K.
        private static readonly double[] TempOffsets = { 0, 32, -459.67 };

        private static readonly double[] SecondsPer = { 1, 60, 3600, 86400 };

        public static double ConvertToBase(double value, byte unitsType, byte units, byte timeUnits, double customFactor)
        {
            double factor = Factor(unitsType, units);
            double result = factor == 0 ? value / customFactor : value * factor + Offset(unitsType, units);
            return unitsType == 5 ? result / Seconds(timeUnits) : result;
        }

        public static double ConvertFromBase(double value, byte unitsType, byte units, byte timeUnits, double customFactor)
        {
            if (unitsType == 5)
                value *= Seconds(timeUnits);
            double factor = Factor(unitsType, units);
            return factor == 0 ? value * customFactor : (value - Offset(unitsType, units)) / factor;
        }

        // Codes come from the meter or a file, so one that no table knows converts 1:1.
        private static double Factor(byte unitsType, byte units)
        {
            return unitsType < Factors.Length && units < Factors[unitsType].Length ? Factors[unitsType][units] : 1;
        }

        private static double Offset(byte unitsType, byte units)
        {
            return unitsType == 2 && units < TempOffsets.Length ? TempOffsets[units] : 0;
        }

        private static double Seconds(byte timeUnits)
        {
            return timeUnits < SecondsPer.Length ? SecondsPer[timeUnits] : 1;
        }
    }

    public static class MeterV2
    {
        public enum eUF { UF_ftin = 1 }

        public enum eUnits { ftin = 2 }
    }

    public enum UNITS_TYPE { ftIn = 1 }

    public enum POINT_XY_UNITS { POSITIVE_ONLY_FtIn = 2 }

    public enum PV2_SOURCE { SCALE1 = 1 }

    /// <summary>
    /// Alarm codes of model 133 that run on the output clocks or the output interval.
    /// </summary>
    public enum AlarmMode { CLOCK = 4, INTERVAL = 5 }

    public static class Util
    {
        public static void DebugWriteLine(string text)
        {
            Debug.WriteLine(text);
        }
    }
}

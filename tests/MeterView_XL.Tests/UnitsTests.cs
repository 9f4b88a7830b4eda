// Tests of the unit conversions and of filling a combo from a ScreenSupport selection list.
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void RateConvertedToBaseAndBackIsUnchanged()
        {
            double[] seen = TestApp.Ui(f =>
            {
                ScreenSupport scrn = f.ScrnSup;
                // ScreenSupport state is shared between tests, so the PV1 unit settings are saved
                // here and written back before returning.
                byte family = scrn.CF_PV1UnitsType, units = scrn.CF_PV1DispUnits, time = scrn.CF_PV1DispRateTimeUnits;
                // Litres per minute.
                scrn.CF_PV1UnitsType = 5;
                scrn.CF_PV1DispUnits = 2;
                scrn.CF_PV1DispRateTimeUnits = 1;
                // The second argument 0 is the same in both calls, so the value goes to base units
                // and straight back under one set of settings.
                double toBase = scrn.conv_to_base(120, 0);
                double back = scrn.conv_from_base(toBase, 0);
                scrn.CF_PV1UnitsType = family;
                scrn.CF_PV1DispUnits = units;
                scrn.CF_PV1DispRateTimeUnits = time;
                return new[] { toBase, back };
            });
            // The expected base value is 120 divided by 3.785411784 and by 60, about 0.5283, so a
            // round trip must recover 120 to nine decimals.
            Assert.Equal(120 / 3.785411784 / 60, seen[0], 9);
            Assert.Equal(120, seen[1], 9);
        }

        [Fact]
        public void ComboIsFilledFromTheListAndShowsTheStoredCode()
        {
            object[] seen = TestApp.Ui(f =>
            {
                // The map is larger than the six entries filled, so the slot after the last item
                // can be read back.
                byte[] map = new byte[20];
                using (var combo = new ComboBox())
                {
                    // Tank units skip codes 2, 3 and 6, so code 5 sits at index 3.
                    object code = TestApp.Call(f, "cbo_selects", f.ScrnSup.HeightRHTUnits, map, combo, (byte)5);
                    return new object[] { code, combo.Items.Count, combo.SelectedItem, map[combo.SelectedIndex], map[combo.Items.Count] };
                }
            });
            // Six items are added, "CM" is selected, its map entry holds code 5, and the slot
            // after the last item holds 255.
            Assert.Equal(new object[] { (byte)5, 6, "CM", (byte)5, (byte)255 }, seen);
        }

        [Fact]
        public void FeetInchesAreCarriedInInchesAndFeetAreTwelveInches()
        {
            // 66 stays 66 because ft-in values are carried in inches.
            Assert.Equal(66, MeterUnits.ConvertToBase(66, (byte)UNITS_TYPE.ftIn, (byte)POINT_XY_UNITS.POSITIVE_ONLY_FtIn, 0, 1), 9);
            // Converting from base with display code 1 divides by twelve: 66 / 12 = 5.5.
            Assert.Equal(5.5, MeterUnits.ConvertFromBase(66, (byte)UNITS_TYPE.ftIn, 1, 0, 1), 9);
        }

        [Fact]
        public void TemperatureKeepsItsZeroPoint()
        {
            // 100 maps to 212, so this conversion applies an offset as well as a scale factor.
            Assert.Equal(212, MeterUnits.ConvertToBase(100, 2, 1, 0, 1), 9);
            Assert.Equal(0, MeterUnits.ConvertFromBase(32, 2, 1, 0, 1), 9);
        }
    }
}

// Tests of ScreenSupport's data model: configuration fields, poll decoding and the model tables.
using System;
using System.IO;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Exercises ScreenSupport directly. It checks that configuration properties round-trip through
    /// a config file, that a hand-built poll frame decodes into the PL_ readings, that a model is
    /// found by name, and that the totalizer passwords land at family-specific offsets in
    /// MeterConfig. Tests that need the form run inside TestApp.Ui and install a fresh
    /// ScreenSupport on it, then restore the form's own instance and reading labels afterwards. The
    /// others build ScreenSupport with a null form.
    /// </summary>
    public class ScreenSupportTests
    {
        [Fact]
        public void ConfigurationSetThroughFieldsSurvivesSaveAndLoad()
        {
            // A fixed name in the temp folder is used, and the file is deleted in finally whether
            // the round trip passes or not.
            string file = Path.Combine(Path.GetTempPath(), "ScreenSupportTests.mve");
            object[] back = TestApp.Ui(f =>
            {
                ScreenSupport kept = f.ScrnSup;
                // The reading labels are cloned and restored afterwards, since writing or loading
                // the file may change them on the form's last-use data.
                string[] labels = (string[])f.LastUseData.LastData.ReadingLabels.Clone();
                try
                {
                    ScreenSupport s = new ScreenSupport(f);
                    // The fresh instance is installed on the form so ConfigFileIO writes and reads
                    // it, not the form's live configuration.
                    f.ScrnSup = s;
                    s.CF_Tag = "FLOW";
                    s.CF_PV1DP = 3;
                    s.CF_Cutoff = 1.25f;
                    s.CF_BatchPresetMax = 12345.5;
                    s.CF_OC1TimerOnSec = 90000;
                    s.CF_TotalEnable = true;
                    s.CF_TotalPassword = 4321;
                    // The same 771 passed here is passed to CF_GetDayTime below to read the day
                    // and time back.
                    s.CF_SetDayTime(2, "07:45", 771);
                    s.CF_ScaleSetDisplayPV1(250f, 1);
                    f.ConfigFileIO.write_config_data(file);
                    // A new zeroed 970-byte buffer wipes the configuration before loading, so
                    // every value checked afterwards must have come from the file.
                    s.MeterConfig = new byte[970];
                    f.ConfigFileIO.read_config_data(file);
                    byte day;
                    string time;
                    s.CF_GetDayTime(771, out day, out time);
                    return new object[] { s.CF_Tag, s.CF_PV1DP, s.CF_Cutoff, s.CF_BatchPresetMax, s.CF_OC1TimerOnSec,
                        s.CF_TotalEnable, s.CF_TotalPassword, day, time, s.CF_ScalePV1Disp(1) };
                }
                finally
                {
                    f.ScrnSup = kept;
                    f.LastUseData.LastData.ReadingLabels = labels;
                    File.Delete(file);
                }
            });
            // The tag comes back padded to six characters, "FLOW  ". The boxed types must match
            // exactly: the timer and password are uint, the decimal places and day are bytes, the
            // batch preset is a double and the cutoff and scale display are floats.
            Assert.Equal(new object[] { "FLOW  ", (byte)3, 1.25f, 12345.5, 90000u, true, 4321u, (byte)2, "07:45", 250f }, back);
        }

        [Fact]
        public void PollFrameDecodesToTheReadingsItWasBuiltFrom()
        {
            // Decoding needs no form, so null is passed.
            ScreenSupport s = new ScreenSupport(null);
            // Display units 1 are set for PV1, total and grand total; with them the decoded
            // readings below equal the raw values written.
            s.CF_PV1DispUnits = 1;
            s.CF_TotalDispUnits = 1;
            s.CF_GTotalDispUnits = 1;
            // The test writes into the array MeterPoll returns and expects the PL_ properties to
            // decode those bytes.
            byte[] poll = s.MeterPoll;
            poll[3] = 26;
            // Values go in BitConverter's byte order at fixed offsets: seconds at 4, the PV1 float
            // at 10, the total double at 14, the grand total double at 22, and so on through the
            // frequency float at 82.
            Buffer.BlockCopy(BitConverter.GetBytes(86400u), 0, poll, 4, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(123.5f), 0, poll, 10, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(4567.25), 0, poll, 14, 8);
            Buffer.BlockCopy(BitConverter.GetBytes(98765.5), 0, poll, 22, 8);
            poll[30] = 1;
            poll[32] = 3;
            Buffer.BlockCopy(BitConverter.GetBytes(60.5f), 0, poll, 34, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(130f), 0, poll, 38, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(80f), 0, poll, 42, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(82.25f), 0, poll, 46, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(17.2f), 0, poll, 58, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(7u), 0, poll, 66, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(5400u), 0, poll, 70, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(1235f), 0, poll, 82, 4);

            // PV1, max and min were written as floats but come back as doubles; 123.5, 130 and 80
            // are exact in float, so the values compare equal.
            Assert.Equal(new object[] { 123.5, 4567.25, 98765.5, 60.5f, 130.0, 80.0, 82.25f, 17.2f, 1235f },
                new object[] { s.PL_PV1, s.PL_Total, s.PL_GTotal, s.BASE_PV2, s.PL_Max, s.PL_Min, s.PL_PV1_Percent, s.PL_mAOut, s.PL_FreqIn });
            // The flag bytes are expected to decode as OC1 "On" with bits 1, relay 1 "Alarm On"
            // and relay 2 "Off", with the year from byte 3 and the seconds from bytes 4 to 7.
            Assert.Equal(new object[] { "On", (byte)1, "Alarm On", "Off", 7u, 5400u, (byte)26, 86400u },
                new object[] { s.PL_OC1, s.PL_OC1Bits, s.PL_Relay1, s.PL_Relay2, s.PL_Rly1Cycles, s.PL_Rly1Runtime, s.PL_Year, s.PL_Seconds });
        }

        [Fact]
        public void ModelNamedInDefinitionsIsFoundByName()
        {
            string model = TestApp.Ui(f =>
            {
                // get_model_by_name takes the family number and the display name and returns an
                // index into Model_SFT124.
                byte index = f.ScrnSup.get_model_by_name(124, "MV-6604 Process Meter");
                return f.ScrnSup.Model_SFT124[index].modelString;
            });
            Assert.Equal("PD6604", model);
        }

        [Fact]
        public void PasswordsSitWhereTheMetersFamilyKeepsThem()
        {
            ScreenSupport s = new ScreenSupport(null);
            // change_meter_map switches the layout, so the same two password properties land at
            // offsets 24 and 28 under 124 and at 48 and 52 under 133. The later writes must leave
            // the earlier ones intact.
            s.change_meter_map(124);
            s.CF_TotalPassword = 11;
            s.CF_GTotalPassword = 22;
            s.change_meter_map(133);
            s.CF_TotalPassword = 33;
            s.CF_GTotalPassword = 44;
            Assert.Equal(new uint[] { 11, 22, 33, 44 }, new uint[] { BitConverter.ToUInt32(s.MeterConfig, 24),
                BitConverter.ToUInt32(s.MeterConfig, 28), BitConverter.ToUInt32(s.MeterConfig, 48), BitConverter.ToUInt32(s.MeterConfig, 52) });
        }
    }
}

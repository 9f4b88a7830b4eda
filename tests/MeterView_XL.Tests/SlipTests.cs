// Tests of slips and faults mended in the program's own code, each through the form as a user meets it.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Most tests drive the one shared main window on its UI thread through TestApp.Ui, and those
    /// that change the configuration restore it, by putting values back or with TestApp.ReadMeter,
    /// so later tests start from the meter's own state.
    /// </summary>
    public class SlipTests
    {
        // The fourth clock and interval duration boxes are relay 2's, by Enter and on leaving alike.
        [Fact]
        public void RelayTwoDurationsReachRelayTwoOnly()
        {
            TestApp.Ui(f =>
            {
                // Both relay values are kept so each pass can check that only relay 2 moved and
                // then put relay 2 back.
                uint rly1 = f.ScrnSup.CF_Rly1DelayOffSec, rly2 = f.ScrnSup.CF_Rly2DelayOffSec;
                foreach (string name in new[] { "txtClockDuration", "txtIntervalDuration" })
                    foreach (bool enter in new[] { true, false })
                    {
                        // Index 3 picks the fourth box of the form's array.
                        TextBox box = TestApp.Field<TextBox[]>(f, name)[3];
                        // Adding 7 makes the entry differ from the stored value, so the assertion
                        // shows the handler really wrote it.
                        box.Text = (rly2 + 7).ToString();
                        // Enter is sent as a KeyPress of carriage return, and the other pass calls
                        // the Leave handler instead.
                        if (enter)
                            TestApp.Call(f, name + "_KeyPress", box, new KeyPressEventArgs('\r'));
                        else
                            TestApp.Call(f, name + "_Leave", box, EventArgs.Empty);
                        Assert.Equal(rly2 + 7, f.ScrnSup.CF_Rly2DelayOffSec);
                        Assert.Equal(rly1, f.ScrnSup.CF_Rly1DelayOffSec);
                        // Restoring relay 2 keeps every pass relative to the same start, e.g. a
                        // stored 10 expects 17 on all four passes.
                        f.ScrnSup.CF_Rly2DelayOffSec = rly2;
                    }
            });
        }

        // A totalizer's scale is refused by a process meter. A point count outside the points
        // list's 2..32 or more than the file's rows, or an empty value, is a format error and
        // not a crash.
        [Fact]
        public void ScaleFileOfTheWrongMeterTypeOrPointCountIsRefused()
        {
            string file = Path.Combine(Path.GetTempPath(), "mvxl-scale.csv");
            // Rows numbered 1 to 33, each "n,4,20" with CRLF; 33 is one above the points list's
            // maximum of 32.
            string[] rows = Enumerable.Range(1, 33).Select(n => n + ",4,20\r\n").ToArray();
            string[] answers = TestApp.Ui(f =>
            {
                // UseTotalizer is saved here and put back before returning, because writing and
                // reading both depend on it.
                bool useTotalizer = f.UseTotalizer;
                f.UseTotalizer = true;
                // Written in totalizer mode and then read back with UseTotalizer false, so the
                // first answer must be the wrong-meter message.
                f.GPFileIO.write_scale_data(file, "", "", 2, "", "", "", true);
                f.UseTotalizer = false;
                var result = new System.Collections.Generic.List<string> { f.GPFileIO.read_scale_data(file, true) };
                // Four cases: 33 points with 33 rows, which is above 32; 3 points with only 2
                // rows; 0 points with no rows; and 2 points whose first row has an empty display
                // value.
                foreach (string[] countAndRows in new[] { new[] { "33", string.Concat(rows) }, new[] { "3", rows[0] + rows[1] }, new[] { "0", "" }, new[] { "2", "1,4,\r\n" + rows[1] } })
                {
                    // The process-scale header lines are written by hand so that only the count
                    // and the rows vary.
                    File.WriteAllText(file, "MeterView XL,Process Scale Data\r\nPoints count," + countAndRows[0] + "\r\nPt,input,display\r\n" + countAndRows[1]);
                    result.Add(f.GPFileIO.read_scale_data(file, true));
                }
                f.UseTotalizer = useTotalizer;
                return result.ToArray();
            });
            Assert.Equal(new[] { "Wrong meter type, this scale is for a totalizer" }.Concat(Enumerable.Repeat("Bad scale file format", 4)), answers);
        }

        // Cancel to "read the meter?" reuses the last-used file: its values must reach the tabs.
        [Fact]
        public void CancelToReadingTheMeterShowsTheLastUsedFileOnTheTabs()
        {
            TestApp.Settle();
            // The last-used file name is kept so the finally block can restore it.
            string lastUsed = TestApp.Ui(f => f.LastUseData.LastData.LastUsedConfig);
            try
            {
                TestApp.Ui(f =>
                {
                    f.LastUseData.LastData.LastUsedConfig = "_MeterDefault.mve";
                    // "TYPED" marks the tab, so the test can see whether the loaded file replaced
                    // it.
                    TestApp.Field<TextBox>(f, "txtSystemTag").Text = "TYPED";
                    // The wait happens outside this Ui call, leaving the UI thread free to show
                    // the "read the meter?" prompt.
                    TestApp.Call(f, "picConnection_Click", f, EventArgs.Empty);
                });
                // WaitFor polls on the UI thread every 100 ms, for up to 20 seconds, until the
                // status dialog shows the Read_Meter prompt.
                Assert.True(TestApp.WaitFor(f => f.ShowStatus.Visible && TestApp.Field<string>(f.ShowStatus, "Key") == "Read_Meter"));
                string[] seen = TestApp.Ui(f =>
                {
                    TestApp.Press(f, "Cancel");
                    return new[] { TestApp.Field<Label>(f.ShowStatus, "lblMessage").Text, TestApp.Field<TextBox>(f, "txtSystemTag").Text, f.ScrnSup.CF_SysTag };
                });
                Assert.Equal("_MeterDefault.mve configuration file has been loaded", seen[0]);
                Assert.NotEqual("TYPED", seen[1]);
                // The box matching the stored tag shows that the loaded value reached both the tab
                // and ScrnSup.
                Assert.Equal(seen[2], seen[1]);
            }
            finally
            {
                TestApp.Ui(f => f.LastUseData.LastData.LastUsedConfig = lastUsed);
                // Reading the meter again means later tests see its configuration rather than the
                // file's.
                TestApp.ReadMeter();
            }
        }

        // Under Mono a click checks a radio before its Click handler runs, even without AutoCheck.
        [Fact]
        public void ManualOnOffRadiosKeepOneOfEachPairCheckedAfterAnyClick()
        {
            bool[] seen = TestApp.Ui(f =>
            {
                var result = new System.Collections.Generic.List<bool>();
                // Filling {0} with On and Off gives each pair, e.g. radPOutManOn1 and
                // radPOutManOff1.
                foreach (string pair in new[] { "radPOutMan{0}1", "radPOutMan{0}2", "radROutMan{0}1", "radROutMan{0}2" })
                {
                    var on = TestApp.Field<RadioButton>(f, string.Format(pair, "On"));
                    var off = TestApp.Field<RadioButton>(f, string.Format(pair, "Off"));
                    bool wasOn = on.Checked, wasOff = off.Checked;
                    on.Checked = false;
                    off.Checked = true;
                    // Each radio is clicked twice, so a click on the radio that is already checked
                    // is covered as well.
                    foreach (var radio in new[] { on, on, off, off })
                    {
                        TestApp.Call(radio, "OnClick", EventArgs.Empty);
                        // After each click exactly the clicked radio must be checked; four pairs
                        // of four clicks give 16 results.
                        result.Add(on.Checked == (radio == on) && off.Checked == (radio == off));
                    }
                    on.Checked = wasOn;
                    off.Checked = wasOff;
                }
                return result.ToArray();
            });
            Assert.All(seen, Assert.True);
        }

        // A pulse output's test frequency is a count (signal source 4): an empty entry takes 0.
        [Fact]
        public void EmptyTestFrequencyTakesZero()
        {
            TestApp.Settle();
            try
            {
                string[] seen = TestApp.Ui(f =>
                {
                    // Choose sets the item and raises SelectionChangeCommitted, as a user's pick
                    // does.
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboPOutType1"), "pulse");
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboPOutFunction1"), "test");
                    var box = TestApp.Field<TextBox>(f, "txtPOutCount1");
                    // The field is private, so it is reached by reflection and held true only
                    // around the Leave call.
                    var quiet = f.GetType().GetField("NoEnteryMesg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    quiet.SetValue(f, true);
                    box.Text = "";
                    TestApp.Call(f, "txtPOutCount1_Leave", box, EventArgs.Empty);
                    quiet.SetValue(f, false);
                    return new[] { f.ScrnSup.OC1Src.ToString(), box.Text };
                });
                Assert.Equal(new[] { "4", "0" }, seen);
            }
            finally
            {
                TestApp.ReadMeter();
            }
        }

        // The scale grid's header names the scale units as soon as they or their time base change.
        [Fact]
        public void ScaleGridHeaderFollowsTheChosenScaleUnitsAndTimeBase()
        {
            TestApp.Settle();
            try
            {
                string[] seen = TestApp.Ui(f =>
                {
                    var units = TestApp.Field<ComboBox>(f, "cboScaleUnits");
                    var time = TestApp.Field<ComboBox>(f, "cboScaleTimeBase");
                    var grid = TestApp.Field<DataGridView>(f, "dgvScaleData");
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboUnitsFamily"), "volume rate");
                    // The first unit that differs from the current one and is not CUSTOM, so the
                    // pick is a real change.
                    TestApp.Choose(units, units.Items.Cast<string>().First(u => u != units.Text && u != "CUSTOM"));
                    // Read before the time base changes, so it may still end with the old time
                    // base.
                    string afterUnits = grid.Columns[2].HeaderText;
                    TestApp.Choose(time, time.Items.Cast<string>().First(t => t != time.Text));
                    return new[] { afterUnits, "Display " + units.Text + "/", grid.Columns[2].HeaderText, time.Text };
                });
                Assert.StartsWith(seen[1], seen[0]);
                // After the time-base change the header must equal "Display <units>/" followed by
                // the new time base exactly.
                Assert.Equal(seen[1] + seen[3], seen[2]);
            }
            finally
            {
                TestApp.ReadMeter();
            }
        }

        // On the LCD's segments the decimal point sits on a digit and takes no place of its own.
        [Fact]
        public void DecimalPointTakesNoPlaceOnTheLCD()
        {
            // A standalone ScreenSupport with null, so no form or meter is involved.
            ScreenSupport s = new ScreenSupport(null);
            s.CF_PV1DispUnits = 1;
            s.CF_TotalDispUnits = 1;
            s.CF_PV1DP = 1;
            s.CF_TotalDP = 1;
            // The rate goes into MeterPoll as a 4-byte float at offset 10 and the total as an
            // 8-byte double at offset 14, both in the platform's byte order.
            Buffer.BlockCopy(BitConverter.GetBytes(6231.2f), 0, s.MeterPoll, 10, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(12345678.9), 0, s.MeterPoll, 14, 8);
            string overRate, overTotal;
            // Width 5 with one decimal gives "6231.2": five digits, and the point does not count
            // toward the width.
            Assert.Equal("6231.2", s.get_disp_value("RATE", 5, false, out overRate));
            // 12345678.9 has nine digits, so a width of 8 with the flag true keeps the last eight,
            // "2345678.9", and reports "1" through overTotal.
            Assert.Equal("2345678.9", s.get_disp_value("TOTAL", 8, true, out overTotal));
            Assert.Equal("1", overTotal);
            // With the flag false the same overflowing total shows eight dashes.
            Assert.Equal("--------", s.get_disp_value("TOTAL", 8, false, out overTotal));
        }
    }
}

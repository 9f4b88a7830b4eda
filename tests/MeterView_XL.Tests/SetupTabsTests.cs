// Tests of the setup tabs: model layout rows, entry limits, input radios, and choices on the display,
// output, mA, advanced and system tabs reaching the meter.
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Tests that change the meter copy ScrnSup.MeterConfig first and hand it to Restore in
    /// finally, so later tests see the tabs and meter as they were even when an assertion fails.
    /// </summary>
    public class SetupTabsTests
    {
        // Rows are on the 1200 x 613 screen set_control_state scales; the Modbus tag shares its
        // bytes with PV2 scale points on the meters other than SFT133.
        [Fact]
        public void LayoutRowsPlacePanelsAndHideTheModbusTagOffThePulseMeter()
        {
            TestApp.Settle();
            var seen = TestApp.Ui(f =>
            {
                // First picks the first visible row for each panel and throws if none exists,
                // failing the test.
                var rows = f.DispCtrlSets.ScreenControl;
                var pv2 = rows.First(r => r.DDControl == "panDispPV2" && r.DDVisible);
                var safe = rows.First(r => r.DDControl == "panSafeTBut" && r.DDVisible);
                // Each row's relative position, scaled by the form's factors and truncated to int,
                // must equal where set_control_state placed the matching panel: PV2 at
                // panDispTotal and panSafeTBut at panSetTime.
                var total = TestApp.Field<Control>(f, "panDispTotal");
                var clock = TestApp.Field<Control>(f, "panSetTime");
                // The system tab is opened before reading Visible, because a control reports
                // Visible false while its parent is hidden.
                Show(f, "picSystemOnOff_Click");
                bool tagShown = TestApp.Field<Control>(f, "txtModbusTag").Visible;
                bool baudShown = TestApp.Field<Control>(f, "cboBaudRate").Visible;
                Show(f, "picMSOnOff_Click");
                // The checks are gathered into one array inside the Ui call, so that a single
                // assertion reports all three.
                return new object[]
                {
                    (int)(pv2.DDRelX * f.WidthFactor) == total.Left && (int)(pv2.DDRelY * f.HeightFactor) == total.Top,
                    (int)(safe.DDRelX * f.WidthFactor) == clock.Left && (int)(safe.DDRelY * f.HeightFactor) == clock.Top,
                    f.ScrnSup.ID_SFT != 133 && !tagShown && baudShown
                };
            });
            Assert.Equal(new object[] { true, true, true }, seen);
        }

        // The SFT133 default has low gate 0 and high gate 1; entering them must keep them.
        [Fact]
        public void DefaultGatesAreWithinTheirLimits()
        {
            string[] kept = TestApp.Ui(f =>
            {
                var low = TestApp.Field<TextBox>(f, "txtLowGate");
                var high = TestApp.Field<TextBox>(f, "txtHighGate");
                string oldLow = low.Text, oldHigh = high.Text;
                // NoEnteryMesg is private, so it is set through reflection and cleared again
                // before the lambda returns.
                var quiet = f.GetType().GetField("NoEnteryMesg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                quiet.SetValue(f, true);
                low.Text = "0";
                high.Text = "1";
                // '\r' is handed to handle_numeric_entry as the Enter key, so each value goes
                // through the range check.
                f.handle_numeric_entry(low, '\r');
                f.handle_numeric_entry(high, '\r');
                string[] r = { low.Text, high.Text };
                quiet.SetValue(f, false);
                // The earlier text is put back directly without entering it, leaving the
                // configuration values untouched.
                low.Text = oldLow;
                high.Text = oldHigh;
                return r;
            });
            Assert.Equal(new[] { "0", "1" }, kept);
        }

        // Under Mono a click on a radio without AutoCheck toggles it, so Cancel to "scale the
        // meter?" must leave the k-factor radio alone checked.
        [Fact]
        public void CancelledScaleChoiceKeepsOnlyTheKFactorRadioChecked()
        {
            TestApp.Settle();
            bool[] seen = TestApp.Ui(f =>
            {
                var kfact = TestApp.Field<RadioButton>(f, "radSelKFact");
                var scale = TestApp.Field<RadioButton>(f, "radSelScale");
                bool oldK = kfact.Checked, oldS = scale.Checked, oldOverride = f.ScrnSup.CF_ScaleOverride;
                kfact.Checked = true;
                scale.Checked = false;
                // OnClick is protected, so it is called by reflection to raise Click as a user
                // click would; that click opens the scale question.
                TestApp.Call(scale, "OnClick", EventArgs.Empty);
                TestApp.Press(f, "Cancel");
                // K-factor checked, scale unchecked and the override unchanged are all required
                // after the refusal.
                bool[] r = { kfact.Checked, scale.Checked, f.ScrnSup.CF_ScaleOverride == oldOverride };
                kfact.Checked = oldK;
                scale.Checked = oldS;
                f.ScrnSup.CF_ScaleOverride = oldOverride;
                return r;
            });
            Assert.Equal(new[] { true, false, true }, seen);
        }

        [Fact]
        public void UpperDisplayChoiceReachesTheMeterAndTheLcdShowsIt()
        {
            TestApp.Settle();
            byte[] config = TestApp.Ui(f => (byte[])f.ScrnSup.MeterConfig.Clone());
            try
            {
                // CF_TopDispSelect is cleared to 0 before the read, so only the meter's reply can
                // make it 1 again.
                ApplyThenRead(f => TestApp.Choose(TestApp.Field<ComboBox>(f, "cboUpperDisp"), "UNITS"), f => f.ScrnSup.CF_TopDispSelect = 0);
                TestApp.Ui(f => Show(f, "picMSOnOff_Click"));

                Assert.Equal(new object[] { (byte)1, "UNITS" }, TestApp.Ui(f => new object[] { f.ScrnSup.CF_TopDispSelect, TestApp.Field<ComboBox>(f, "cboUpperDisp").Text }));
                // The LCD text changes only when later polls arrive, so it is waited for rather
                // than read once.
                Assert.True(TestApp.WaitFor(f => TestApp.Field<TextBox>(f, "txtTopDisplay").Text == f.ScrnSup.PV1Units));
            }
            finally
            {
                Restore(config);
            }
        }

        // Relay 1 is put on timer after relay 2 is set as an alarm: relay 1's timer once turned
        // relay 2's alarm off in the meter while the relay tab still showed it.
        [Fact]
        public void OutputChoicesReachTheMeterAndRelayTwoKeepsItsAlarm()
        {
            TestApp.Settle();
            byte[] config = TestApp.Ui(f => (byte[])f.ScrnSup.MeterConfig.Clone());
            try
            {
                // The order matters: relay 2 becomes an alarm before relay 1 is set to timer,
                // reproducing the order that once lost relay 2's alarm.
                ApplyThenRead(f =>
                {
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboPOutType1"), "alarm");
                    TestApp.Enter(f, "txtPOutSet1", "12.5");
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboROutType2"), "alarm");
                    TestApp.Enter(f, "txtROutSet2", "42.5");
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboROutType1"), "timer");
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboROutFunction1"), "timer continuous");
                }, f =>
                {
                    f.ScrnSup.CF_OC1PulseMode = 0;
                    f.ScrnSup.CF_OC1Setpoint = 0;
                    f.ScrnSup.CF_Rly1Mode = 0;
                    f.ScrnSup.CF_Rly2Mode = 0;
                    // Alarm mode is cleared to 5, not 0, because 0 is the value the read must
                    // bring back.
                    f.ScrnSup.CF_Rly2AlarmMode = 5;
                    f.ScrnSup.CF_Rly2Setpoint = 0;
                });

                // Pulse output alarm 7, relay timer continuous 6, relay alarm 1 on PV (alarm mode 0).
                var seen = TestApp.Ui(f => new object[] { f.ScrnSup.CF_OC1PulseMode, f.ScrnSup.CF_OC1Setpoint, f.ScrnSup.CF_Rly1Mode,
                    f.ScrnSup.CF_Rly2Mode, f.ScrnSup.CF_Rly2AlarmMode, f.ScrnSup.CF_Rly2Setpoint, TestApp.Field<ComboBox>(f, "cboROutAlarm2").Text });
                // 12.5 and 42.5 are exact in binary floating point, so the setpoints can be
                // compared for equality.
                Assert.Equal(new object[] { (byte)7, 12.5, (byte)6, (byte)1, (byte)0, 42.5, "PV" }, seen);
            }
            finally
            {
                Restore(config);
            }
        }

        [Fact]
        public void MilliampEndPointReachesTheMeter()
        {
            TestApp.Settle();
            byte[] config = TestApp.Ui(f => (byte[])f.ScrnSup.MeterConfig.Clone());
            try
            {
                ApplyThenRead(f => TestApp.Enter(f, "txtmAOutDisp2", "250"), f =>
                {
                    f.ScrnSup.CF_DACDisp2 = 0;
                    // The box is emptied too, so its "250" must be refilled from the value read
                    // back.
                    TestApp.Field<TextBox>(f, "txtmAOutDisp2").Text = "";
                });

                Assert.Equal(new object[] { 250f, "250" }, TestApp.Ui(f => new object[] { f.ScrnSup.CF_DACDisp2, TestApp.Field<TextBox>(f, "txtmAOutDisp2").Text }));
            }
            finally
            {
                Restore(config);
            }
        }

        [Fact]
        public void CutoffAndFilterReachTheMeter()
        {
            TestApp.Settle();
            byte[] config = TestApp.Ui(f => (byte[])f.ScrnSup.MeterConfig.Clone());
            try
            {
                ApplyThenRead(f =>
                {
                    TestApp.Call(TestApp.Field<RadioButton>(f, "radCutoffEnb"), "OnClick", EventArgs.Empty);
                    TestApp.Enter(f, "txtCutoff", "2.5");
                    // "4.0 Sec" is expected to read back as filter selection 3.
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboFilter"), "4.0 Sec");
                    // Typed and sent without Enter: 0.7 as a float times ten is just under 7.
                    TestApp.Field<TextBox>(f, "txtBypass").Text = "0.7";
                }, f =>
                {
                    f.ScrnSup.CF_CutoffEnable = false;
                    f.ScrnSup.CF_Cutoff = 0;
                    f.ScrnSup.CF_FilterSelection = 0;
                    f.ScrnSup.CF_FilterTenthPercent = 0;
                });

                var seen = TestApp.Ui(f => new object[] { f.ScrnSup.CF_CutoffEnable, TestApp.Field<RadioButton>(f, "radCutoffEnb").Checked,
                    f.ScrnSup.CF_Cutoff, f.ScrnSup.CF_FilterSelection, TestApp.Field<ComboBox>(f, "cboFilter").Text, f.ScrnSup.CF_FilterTenthPercent });
                // Expecting 7 rather than 6 means the tenth-percent conversion must round the
                // float product, not truncate it.
                Assert.Equal(new object[] { true, true, 2.5f, (byte)3, "4.0 Sec", (ushort)7 }, seen);
            }
            finally
            {
                Restore(config);
            }
        }

        // Grand-total options exist only on a totalizer with its total on: factory use makes the
        // meter a PD6622 (model 7) and at the end the model it was. The meter then reports a
        // non-resettable grand total in its identity; the program never offers the way back, so
        // the end queues the clear command it has.
        [Fact]
        public void NonResettableGrandTotalIsSentOnlyAfterYes()
        {
            TestApp.Settle();
            byte[] config = TestApp.Ui(f => (byte[])f.ScrnSup.MeterConfig.Clone());
            byte model = TestApp.Ui(f => f.ScrnSup.ID_Model);
            try
            {
                // Model 7 is needed because only it offers the grand-total options exercised
                // below.
                ChangeModel(7);
                Apply(f =>
                {
                    TestApp.Call(TestApp.Field<RadioButton>(f, "radTotalEnable"), "OnClick", EventArgs.Empty);
                    TestApp.Call(TestApp.Field<RadioButton>(f, "radGTotalResetDis"), "OnClick", EventArgs.Empty);
                    TestApp.Call(TestApp.Field<RadioButton>(f, "radNonResetGT"), "OnClick", EventArgs.Empty);
                    // No to the non-resettable question must leave both the meter and the radio
                    // unchanged.
                    TestApp.Press(f, "No");
                });
                // The lock is reported in the meter's identity, so the meter is identified again
                // before checking.
                Identify();
                Assert.False(TestApp.Ui(f => f.ScrnSup.ID_Permlock || TestApp.Field<RadioButton>(f, "radNonResetGT").Checked));

                Apply(f =>
                {
                    TestApp.Call(TestApp.Field<RadioButton>(f, "radNonResetGT"), "OnClick", EventArgs.Empty);
                    TestApp.Press(f, "Yes");
                });
                Identify();
                bool[] seen = TestApp.Ui(f =>
                {
                    var nonResettable = TestApp.Field<RadioButton>(f, "radNonResetGT");
                    return new[] { f.ScrnSup.ID_Permlock, nonResettable.Checked, nonResettable.Enabled };
                });
                // After Yes the meter reports the lock, and the radio stays checked but disabled,
                // so the user cannot undo it from the tab.
                Assert.Equal(new[] { true, true, false }, seen);
            }
            finally
            {
                TestApp.Ui(f =>
                {
                    // The clear command is queued before the model is changed back and the
                    // configuration restored.
                    f.cmd_queue(MVXL_Main.HID_CMD_LIST.HCL_NRRESETGT_CLEAR);
                    // Unchecked by hand as well, because the clear command does not change the
                    // radio.
                    TestApp.Field<RadioButton>(f, "radNonResetGT").Checked = false;
                });
                ChangeModel(model);
                Restore(config);
            }
        }

        [Fact]
        public void SystemTagAndMeterSerialSettingsReachTheMeter()
        {
            TestApp.Settle();
            byte[] config = TestApp.Ui(f => (byte[])f.ScrnSup.MeterConfig.Clone());
            try
            {
                ApplyThenRead(f =>
                {
                    TestApp.Enter(f, "txtSystemTag", "PUMP HOUSE 3");
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboSlaveID"), "17");
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboBaudRate"), "19200");
                    TestApp.Choose(TestApp.Field<ComboBox>(f, "cboParity"), "even");
                    TestApp.Enter(f, "txtXmitDelay", "25");
                }, f =>
                {
                    f.ScrnSup.CF_SysTag = "";
                    f.ScrnSup.CF_ModbusSlaveID = 1;
                    f.ScrnSup.CF_ModbusBaud = 0;
                    f.ScrnSup.CF_ModbusParity = 0;
                    f.ScrnSup.CF_ModbusDelay = 0;
                });

                var seen = TestApp.Ui(f => new object[] { f.ScrnSup.CF_SysTag, f.ScrnSup.CF_ModbusSlaveID, TestApp.Field<ComboBox>(f, "cboBaudRate").Text,
                    TestApp.Field<ComboBox>(f, "cboParity").Text, TestApp.Field<TextBox>(f, "txtXmitDelay").Text });
                // Baud rate and parity are compared as the combo texts shown after the read, not
                // as the stored codes.
                Assert.Equal(new object[] { "PUMP HOUSE 3", (byte)17, "19200", "even", "25" }, seen);
            }
            finally
            {
                // ChangeSerial is set false before Restore writes the old serial settings back.
                TestApp.Ui(f => f.ChangeSerial = false);
                Restore(config);
            }
        }

        /// <summary>
        /// Calls the form's private click handler by name, with the form itself as sender.
        /// </summary>
        private static void Show(MVXL_Main f, string click)
        {
            TestApp.Call(f, click, f, EventArgs.Empty);
        }

        // The choices made, then Apply pressed and its question answered OK.
        private static void Apply(Action<MVXL_Main> choose)
        {
            // Waiting for idle first keeps a read still queued from overwriting the choices before
            // the write goes out.
            Assert.True(TestApp.WaitFor(TestApp.Idle));
            TestApp.Ui(f =>
            {
                choose(f);
                TestApp.Call(f, "picApply_Click", f, EventArgs.Empty);
                // The Apply question is answered in the same Ui call that opened it, while it is
                // still showing.
                TestApp.Press(f, "OK");
            });
            Assert.True(TestApp.WaitFor(TestApp.Idle));
        }

        // After Apply, Read is pressed with the values cleared here first, so only the meter can
        // bring them back.
        private static void ApplyThenRead(Action<MVXL_Main> choose, Action<MVXL_Main> clear)
        {
            Apply(choose);
            TestApp.Ui(clear);
            TestApp.ReadMeter();
        }

        // The connect button identifies the meter again, and its "read the meter?" is answered OK.
        private static void Identify()
        {
            TestApp.Ui(f => TestApp.Call(f, "picConnection_Click", f, EventArgs.Empty));
            // Key is read by reflection from the status dialog; it becomes "Read_Meter" only once
            // the identification has finished and asks to read.
            Assert.True(TestApp.WaitFor(f => TestApp.Field<string>(f.ShowStatus, "Key") == "Read_Meter"));
            TestApp.Settle();
        }

        // Factory use: its password, the model's box and Save; the meter is then identified again.
        private static void ChangeModel(int model)
        {
            Assert.True(TestApp.WaitFor(TestApp.Idle));
            TestApp.Ui(f =>
            {
                TestApp.Call(f, "picFactUseOnly_Click", f, EventArgs.Empty);
                // The factory password goes into the status dialog's entry box before OK accepts
                // it.
                TestApp.Field<TextBox>(f.ShowStatus, "txtEntry").Text = "1000000";
                TestApp.Press(f, "OK");
                // MModels is indexed by model number, so 7 clicks the PD6622 box.
                TestApp.Call(f.MModels[model], "OnClick", EventArgs.Empty);
                TestApp.Call(f, "butSaveModel_Click", f, EventArgs.Empty);
            });
            Assert.True(TestApp.WaitFor(f => TestApp.Field<string>(f.ShowStatus, "Key") == "Read_Meter"));
            TestApp.Settle();
        }

        // The configuration as it was before the test, back on the tabs and in the meter.
        private static void Restore(byte[] config)
        {
            Assert.True(TestApp.WaitFor(TestApp.Idle));
            TestApp.Ui(f =>
            {
                // The saved bytes are copied into the existing MeterConfig array rather than
                // replacing it.
                Buffer.BlockCopy(config, 0, f.ScrnSup.MeterConfig, 0, config.Length);
                // update_config_info puts the bytes back on the tabs; finish_apply_meter(true)
                // then writes and saves them.
                f.update_config_info();
                f.finish_apply_meter(true);
            });
            Assert.True(TestApp.WaitFor(TestApp.Idle));
        }
    }
}

// Tests of the meter commands run from the main and advanced screens: data log, totals, relay information, clock and manual control.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Tests wait on the live meter with WaitFor, reading back what it reports, and each puts back
    /// what it changed in a finally block.
    /// </summary>
    public class MeterCommandsTests
    {
        // Every record carries a source bit; a mask bit past 14 once broke the download. The erase
        // comes last, as the meter then has no records until its next minute.
        [Fact]
        public void LogDownloadWritesTheMetersRecordsAndNoneOnceTheLogIsErased()
        {
            TestApp.Settle();
            string[] lines = DownloadLog();
            // lines[1] is the column header; each non-empty line after it must have 14
            // comma-separated fields, and more than three lines means at least two beyond the
            // headers.
            Assert.StartsWith("Date,Time,Sequence #,Source,Rate", lines[1]);
            Assert.True(lines.Length > 3);
            Assert.All(lines.Skip(2).Where(l => l.Length > 0), l => Assert.Equal(14, l.Split(',').Length));

            TestApp.Ui(f =>
            {
                // The erase handler asks for confirmation, answered with Yes; Idle marks the
                // command finished before the log is downloaded again.
                TestApp.Call(f, "picLogErase_Click", null, EventArgs.Empty);
                TestApp.Press(f, "Yes");
            });
            Assert.True(TestApp.WaitFor(TestApp.Idle));
            // The two header lines, and at most the one record the meter may take meanwhile.
            Assert.InRange(DownloadLog().Length, 2, 3);
        }

        // The meter's total grows about 100 a second, so totals are compared within a minute of it.
        [Fact]
        public void TotalIsResetAndWrittenWithTheTotalPasswordAndKeptOnAWrongOne()
        {
            TestApp.Settle();
            // The total and password are kept for the finally block; the total is written back
            // from found with no decimals.
            double found = TestApp.Ui(f => f.ScrnSup.PL_Total);
            uint password = TestApp.Ui(f => f.ScrnSup.CF_TotalPassword);
            // A known password is set first, so TotalCommand has a right one and a wrong one to
            // give.
            ChangeTotalPassword("4321");
            try
            {
                TestApp.Ui(f => TestApp.Call(f, "picMainReset_Click", null, EventArgs.Empty));
                TotalCommand("picResetTotal_Click", null, "4321");
                Assert.True(TestApp.WaitFor(f => f.ScrnSup.PL_Total < 6000));

                TotalCommand("picInitTotalSet_Click", "50000000", "4321");
                // An initial total of 50000000 must read back between 50000000 and 50006000.
                Assert.True(TestApp.WaitFor(f => f.ScrnSup.PL_Total >= 50000000 && f.ScrnSup.PL_Total < 50006000));

                // 1234 against the set 4321: the command is refused and an error box opens, which
                // is closed before continuing.
                TotalCommand("picInitTotalSet_Click", "20000000", "1234");
                Assert.True(TestApp.WaitFor(f => TestApp.ErrorBox() != null));
                TestApp.Ui(f => TestApp.ErrorBox().Close());
                Assert.True(TestApp.WaitFor(TestApp.Idle));
                // Cleared, so only a poll after the refusal brings the total back.
                TestApp.Ui(f => Array.Clear(f.ScrnSup.MeterPoll, 0, 64));
                // MeterPoll[2] turning non-zero marks the first fresh poll; the total it brings
                // must still be the 50000000 set before.
                Assert.True(TestApp.WaitFor(f => f.ScrnSup.MeterPoll[2] != 0));
                Assert.InRange(TestApp.Ui(f => f.ScrnSup.PL_Total), 50000000, 50006000);
            }
            finally
            {
                // The reset screen is closed first, then the password is set back, so the total is
                // written with the password that is current by then.
                TestApp.Ui(f => TestApp.Call(f, "butResetClose_Click", null, EventArgs.Empty));
                ChangeTotalPassword(password.ToString());
                TotalCommand("picInitTotalSet_Click", found.ToString("0"), password.ToString());
                Assert.True(TestApp.WaitFor(f => TestApp.Idle(f) && Math.Abs(f.ScrnSup.PL_Total - found) < 6000));
            }
        }

        // The meter counted relay 1's alarms since before the program started.
        [Fact]
        public void RelayInfoResetClearsTheRelayCountsTheMeterReports()
        {
            TestApp.Settle();
            // Precondition: more than one cycle and over 60 of runtime, so a reset stands apart
            // from counts that only just began.
            Assert.True(TestApp.WaitFor(f => f.ScrnSup.PL_Rly1Cycles > 1 && f.ScrnSup.PL_Rly1Runtime > 60));
            try
            {
                TestApp.Ui(f =>
                {
                    // The relay screen is opened before the clear handler, and its confirmation is
                    // answered with OK.
                    TestApp.Call(f, "picRelayInfo_Click", null, EventArgs.Empty);
                    TestApp.Call(f, "picClearR1_Click", null, EventArgs.Empty);
                    TestApp.Press(f, "OK");
                });
                // The relay may switch on again between the reset and the poll.
                Assert.True(TestApp.WaitFor(f => f.ScrnSup.PL_Rly1Cycles <= 1 && f.ScrnSup.PL_Rly1Runtime < 60));
            }
            finally
            {
                TestApp.Ui(f => TestApp.Call(f, "butCloseRelayInfo_Click", null, EventArgs.Empty));
            }
        }

        [Fact]
        public void MeterClockFollowsTheDateAndTimeSet()
        {
            TestApp.Settle();
            var set = new DateTime(2031, 6, 15, 12, 30, 0);
            // The meter's clock is checked as a two-digit year plus seconds since the start of
            // that year; for the day set, 165 whole days give 14256000 seconds and 12:30 adds
            // 45000, so 14301000.
            uint seconds = (uint)(set - new DateTime(2031, 1, 1)).TotalSeconds;
            try
            {
                TestApp.Ui(f =>
                {
                    TestApp.Field<DateTimePicker>(f, "dtpMeterDate").Value = set.Date;
                    TestApp.Field<DateTimePicker>(f, "dtpMeterTime").Value = set;
                    TestApp.Call(f, "picSetMeterTime_Click", null, EventArgs.Empty);
                });
                // PL_Year is the year less 2000; the seconds may run up to a minute past the value
                // set while waiting.
                Assert.True(TestApp.WaitFor(f => f.ScrnSup.PL_Year == 31 && f.ScrnSup.PL_Seconds >= seconds && f.ScrnSup.PL_Seconds < seconds + 60));
            }
            finally
            {
                TestApp.Ui(f =>
                {
                    // The PC's time is taken into the pickers and sent, then a clock within 60
                    // seconds of now is accepted.
                    TestApp.Call(f, "picGetPCTime_Click", null, EventArgs.Empty);
                    TestApp.Call(f, "picSetMeterTime_Click", null, EventArgs.Empty);
                });
                // The meter's time is rebuilt as the first of its year plus PL_Seconds and
                // compared with the PC's local time.
                Assert.True(TestApp.WaitFor(f => Math.Abs((new DateTime(2000 + f.ScrnSup.PL_Year, 1, 1).AddSeconds(f.ScrnSup.PL_Seconds) - DateTime.Now).TotalSeconds) < 60));
            }
        }

        [Fact]
        public void ManualControlSetsTheOutputsAndTheMilliampsTheMeterReports()
        {
            TestApp.Settle();
            try
            {
                TestApp.Ui(f =>
                {
                    TestApp.Call(f, "picManCtrl_Click", null, EventArgs.Empty);
                    // OnClick is called on each radio, as a user's click does, so its handlers
                    // run: output 1 and relay 1 on, output 2 and relay 2 off.
                    foreach (string radio in new[] { "radMCOC1On", "radMCOC2Off", "radMCRly1On", "radMCRly2Off" })
                        TestApp.Call(TestApp.Field<RadioButton>(f, radio), "OnClick", EventArgs.Empty);
                    var mA = TestApp.Field<TextBox>(f, "txtMCmAValue");
                    mA.Text = "12.5";
                    // A Return key press ends the mA entry before Apply is clicked.
                    TestApp.Call(f, "txtMCmAValue_KeyPress", mA, new KeyPressEventArgs('\r'));
                    TestApp.Call(f, "butMCApply_Click", null, EventArgs.Empty);
                });
                // This wait is not asserted; a timeout shows in the Equal below instead.
                TestApp.WaitFor(f => f.ScrnSup.PL_mAOut == 12.5f);
                Assert.Equal(new object[] { "Manual On", "Manual Off", "Manual On", "Manual Off", 12.5f },
                    TestApp.Ui(f => new object[] { f.ScrnSup.PL_OC1, f.ScrnSup.PL_OC2, f.ScrnSup.PL_Relay1, f.ScrnSup.PL_Relay2, f.ScrnSup.PL_mAOut }));
            }
            finally
            {
                TestApp.Ui(f =>
                {
                    // Auto-all followed by Apply gives control back to the meter; the wait accepts
                    // any state not starting with Manual and a current other than 12.5.
                    TestApp.Call(f, "butMCAutoAll_Click", null, EventArgs.Empty);
                    TestApp.Call(f, "butMCApply_Click", null, EventArgs.Empty);
                    TestApp.Call(f, "butMCClose_Click", null, EventArgs.Empty);
                });
                Assert.True(TestApp.WaitFor(f => !new[] { f.ScrnSup.PL_OC1, f.ScrnSup.PL_OC2, f.ScrnSup.PL_Relay1, f.ScrnSup.PL_Relay2 }.Any(s => s.StartsWith("Manual")) && f.ScrnSup.PL_mAOut != 12.5f));
            }
        }

        private static string[] DownloadLog()
        {
            string file = Path.Combine(Path.GetTempPath(), "mvxl-log-" + Guid.NewGuid().ToString("N") + ".csv");
            // The handler is queued so its save dialog can be answered; completion is the status
            // box's message, waited for up to 60000.
            TestApp.Ui(f => f.BeginInvoke(new Action(() => TestApp.Call(f, "picLogDownload_Click", null, EventArgs.Empty))));
            Assert.True(TestApp.WaitFor(f => TestApp.ChooseFile(f, "Select log file save name", file)));
            Assert.True(TestApp.WaitFor(f => f.ShowStatus.Visible && TestApp.Field<Label>(f.ShowStatus, "lblMessage").Text == "Log download complete", 60000));
            Assert.True(TestApp.WaitFor(TestApp.Idle));
            // The lines are returned with the file already deleted.
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            return lines;
        }

        // A total command as a user gives it: the handler, OK to its question, then the total
        // password; a wrong one opens a message box, so the answer is not awaited here.
        private static void TotalCommand(string handler, string initial, string password)
        {
            Assert.True(TestApp.WaitFor(TestApp.Idle));
            TestApp.Ui(f =>
            {
                // A null initial means a reset; otherwise the initial-total box is turned on
                // through its click handler when not already checked, then filled.
                if (initial != null)
                {
                    if (!TestApp.Field<CheckBox>(f, "chkInitTotalEnable").Checked)
                        TestApp.Call(f, "chkInitTotalEnable_Click", null, EventArgs.Empty);
                    TestApp.Field<TextBox>(f, "txtInitialTotal").Text = initial;
                }
                TestApp.Call(f, handler, null, EventArgs.Empty);
                TestApp.Press(f, "OK");
            });
            // With a total password of 0 no prompt is expected, so the command ends after OK.
            if (TestApp.Ui(f => f.ScrnSup.CF_TotalPassword) == 0)
                return;
            // The status box's Key TryTotalPassW marks the password prompt.
            Assert.True(TestApp.WaitFor(f => TestApp.Field<string>(f.ShowStatus, "Key") == "TryTotalPassW"));
            TestApp.Ui(f =>
            {
                TestApp.Field<TextBox>(f.ShowStatus, "txtEntry").Text = password;
                // OK is queued because a wrong password opens a message box that would hold this
                // Ui call.
                f.BeginInvoke(new Action(() => TestApp.Press(f, "OK")));
            });
        }

        private static void ChangeTotalPassword(string password)
        {
            // Waits for no password change and an idle meter both before and after, so changes
            // never overlap.
            Assert.True(TestApp.WaitFor(f => !f.PWChangeFlag && TestApp.Idle(f)));
            TestApp.Ui(f =>
            {
                TestApp.Call(f, "picPWTotal_Click", null, EventArgs.Empty);
                TestApp.Field<TextBox>(f.ShowStatus, "txtEntry").Text = password;
                TestApp.Press(f, "OK");
            });
            Assert.True(TestApp.WaitFor(f => !f.PWChangeFlag && TestApp.Idle(f)));
        }
    }
}

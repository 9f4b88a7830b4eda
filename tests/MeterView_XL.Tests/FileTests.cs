// Tests of the program's files and settings: configuration save and load, a model's default file,
// the PC serial-port and reading-label dialogs, and the last-used data written on exit.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Each test keeps the values it changes on the shared form before changing them, and puts them
    /// back in a finally block, so later tests see the form and meter as they were.
    /// </summary>
    public class FileTests
    {
        [Fact]
        public void SavedConfigurationLoadsBackOntoTheTabs()
        {
            TestApp.Settle();
            // A unique name in the temp folder keeps runs from colliding; the finally block
            // deletes the file, and the last assertion expects only its file name in
            // LastUsedConfig.
            string file = Path.Combine(Path.GetTempPath(), "mvxl-" + Guid.NewGuid().ToString("N") + ".mve");
            var data = TestApp.Ui(f => f.LastUseData.LastData);
            // The labels array is cloned because the test assigns whole new arrays to
            // ReadingLabels; rows keeps the texts shown on the main screen so the finally block
            // can set them back.
            string[] labels = (string[])data.ReadingLabels.Clone();
            string[] rows = TestApp.Ui(f => f.reading_labels.Select(l => l.Text).ToArray());
            string lastConfig = data.LastUsedConfig, meterType = data.MeterType;
            try
            {
                TestApp.Ui(f =>
                {
                    // Three marked values are set before saving: a tag, a cutoff and seven labels,
                    // one for each reading row 0 to 6.
                    TestApp.Enter(f, "txtSystemTag", "TANK 9");
                    TestApp.Enter(f, "txtCutoff", "12.5");
                    data.ReadingLabels = Enumerable.Range(0, 7).Select(n => "label " + n).ToArray();
                    // Queued with BeginInvoke so this lambda returns before the save handler opens
                    // its file dialog; run directly, that modal dialog would hold the form's
                    // thread and the WaitFor below could not answer it.
                    f.BeginInvoke(new Action(() => TestApp.Call(f, "picSave_Click", f, EventArgs.Empty)));
                });
                // ChooseFile is retried until the dialog with this title is open, then it is given
                // the temp path.
                Assert.True(TestApp.WaitFor(f => TestApp.ChooseFile(f, "Select meter config file save name", file)));
                // SaveClickFlag going false is taken as the end of the save, before any value is
                // changed again.
                Assert.True(TestApp.WaitFor(f => !TestApp.Field<bool>(f, "SaveClickFlag")));
                TestApp.Ui(f =>
                {
                    // Every saved value is overwritten, so the assertion can only pass if loading
                    // brings the file's values back.
                    TestApp.Enter(f, "txtSystemTag", "OTHER");
                    TestApp.Enter(f, "txtCutoff", "3");
                    data.ReadingLabels = Enumerable.Repeat("changed", 7).ToArray();
                    f.BeginInvoke(new Action(() => TestApp.Call(f, "picLoad_Click", f, EventArgs.Empty)));
                });
                Assert.True(TestApp.WaitFor(f => TestApp.ChooseFile(f, "Select meter config file to load", file)));
                Assert.True(TestApp.WaitFor(f => !TestApp.Field<bool>(f, "LoadClickFlag")));
                // TrimEnd makes the comparison ignore trailing spaces on the loaded tag; the
                // labels are read from the edit boxes and joined with '|' into one string.
                string[] seen = TestApp.Ui(f => new[] { TestApp.Field<TextBox>(f, "txtSystemTag").Text.TrimEnd(), TestApp.Field<TextBox>(f, "txtCutoff").Text,
                    string.Join("|", f.LabelEditField.Select(b => b.Text)), data.LastUsedConfig });
                // LastUsedConfig is expected to hold the file name without its folder, such as
                // mvxl- followed by 32 hex digits and .mve.
                Assert.Equal(new[] { "TANK 9", "12.5", "label 0|label 1|label 2|label 3|label 4|label 5|label 6", Path.GetFileName(file) }, seen);
            }
            finally
            {
                TestApp.Ui(f =>
                {
                    data.ReadingLabels = labels;
                    data.LastUsedConfig = lastConfig;
                    data.MeterType = meterType;
                    // Labels and rows are restored index by index over the seven rows 0 to 6, so
                    // both arrays need at least seven entries.
                    for (int n = 0; n <= 6; n++)
                    {
                        f.LabelEditField[n].Text = labels[n];
                        f.reading_labels[n].Text = rows[n];
                    }
                    // Loading turns every screen off; the meter's own configuration is read again.
                    f.turn_on_MainScreen();
                });
                TestApp.ReadMeter();
                // The file is deleted only after the form and meter are restored, and is deleted
                // even when an assertion above failed.
                File.Delete(file);
            }
        }

        // The combo is disabled while a meter is connected, so the meter is unplugged first. Only
        // a last-used file of the chosen model would be loaded instead of the model's own default.
        [Fact]
        public void ModelChosenWithNoMeterLoadsItsOwnDefaultFile()
        {
            TestApp.Settle();
            var data = TestApp.Ui(f => f.LastUseData.LastData);
            // The same pattern as the test above: the labels are cloned, and the row texts, file
            // name and model are kept for the finally block.
            string[] labels = (string[])data.ReadingLabels.Clone();
            string[] rows = TestApp.Ui(f => f.reading_labels.Select(l => l.Text).ToArray());
            string lastConfig = data.LastUsedConfig, meterType = data.MeterType;
            // Precondition: a meter is connected, so the combo starts disabled; without a meter
            // the test fails here rather than later.
            Assert.False(TestApp.Ui(f => TestApp.Field<ComboBox>(f, "cboMeterType").Enabled));
            try
            {
                // With MVXL_NO_METER set, the connection check is expected to report no meter; the
                // WaitFor below takes the combo becoming enabled as its sign.
                Environment.SetEnvironmentVariable("MVXL_NO_METER", "1");
                TestApp.Ui(f => f.CommServ.check_for_meter_connected());
                Assert.True(TestApp.WaitFor(f => TestApp.Field<ComboBox>(f, "cboMeterType").Enabled));
                object[] seen = TestApp.Ui(f =>
                {
                    var combo = TestApp.Field<ComboBox>(f, "cboMeterType");
                    // FindStringExact gives -1 when no item matches exactly; SelectedIndex -1
                    // clears the selection and the assertion below then fails. Setting the index
                    // raises SelectedIndexChanged, which the expected values show loads the
                    // model's default file at once.
                    combo.SelectedIndex = combo.FindStringExact("MV-6624 Rate Totalizer");
                    return new object[] { TestApp.Field<Label>(f.ShowStatus, "lblMessage").Text, TestApp.Field<RadioButton>(f, "radTotalEnable").Checked,
                        combo.Text, f.LastUseData.LastData.LastUsedConfig };
                });
                // The default file's name carries the model number, and the status message, the
                // checked total radio and LastUsedConfig must all agree with it.
                Assert.Equal(new object[] { "_MeterDefault_6624.mve default configuration file has been loaded", true, "MV-6624 Rate Totalizer", "_MeterDefault_6624.mve" }, seen);
            }
            finally
            {
                // The variable is cleared first, so the connection check below finds the meter
                // again and disables the combo.
                Environment.SetEnvironmentVariable("MVXL_NO_METER", null);
                TestApp.Ui(f =>
                {
                    data.ReadingLabels = labels;
                    data.LastUsedConfig = lastConfig;
                    data.MeterType = meterType;
                    f.CommServ.check_for_meter_connected();
                });
                // The row texts are set back only after Settle, once the reconnection has run.
                TestApp.Settle();
                TestApp.Ui(f =>
                {
                    for (int n = 0; n <= 6; n++)
                        f.reading_labels[n].Text = rows[n];
                });
            }
        }

        [Fact]
        public void SerialSettingsAreKeptOnOkAndNoneOnCancel()
        {
            var data = TestApp.Ui(f => f.LastUseData.LastData);
            // The five serial settings are boxed into an object array, so the finally block casts
            // each back to its own type.
            object[] original = { data.COMPort, data.PBaudRate, data.PParity, data.SlaveID, data.TransmitDelay };
            try
            {
                object[][] seen = TestApp.Ui(f =>
                {
                    SerialSupport s = f.SerialComm;
                    // The edit handler opens the serial dialog s; the test sets its controls
                    // directly and presses its buttons with PerformClick, all within one Ui call.
                    TestApp.Call(f, "picEdit_Click", f, EventArgs.Empty);
                    s.cboSerPort.Text = "/dev/ttyS7";
                    s.cboSerBaudRate.SelectedIndex = 5;
                    s.cboSerParity.SelectedIndex = 3;
                    // Slave ID index 11 is expected to be stored as 12, the index plus one; index
                    // 30 would give 31.
                    s.cboSerSlaveID.SelectedIndex = 11;
                    // The text "25" is expected to be stored as the ushort 25; the array
                    // comparison needs the same boxed type, so the expected value is cast too.
                    s.txtSerXmitDelay.Text = "25";
                    s.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    // Visible is captured to show that OK also closed the dialog.
                    object[] ok = { data.COMPort, data.PBaudRate, data.PParity, data.SlaveID, data.TransmitDelay, s.Visible };

                    TestApp.Call(f, "picEdit_Click", f, EventArgs.Empty);
                    // Reopening shows the stored values; the slave ID is read back as index plus
                    // one to match the stored 12.
                    object[] shown = { s.cboSerPort.Text, s.cboSerBaudRate.SelectedIndex, s.cboSerParity.SelectedIndex, s.cboSerSlaveID.SelectedIndex + 1 };
                    s.cboSerPort.Text = "/dev/ttyS2";
                    s.cboSerBaudRate.SelectedIndex = 1;
                    s.cboSerParity.SelectedIndex = 0;
                    s.cboSerSlaveID.SelectedIndex = 30;
                    s.txtSerXmitDelay.Text = "40";
                    // Cancel after entering new values: the stored settings must still equal those
                    // captured after OK.
                    s.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                    object[] cancel = { data.COMPort, data.PBaudRate, data.PParity, data.SlaveID, data.TransmitDelay, s.Visible };
                    return new[] { ok, shown, cancel };
                });
                Assert.Equal(new object[] { "/dev/ttyS7", 5, 3, 12, (ushort)25, false }, seen[0]);
                Assert.Equal(new object[] { "/dev/ttyS7", 5, 3, 12 }, seen[1]);
                // seen[0] ends with Visible false, so Cancel must close the dialog as well.
                Assert.Equal(seen[0], seen[2]);
            }
            finally
            {
                TestApp.Ui(f =>
                {
                    data.COMPort = (string)original[0];
                    data.PBaudRate = (int)original[1];
                    data.PParity = (int)original[2];
                    data.SlaveID = (int)original[3];
                    data.TransmitDelay = (ushort)original[4];
                });
            }
        }

        // Cancel once restored the boxes from the second on, so the first kept its typed text.
        [Fact]
        public void EditedReadingLabelsAreKeptOnSaveAndEveryBoxRestoredOnCancel()
        {
            // The whole test runs in one Ui call; its inner finally block restores the labels and
            // rows before the assertions run.
            string[][] seen = TestApp.Ui(f =>
            {
                string[] labels = (string[])f.LastUseData.LastData.ReadingLabels.Clone();
                string[] rows = f.reading_labels.Select(l => l.Text).ToArray();
                // Only the first MainReadingListSize boxes are edited and compared, though all
                // seven rows are restored.
                int count = f.MainReadingListSize;
                try
                {
                    TestApp.Call(f, "picMainEdit_Click", f, EventArgs.Empty);
                    for (int i = 0; i < count; i++)
                    {
                        f.LabelEditField[i].Text = "saved " + i;
                        // The Leave handler is called after each text change, as when focus moves
                        // away from the box.
                        TestApp.Call(f, "txtLabelEditField_Leave", f.LabelEditField[i], EventArgs.Empty);
                    }
                    TestApp.Call(f, "butSaveEdit_Click", f, EventArgs.Empty);
                    string[] kept = f.LastUseData.LastData.ReadingLabels.Take(count).ToArray();
                    string[] shown = f.reading_labels.Take(count).Select(l => l.Text).ToArray();

                    TestApp.Call(f, "picMainEdit_Click", f, EventArgs.Empty);
                    for (int i = 0; i < count; i++)
                    {
                        f.LabelEditField[i].Text = "typed " + i;
                        TestApp.Call(f, "txtLabelEditField_Leave", f.LabelEditField[i], EventArgs.Empty);
                    }
                    // After Cancel every box, the first included, must show the saved text and not
                    // the typed one.
                    TestApp.Call(f, "butCancelEdit_Click", f, EventArgs.Empty);
                    string[] boxes = f.LabelEditField.Take(count).Select(b => b.Text).ToArray();
                    return new[] { kept, shown, boxes };
                }
                finally
                {
                    f.LastUseData.LastData.ReadingLabels = labels;
                    // update_readings_layout runs after the labels array is replaced, and the row
                    // texts are set again after it.
                    f.update_readings_layout();
                    for (int n = 0; n <= 6; n++)
                        f.reading_labels[n].Text = rows[n];
                }
            });
            // The expected array takes its length from seen[0], so the check holds for any list
            // size; a size of 3 gives saved 0, saved 1, saved 2.
            string[] saved = Enumerable.Range(0, seen[0].Length).Select(i => "saved " + i).ToArray();
            Assert.Equal(new[] { saved, saved, saved }, seen);
        }

        // The monitor timer's tick after CloseApp writes the file and ends the program: the test
        // runs its write only, and reads the file as the next start does.
        [Fact]
        public void ClosingWritesTheLastUsedDataTheNextStartReadsBack()
        {
            object[][] seen = TestApp.Ui(f =>
            {
                var resetTotal = TestApp.Field<CheckBox>(f, "chkResetTotal");
                // The reset-total box is flipped, so the written file differs from the old one in
                // a value the test chose.
                bool old = resetTotal.Checked;
                try
                {
                    resetTotal.Checked = !old;
                    // The click handler is called after Checked is set, the order in which a
                    // user's click runs it.
                    TestApp.Call(f, "chkResetTotal_Click", resetTotal, EventArgs.Empty);
                    var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    // The expected row asks for Cancel true and CloseApp true: the handler cancels
                    // the close and sets CloseApp instead of ending the program.
                    TestApp.Call(f, "MVXL_Main_FormClosing", f, closing);
                    bool asked = f.CloseApp;
                    // CloseApp is cleared at once, so the monitor timer's next tick does not end
                    // the program; the write is then run directly.
                    f.CloseApp = false;
                    f.LastUseData.write_LastUsed_data();

                    // A second MVXLLastUse on the same form reads the file fresh, while
                    // f.LastUseData keeps the values that were written.
                    var next = new MVXLLastUse(f);
                    next.read_LastUsed_data();
                    var data = f.LastUseData.LastData;
                    // The first row is what was set, the second what closing and reading back
                    // gave; the whole rows are compared at once.
                    return new[]
                    {
                        new object[] { true, true, !old, data.LastUsedConfig, data.MeterType, string.Join("|", data.ReadingLabels) },
                        new object[] { closing.Cancel, asked, next.LastData.TotalResetEnable, next.LastData.LastUsedConfig, next.LastData.MeterType,
                            string.Join("|", next.LastData.ReadingLabels) }
                    };
                }
                finally
                {
                    // The box and its handler are set back in the same order as the change.
                    resetTotal.Checked = old;
                    TestApp.Call(f, "chkResetTotal_Click", resetTotal, EventArgs.Empty);
                }
            });
            Assert.Equal(seen[0], seen[1]);
        }
    }
}

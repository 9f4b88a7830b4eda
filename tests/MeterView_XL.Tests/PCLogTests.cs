// Tests of PC logging: the main screen's live readings recorded in a CSV file on the PC.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Drives PC logging end to end through the form's own handlers. It turns the main screen on,
    /// opens setup, ticks rate and output-state logging, and picks a fresh temp CSV through the
    /// save dialog. It then saves the settings, starts logging, and checks that the newest data row
    /// matches the main screen's reading and output labels. Finally it checks that stopping freezes
    /// the row count. The finally block puts back the file name, both checkboxes and the header
    /// flag, so later tests see the earlier log settings.
    /// </summary>
    public class PCLogTests
    {
        // The interval is the last-used default, 00:00:00: every poll's reply is logged.
        [Fact]
        public void StartedLogWritesEachPollsMainScreenValuesAndPausedWritesNone()
        {
            TestApp.Settle();
            // A GUID in the name gives each run its own file, so rows left by an earlier run can
            // never satisfy the checks below.
            string file = Path.Combine(Path.GetTempPath(), "mvxl-pclog-" + Guid.NewGuid().ToString("N") + ".csv");
            // The log file, header flag and both checkboxes are captured before anything changes,
            // so the finally block can put each back.
            string oldFile = TestApp.Ui(f => f.PCLogFile);
            bool oldHeader = TestApp.Ui(f => f.NewPCLogHeader);
            bool oldRate = TestApp.Ui(f => TestApp.Field<CheckBox>(f, "chkLogRate").Checked);
            bool oldStates = TestApp.Ui(f => TestApp.Field<CheckBox>(f, "chkLogOCRLState").Checked);
            try
            {
                TestApp.Ui(f =>
                {
                    TestApp.Call(f, "picMSOnOff_Click", null, EventArgs.Empty);
                    TestApp.Call(f, "picSetup_Click", null, EventArgs.Empty);
                    TestApp.Field<CheckBox>(f, "chkLogRate").Checked = true;
                    TestApp.Field<CheckBox>(f, "chkLogOCRLState").Checked = true;
                    // Save As is posted with BeginInvoke rather than called inline, so this UI
                    // call returns while the save dialog is still open and ChooseFile can answer
                    // it.
                    f.BeginInvoke(new Action(() => TestApp.Call(f, "butSaveAs_Click", null, EventArgs.Empty)));
                });
                Assert.True(TestApp.WaitFor(f => TestApp.ChooseFile(f, "Select PC data log file save name", file)));
                // Choosing the file in the dialog is expected to create it, before logging has
                // started.
                Assert.True(TestApp.WaitFor(f => File.Exists(file)));
                TestApp.Ui(f =>
                {
                    // The settings are saved before logging starts, so the chosen file and
                    // checkbox states are in place when the first row is written.
                    TestApp.Call(f, "butLogSetSave_Click", null, EventArgs.Empty);
                    TestApp.Call(f, "butStartLog_Click", null, EventArgs.Empty);
                });

                // Read on the UI thread, where the rows and the main screen are written from the same reply.
                Assert.True(TestApp.WaitFor(f =>
                {
                    // Only lines that look like dated data rows count, so the header is ignored
                    // and at least two logged rows must exist before the last one is checked.
                    string[] rows = Rows(file);
                    if (rows.Length < 2)
                        return false;
                    string[] last = rows.Last().Split(',');
                    // Seven fields are expected. Field 0 holds the leading date, fields 1 and 2
                    // hold the reading that reading_values[1] shows joined by a space, and fields
                    // 3 to 6 hold the two open-collector and two relay labels in the order listed.
                    return last.Length == 7
                        && last[1] + " " + last[2] == f.reading_values[1].Text
                        && string.Join(",", last.Skip(3)) == string.Join(",", new[] { "lblOpenCollect_1", "lblOpenCollect_2", "lblRelay_1", "lblRelay_2" }.Select(n => TestApp.Field<Label>(f, n).Text));
                }));

                // Stopping and counting happen in one UI call, so no poll reply can add a row
                // between the two steps.
                int logged = TestApp.Ui(f =>
                {
                    TestApp.Call(f, "butStopLog_Click", null, EventArgs.Empty);
                    return Rows(file).Length;
                });
                // With an interval of zero every poll adds a row, so three seconds of polls would
                // grow the file if logging were still running.
                Thread.Sleep(3000);
                Assert.Equal(logged, TestApp.Ui(f => Rows(file).Length));
            }
            finally
            {
                // Stop is called again here so a failed assertion never leaves logging writing
                // while the old file is restored.
                TestApp.Ui(f =>
                {
                    TestApp.Call(f, "butStopLog_Click", null, EventArgs.Empty);
                    f.PCLogFile = oldFile;
                    TestApp.Field<TextBox>(f, "txtPCLogFileName").Text = oldFile;
                    TestApp.Field<CheckBox>(f, "chkLogRate").Checked = oldRate;
                    TestApp.Field<CheckBox>(f, "chkLogOCRLState").Checked = oldStates;
                    // The restored settings are saved, and the header flag is set only after that
                    // save, so it ends with its prior value whatever the save sets.
                    TestApp.Call(f, "butLogSetSave_Click", null, EventArgs.Empty);
                    f.NewPCLogHeader = oldHeader;
                });
                File.Delete(file);
            }
        }

        // Data rows start with the date: MM/dd/yyyy.
        private static string[] Rows(string file)
        {
            // A line counts as data when it is longer than ten characters and has '/' at indexes 2
            // and 5, as in a MM/dd/yyyy date. Header and blank lines fail this test.
            return File.ReadAllLines(file).Where(l => l.Length > 10 && l[2] == '/' && l[5] == '/').ToArray();
        }
    }
}

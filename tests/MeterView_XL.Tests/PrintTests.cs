// Tests of printing the configuration: the text print_config lays out from the print table.
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Checks the configuration print-out by reading the lines that print_config builds into the
    /// form's private parseStr field, rather than the printed page. PrintedLines runs print_config
    /// on the UI thread from a background task, confirms the Print dialog by clicking its accept
    /// button, and waits for the task to end. Each test sets form controls to known values, takes
    /// the lines, and asserts on exact tab-separated label, value and unit lines. It then restores
    /// the controls in finally, so the form's configuration is unchanged for later tests.
    /// </summary>
    public class PrintTests
    {
        // Runs print_config as the print button does and confirms its print dialog. The text is laid
        // out before the page is printed; with no printer installed only that last step fails.
        private static string[] PrintedLines()
        {
            // Task.Run keeps the test thread free while print_config runs on the UI thread, so the
            // WaitFor loop below can find the Print dialog and confirm it while that call is still
            // waiting on it.
            Task printing = Task.Run(() => TestApp.Ui(f =>
            {
                // Only an exception with exactly this message is swallowed; any other one ends the
                // task faulted and is rethrown by printing.Wait() below, failing the test.
                try
                {
                    f.print_config();
                }
                catch (Exception ex) when (ex.Message == "Exception Occured While Printing")
                {
                }
            }));
            Assert.True(TestApp.WaitFor(f =>
            {
                // The dialog is any open form, other than the main one, whose title is Print;
                // clicking its AcceptButton confirms it, so the dialog must have one set.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x != f && x.Text == "Print");
                if (dialog != null)
                    ((Button)dialog.AcceptButton).PerformClick();
                // The wait also ends when the task has finished without a dialog appearing, so a
                // print path that shows none cannot hang the test.
                return dialog != null || printing.IsCompleted;
            }));
            // Waiting here orders the read after print_config has returned and rethrows anything
            // the task raised.
            printing.Wait();
            // Lines may end in a carriage return, which is trimmed so exact-line comparisons such
            // as "cutoff\tenable" can match.
            return TestApp.Ui(f => TestApp.Field<string[]>(f, "parseStr")).Select(l => l.TrimEnd('\r')).ToArray();
        }

        [Fact]
        public void PrintsEachConfiguredValueWithItsLabelAndUnits()
        {
            // The seven saved values are read back by index 0 to 6, in this order, in the finally
            // block.
            var saved = TestApp.Ui(f => new object[] { TestApp.Field<RadioButton>(f, "radCutoffEnb").Checked, TestApp.Field<TextBox>(f, "txtCutoff").Text,
                TestApp.Field<Label>(f, "lblCutoffU").Text, TestApp.Field<TextBox>(f, "txtBypass").Text, TestApp.Field<TextBox>(f, "txtTopCustTag").Text,
                TestApp.Field<CheckBox>(f, "chkPOutMessage1").Checked, TestApp.Field<TextBox>(f, "txtPOutMessage1").Text });
            TestApp.Ui(f =>
            {
                TestApp.Field<RadioButton>(f, "radCutoffEnb").Checked = true;
                TestApp.Field<TextBox>(f, "txtCutoff").Text = "12.5";
                TestApp.Field<Label>(f, "lblCutoffU").Text = "GAL/MIN";
                TestApp.Field<TextBox>(f, "txtBypass").Text = "2.5";
                TestApp.Field<TextBox>(f, "txtTopCustTag").Text = "TANK 7";
                TestApp.Field<CheckBox>(f, "chkPOutMessage1").Checked = true;
                TestApp.Field<TextBox>(f, "txtPOutMessage1").Text = "HIGH";
            });
            try
            {
                string[] lines = PrintedLines();
                string tagTime = TestApp.Ui(f => TestApp.Field<ComboBox>(f, "cboTopTT1").Text);

                // Each expectation is one whole line: label, tab, value, then a tab and units
                // where a unit applies. For example, txtCutoff 12.5 with lblCutoffU GAL/MIN prints
                // as "cutoff value\t12.5\tGAL/MIN", and bypass 2.5 is printed with %FS.
                Assert.Contains("cutoff\tenable", lines);
                Assert.Contains("cutoff value\t12.5\tGAL/MIN", lines);
                Assert.Contains("bypass\t2.5\t%FS", lines);
                Assert.Contains("custom tag\tTANK 7", lines);
                // The tag time is not set by the test, so its expected value is whatever cboTopTT1
                // shows.
                Assert.Contains("tag time\t" + tagTime + "\tsec", lines);
                Assert.Contains("OC1 message\tenable\tHIGH", lines);
                // The System tab's serial settings print for every meter, not only SFT133.
                TestApp.Ui(f =>
                {
                    // These expected values are read from the form's own controls inside a UI
                    // call, since the test leaves them as they are.
                    Assert.Contains("server ID\t" + TestApp.Field<ComboBox>(f, "cboSlaveID").Text, lines);
                    Assert.Contains("baud rate\t" + TestApp.Field<ComboBox>(f, "cboBaudRate").Text, lines);
                    Assert.Contains("transmit delay\t" + TestApp.Field<TextBox>(f, "txtXmitDelay").Text + "\tmillisec", lines);
                });
                // Every control the table names exists on the form.
                Assert.DoesNotContain(lines, l => l.Contains("??"));
            }
            finally
            {
                TestApp.Ui(f =>
                {
                    TestApp.Field<RadioButton>(f, "radCutoffEnb").Checked = (bool)saved[0];
                    // Both radios of the pair are set explicitly, so the group ends in exactly the
                    // saved state whichever way it started.
                    TestApp.Field<RadioButton>(f, "radCutoffDis").Checked = !(bool)saved[0];
                    TestApp.Field<TextBox>(f, "txtCutoff").Text = (string)saved[1];
                    TestApp.Field<Label>(f, "lblCutoffU").Text = (string)saved[2];
                    TestApp.Field<TextBox>(f, "txtBypass").Text = (string)saved[3];
                    TestApp.Field<TextBox>(f, "txtTopCustTag").Text = (string)saved[4];
                    TestApp.Field<CheckBox>(f, "chkPOutMessage1").Checked = (bool)saved[5];
                    TestApp.Field<TextBox>(f, "txtPOutMessage1").Text = (string)saved[6];
                });
            }
        }

        /// <summary>
        /// Builds a four-point PV1 scale and a two-point PV2 scale, with dual scale on and K-factor
        /// off. It checks that the PV2 section prints exactly its own two points, not as many rows
        /// as PV1 has, and that PV1 still prints all four.
        /// </summary>
        [Fact]
        public void PV2ScaleWithFewerPointsThanPV1PrintsItsOwnPoints()
        {
            object[][] pv1Rows = null, pv2Rows = null;
            byte pv1Count = 0, pv2Count = 0;
            bool dual = false, kFactor = false;
            int pv2Func = -1;
            TestApp.Ui(f =>
            {
                DataGridView pv1 = TestApp.Field<DataGridView>(f, "dgvScaleData"), pv2 = TestApp.Field<DataGridView>(f, "dgvPV2Scale");
                // Cell values are copied row by row so finally can rebuild both grids, together
                // with the two scale counts, the dual-scale and K-factor radios and the PV2
                // function index.
                pv1Rows = pv1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray();
                pv2Rows = pv2.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray();
                pv1Count = f.ScrnSup.CF_PV1ScaleCount;
                pv2Count = f.ScrnSup.CF_PV2ScaleCount;
                dual = TestApp.Field<RadioButton>(f, "radDualScaleEnable").Checked;
                kFactor = TestApp.Field<RadioButton>(f, "radSelKFact").Checked;
                ComboBox func = TestApp.Field<ComboBox>(f, "cboPV2ScaleFunc");
                pv2Func = func.SelectedIndex;

                pv1.Rows.Clear();
                for (int k = 0; k < 4; k++)
                    pv1.Rows.Add(k + 1, (4 + 4 * k).ToString(), (100 * k).ToString());
                pv2.Rows.Clear();
                pv2.Rows.Add(1, "4", "7");
                pv2.Rows.Add(2, "20", "9");
                f.ScrnSup.CF_PV1ScaleCount = 4;
                f.ScrnSup.CF_PV2ScaleCount = 2;
                TestApp.Field<RadioButton>(f, "radDualScaleEnable").Checked = true;
                TestApp.Field<RadioButton>(f, "radSelKFact").Checked = false;
                // Only round horizontal tank is switched to linear; any other PV2 function is left
                // as found.
                if (func.Text == "round horizontal tank")
                    func.SelectedIndex = func.FindStringExact("linear");
            });
            try
            {
                string[] lines = PrintedLines();

                int pv2At = Array.IndexOf(lines, "PV2 scale\tinput\tdisplay");
                Assert.True(pv2At > 0);
                // Points print as tab-led rows under their heading. PV2's two points must follow
                // "PV2 scale\tinput\tdisplay", and the third line after it must not start with a
                // tab, so no third point was printed.
                Assert.Equal(new[] { "\t4\t7", "\t20\t9" }, lines.Skip(pv2At + 1).Take(2));
                Assert.False(lines[pv2At + 3].StartsWith("\t"));
                int pv1At = Array.IndexOf(lines, "PV1 scale\tinput\tdisplay");
                // PV1's fourth point, k=3, sits four lines below its heading, with input 16 and
                // display 300.
                Assert.Equal("\t16\t300", lines[pv1At + 4]);
            }
            finally
            {
                TestApp.Ui(f =>
                {
                    DataGridView pv1 = TestApp.Field<DataGridView>(f, "dgvScaleData"), pv2 = TestApp.Field<DataGridView>(f, "dgvPV2Scale");
                    pv1.Rows.Clear();
                    foreach (object[] row in pv1Rows)
                        pv1.Rows.Add(row);
                    pv2.Rows.Clear();
                    foreach (object[] row in pv2Rows)
                        pv2.Rows.Add(row);
                    f.ScrnSup.CF_PV1ScaleCount = pv1Count;
                    f.ScrnSup.CF_PV2ScaleCount = pv2Count;
                    TestApp.Field<RadioButton>(f, "radDualScaleEnable").Checked = dual;
                    TestApp.Field<RadioButton>(f, "radDualScaleDisable").Checked = !dual;
                    TestApp.Field<RadioButton>(f, "radSelKFact").Checked = kFactor;
                    TestApp.Field<ComboBox>(f, "cboPV2ScaleFunc").SelectedIndex = pv2Func;
                });
            }
        }
    }
}

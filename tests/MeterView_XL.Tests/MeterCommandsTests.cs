// Tests of the meter commands run from the main screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    public class MeterCommandsTests
    {
        // Every record carries a source bit; a mask bit past 14 once broke the download.
        [Fact]
        public void LogDownloadWritesTheMetersRecordsToTheChosenFile()
        {
            TestApp.Settle();
            string file = Path.Combine(Path.GetTempPath(), "mvxl-log-" + Guid.NewGuid().ToString("N") + ".csv");
            TestApp.Ui(f => f.BeginInvoke(new Action(() => TestApp.Call(f, "picLogDownload_Click", null, EventArgs.Empty))));
            Assert.True(TestApp.WaitFor(f => SaveAs(f, "Select log file save name", file)));
            Assert.True(TestApp.WaitFor(f => f.ShowStatus.Visible && TestApp.Field<Label>(f.ShowStatus, "lblMessage").Text == "Log download complete", 60000));
            Assert.True(TestApp.WaitFor(TestApp.Idle));

            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.StartsWith("Date,Time,Sequence #,Source,Rate", lines[1]);
            Assert.True(lines.Length > 3);
            Assert.All(lines.Skip(2).Where(l => l.Length > 0), l => Assert.Equal(14, l.Split(',').Length));
        }

        // Mono's save dialog: the file name goes into its name box, then Save is pressed.
        private static bool SaveAs(MVXL_Main f, string title, string path)
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d != f && d.Text == title);
            if (dialog == null)
                return false;
            List<Control> all = Descendants(dialog).ToList();
            all.OfType<ComboBox>().ElementAt(1).Text = path;
            Button save = all.OfType<Button>().First(b => b.Text == "Save");
            f.BeginInvoke(new Action(() => save.PerformClick()));
            return true;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }
    }
}

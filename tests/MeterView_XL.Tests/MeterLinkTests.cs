// Tests of the meter link: the form's own queue talking through CommService to the simulated USB meter.
using System;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    public class MeterLinkTests
    {
        [Fact]
        public void MeterConnectsIdentifiesItselfAndAnswersAPoll()
        {
            Assert.Equal("Meter connected via USB", TestApp.Ui(f => TestApp.Field<TextBox>(f, "txtPortStatus").Text));
            Assert.Equal(1, TestApp.Ui(f => f.ScrnSup.MeterID[1]));
            Assert.Equal(TestApp.Ui(f => "SFT" + f.ScrnSup.ID_SFT), TestApp.Ui(f => TestApp.Field<TextBox>(f, "txtSFTNumber").Text));

            // OK to "read the meter?": the main screen, a poll and the configuration.
            TestApp.Ui(f =>
            {
                TestApp.Field<Label>(f, "lblMAOut").Text = "-";
                f.finish_read_meter(true);
            });

            Assert.True(TestApp.WaitFor(f => TestApp.Field<Label>(f, "lblMAOut").Text.EndsWith(" mA")));
            Assert.InRange(TestApp.Ui(f => (double)f.ScrnSup.PL_mAOut), 4.0, 20.0);
        }

        [Fact]
        public void ConfigurationWrittenAndSavedReadsBackTheSame()
        {
            uint original = TestApp.Ui(f => f.ScrnSup.CF_TotalPassword);
            uint changed = original + 4321;

            try
            {
                apply_total_password(changed);

                // Read, with the value cleared here first, so only the meter can bring it back.
                TestApp.Ui(f =>
                {
                    f.ScrnSup.CF_TotalPassword = 0;
                    TestApp.Call(f, "picRead_Click", f, EventArgs.Empty);
                });
                Assert.True(TestApp.WaitFor(TestApp.Idle));

                Assert.Equal(changed, TestApp.Ui(f => f.ScrnSup.CF_TotalPassword));
            }
            finally
            {
                apply_total_password(original);
            }
        }

        // What Apply and OK to "write configuration to the meter?" do, without the question: the
        // screen is gathered, the write and save are queued, and a good save queues a read-back.
        private static void apply_total_password(uint password)
        {
            // A read still queued would overwrite the change before the write goes out.
            Assert.True(TestApp.WaitFor(TestApp.Idle));
            TestApp.Ui(f =>
            {
                f.ScrnSup.CF_TotalPassword = password;
                TestApp.Call(f, "update_data_togo");
                f.finish_apply_meter(true);
            });
            Assert.True(TestApp.WaitFor(TestApp.Idle));
        }
    }
}

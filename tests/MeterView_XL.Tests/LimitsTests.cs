// Tests of the entry limits as the form's own entry handlers apply them.
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    public class LimitsTests
    {
        [Fact]
        public void AnEntryPastItsLimitIsHeldAtTheLimitAndOneWithinIsTaken()
        {
            float[] stored = TestApp.Ui(f =>
            {
                var box = TestApp.Field<TextBox>(f, "txtmAOutOutput1");
                // NoEnteryMesg is private, so it is set through reflection; true keeps the handler
                // from showing its entry message while the test runs.
                var quiet = typeof(MVXL_Main).GetField("NoEnteryMesg", BindingFlags.Instance | BindingFlags.NonPublic);
                string oldText = box.Text;
                float oldValue = f.ScrnSup.CF_DACOut1;
                quiet.SetValue(f, true);

                // 30 lies past the limit and is expected to be stored as 24; 12.5 lies within it
                // and is stored as typed.
                box.Text = "30";
                TestApp.Call(f, "txtmAOutOutput1_Leave", box, EventArgs.Empty);
                float over = f.ScrnSup.CF_DACOut1;
                box.Text = "12.5";
                TestApp.Call(f, "txtmAOutOutput1_Leave", box, EventArgs.Empty);
                float within = f.ScrnSup.CF_DACOut1;

                // The flag, the text and the stored value are put back; the box text is restored
                // without running the handler.
                quiet.SetValue(f, false);
                box.Text = oldText;
                f.ScrnSup.CF_DACOut1 = oldValue;
                return new[] { over, within };
            });

            Assert.Equal(24f, stored[0]);
            Assert.Equal(12.5f, stored[1]);
        }
    }
}

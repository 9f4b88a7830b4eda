// Tests of the setup tabs' model layout rows, entry limits and input radios.
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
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
                var rows = f.DispCtrlSets.ScreenControl;
                var pv2 = rows.First(r => r.DDControl == "panDispPV2" && r.DDVisible);
                var safe = rows.First(r => r.DDControl == "panSafeTBut" && r.DDVisible);
                var total = TestApp.Field<Control>(f, "panDispTotal");
                var clock = TestApp.Field<Control>(f, "panSetTime");
                Show(f, "picSystemOnOff_Click");
                bool tagShown = TestApp.Field<Control>(f, "txtModbusTag").Visible;
                bool baudShown = TestApp.Field<Control>(f, "cboBaudRate").Visible;
                Show(f, "picMSOnOff_Click");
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
                var quiet = f.GetType().GetField("NoEnteryMesg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                quiet.SetValue(f, true);
                low.Text = "0";
                high.Text = "1";
                f.handle_numeric_entry(low, '\r');
                f.handle_numeric_entry(high, '\r');
                string[] r = { low.Text, high.Text };
                quiet.SetValue(f, false);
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
                TestApp.Call(scale, "OnClick", EventArgs.Empty);
                TestApp.Press(f, "Cancel");
                bool[] r = { kfact.Checked, scale.Checked, f.ScrnSup.CF_ScaleOverride == oldOverride };
                kfact.Checked = oldK;
                scale.Checked = oldS;
                f.ScrnSup.CF_ScaleOverride = oldOverride;
                return r;
            });
            Assert.Equal(new[] { true, false, true }, seen);
        }

        private static void Show(MVXL_Main f, string click)
        {
            TestApp.Call(f, click, f, EventArgs.Empty);
        }
    }
}

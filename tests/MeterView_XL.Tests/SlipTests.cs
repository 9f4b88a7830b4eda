using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    public class SlipTests
    {
        [Fact]
        public void RelayTwoClockDurationReachesRelayTwoOnly()
        {
            TestApp.Ui(f =>
            {
                uint rly1 = f.ScrnSup.CF_Rly1DelayOffSec, rly2 = f.ScrnSup.CF_Rly2DelayOffSec;
                TextBox box = f.txtClockDuration[3];
                box.Text = (rly2 + 7).ToString();
                TestApp.Call(f, "txtClockDuration_KeyPress", box, new KeyPressEventArgs('\r'));
                Assert.Equal(rly2 + 7, f.ScrnSup.CF_Rly2DelayOffSec);
                Assert.Equal(rly1, f.ScrnSup.CF_Rly1DelayOffSec);
                f.ScrnSup.CF_Rly2DelayOffSec = rly2;
            });
        }

        [Fact]
        public void TotalizerScaleIsRefusedByAProcessMeter()
        {
            string file = Path.Combine(Path.GetTempPath(), "mvxl-totalizer-scale.csv");
            string answer = TestApp.Ui(f =>
            {
                bool useTotalizer = f.UseTotalizer;
                f.UseTotalizer = true;
                f.GPFileIO.write_scale_data(file, "", "", 2, "", "", "", true);
                f.UseTotalizer = false;
                string result = f.GPFileIO.read_scale_data(file, true);
                f.UseTotalizer = useTotalizer;
                return result;
            });
            Assert.Equal("Wrong meter type, this scale is for a totalizer", answer);
        }
    }
}

using Xunit;

namespace MeterView_XL.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadFillsTheMeterTypesFromTheDefinitions()
        {
            int count = TestApp.Ui(f => TestApp.Field<System.Windows.Forms.ComboBox>(f, "cboMeterType").Items.Count);
            Assert.True(count > 0);
        }
    }
}

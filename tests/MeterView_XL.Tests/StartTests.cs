/*
 * Checks that every meter type offered in cboMeterType appears in the MeterType block of the
 * definitions file placed beside the test assembly.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadOffersTheMeterTypesOfTheDefinitions()
        {
            var lines = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "Resources", "MVXLDefinitions.txt"));
            var block = lines.SkipWhile(l => l != "MeterType").Skip(1).TakeWhile(l => l != "EndMeterType");
            // Lines between MeterType and EndMeterType are colon-separated, and the text after the
            // first colon is the type name.
            var defined = block.Select(l => l.Split(':')[1]).ToList();

            string[] offered = TestApp.Ui(f => TestApp.Field<ComboBox>(f, "cboMeterType").Items.Cast<string>().ToArray());

            Assert.NotEmpty(offered);
            Assert.All(offered, name => Assert.Contains(name, defined));
        }
    }
}

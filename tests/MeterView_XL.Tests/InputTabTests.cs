// Tests of the input screen's scale controls, which designer part 4 places and wires.
using System;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Both tests reach the form's private controls through TestApp.Field by their field names, so
    /// renaming a control breaks them.
    /// </summary>
    public class InputTabTests
    {
        [Fact]
        public void ScaleControlsSitInTheirGroupsOnTheInputScreen()
        {
            string[] parents = TestApp.Ui(f => new[]
            {
                TestApp.Field<Control>(f, "cboNumPoints").Parent.Name,
                TestApp.Field<Control>(f, "cboScaleFunc").Parent.Name,
                TestApp.Field<Control>(f, "dgvScaleData").Parent.Name,
                TestApp.Field<Control>(f, "cboInputType").Parent.Name,
                TestApp.Field<Control>(f, "panScalePoints").Parent.Name,
                TestApp.Field<Control>(f, "panScale3").Parent.Name,
                TestApp.Field<Control>(f, "panInput").Parent.Name,
                TestApp.Field<Control>(f, "panDispBG").Parent.Name,
                TestApp.Field<Control>(f, "txtBGScale0").Parent.Name
            });
            // Each expected parent name lines up with the control at the same position in the list
            // above.
            Assert.Equal(new[] { "panScalePoints", "panScale3", "panScale3", "panInput", "panScale3", "panKFactScreen", "panKFactScreen", "panDisplayScreen", "panDispBG" }, parents);
        }

        [Fact]
        public void ChosenPointCountAndFunctionReachTheConfiguration()
        {
            int[] seen = TestApp.Ui(f =>
            {
                var points = TestApp.Field<ComboBox>(f, "cboNumPoints");
                var funcs = TestApp.Field<ComboBox>(f, "cboScaleFunc");
                var grid = TestApp.Field<DataGridView>(f, "dgvScaleData");
                int oldPoints = points.SelectedIndex;
                int oldFunc = funcs.SelectedIndex;
                // The next function, wrapping to 0 after the last, so the choice always differs
                // from the current one.
                int newFunc = (oldFunc + 1) % funcs.Items.Count;

                // Index 3 is expected to give a scale count of 5 and a grid of 5 rows, as the
                // asserts below check.
                Choose(points, 3);
                int count = (int)f.ScrnSup.CF_PV1ScaleCount;
                int rows = grid.Rows.Count;
                Choose(funcs, newFunc);
                int func = (int)f.ScrnSup.CF_PV1Function;
                // PV1FuncMap turns the combo index into the value stored in CF_PV1Function, so the
                // two must match.
                int expected = f.ScrnSup.PV1FuncMap[newFunc];

                // Both combos are set back in reverse order before returning, through the same
                // commit event.
                Choose(funcs, oldFunc);
                Choose(points, oldPoints);
                return new[] { count, rows, func, expected };
            });
            Assert.Equal(5, seen[0]);
            Assert.Equal(5, seen[1]);
            Assert.Equal(seen[3], seen[2]);
        }

        // A user's pick sets the index, then the combo raises SelectionChangeCommitted.
        private static void Choose(ComboBox combo, int index)
        {
            combo.SelectedIndex = index;
            // OnSelectionChangeCommitted is protected, so it is called by name through
            // TestApp.Call.
            TestApp.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }
    }
}

// Tests of the status dialog: its answers reach the main form and, through it, the simulated meter.
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    public class StatusTests
    {
        [Fact]
        public void FactoryDefaultsAreSentOnlyAfterYes()
        {
            TestApp.Settle();
            bool queuedAfterNo = TestApp.Ui(f =>
            {
                TestApp.Call(f, "picFactDefs_Click", null, System.EventArgs.Empty);
                TestApp.Press(f, "No");
                return TestApp.Field<int>(f, "CommQueueIn") != TestApp.Field<int>(f, "CommQueueOut") || f.FacDefsClickFlag;
            });
            Assert.False(queuedAfterNo);
            TestApp.Ui(f =>
            {
                TestApp.Call(f, "picFactDefs_Click", null, System.EventArgs.Empty);
                TestApp.Press(f, "Yes");
            });
            // Shown only when the meter has answered the factory-defaults command.
            Assert.True(TestApp.WaitFor(f => Message(f) == "Factory Defaults Restore Success"));
            TestApp.Settle();
        }

        [Fact]
        public void WrongMainPasswordLeavesTheCommandUnsent()
        {
            TestApp.Settle();
            ChangeMainPassword("0", "1234");
            try
            {
                Assert.True(TestApp.WaitFor(f => f.MainPWSet));
                TestApp.Ui(f =>
                {
                    TestApp.Call(f, "picFactDefs_Click", null, System.EventArgs.Empty);
                    TestApp.Press(f, "Yes");
                });
                Assert.True(TestApp.WaitFor(f => Key(f) == "TryMainPassW"));
                TestApp.Ui(f =>
                {
                    TestApp.Field<TextBox>(f.ShowStatus, "txtEntry").Text = "9999";
                    TestApp.Press(f, "OK");
                });
                // The meter refuses the password and the program says so in a message box.
                Assert.True(TestApp.WaitFor(f => ErrorBox() != null));
                TestApp.Ui(f => ErrorBox().Close());
                Assert.True(TestApp.WaitFor(f => TestApp.Idle(f)));
                Assert.True(TestApp.Ui(f => TestApp.Field<int>(f, "PWQueueIn") == TestApp.Field<int>(f, "PWQueueOut")));
                Assert.NotEqual("Factory Defaults Restore Success", TestApp.Ui(f => Message(f)));
            }
            finally
            {
                ChangeMainPassword("1234", "0");
                Assert.True(TestApp.WaitFor(f => !f.MainPWSet && TestApp.Idle(f)));
            }
        }

        private static void ChangeMainPassword(string current, string next)
        {
            Assert.True(TestApp.WaitFor(f => !f.PWChangeFlag && TestApp.Idle(f)));
            TestApp.Ui(f =>
            {
                TestApp.Call(f, "picPWMain_Click", null, System.EventArgs.Empty);
                TestApp.Field<TextBox>(f.ShowStatus, "txtEntry").Text = current;
                TestApp.Field<TextBox>(f.ShowStatus, "txtNewEntry").Text = next;
                TestApp.Press(f, "OK");
            });
            Assert.True(TestApp.WaitFor(f => !f.PWChangeFlag && TestApp.Idle(f)));
        }

        private static string Key(MVXL_Main f)
        {
            return TestApp.Field<string>(f.ShowStatus, "Key");
        }

        private static string Message(MVXL_Main f)
        {
            return f.ShowStatus.Visible ? TestApp.Field<Label>(f.ShowStatus, "lblMessage").Text : "";
        }

        private static Form ErrorBox()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal && o.Text == "Error");
        }
    }
}

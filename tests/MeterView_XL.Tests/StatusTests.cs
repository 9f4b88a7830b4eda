// Tests of the status dialog: its answers reach the main form and, through it, the simulated meter.
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterView_XL.Tests
{
    /// <summary>
    /// Drives the status dialog, f.ShowStatus, by clicking form handlers and pressing the dialog's
    /// buttons, then watches the main form and the meter's answers. The tests check that factory
    /// defaults are queued only after Yes, that a wrong main password leaves the command unsent,
    /// and that the factory-use password opens the model panel whose saved model the meter reports
    /// back. Key and Message read the dialog's current question and text. ChangeMainPassword and
    /// EnterFactoryPassword wrap the password entries.
    /// </summary>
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
                // Equal queue in and out indexes mean nothing was queued; the factory-defaults
                // flag must also stay clear after No.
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
            // The main password goes from 0 to 1234, so the later command needs it; finally sets
            // it back to 0.
            ChangeMainPassword("0", "1234");
            try
            {
                Assert.True(TestApp.WaitFor(f => f.MainPWSet));
                Assert.Equal("locked", TestApp.Ui(f => TestApp.Field<Label>(f, "lblMainPWAD").Text));
                Assert.Equal("locked", TestApp.Ui(f => TestApp.Field<Label>(f, "lblPasswordState").Text));
                TestApp.Ui(f =>
                {
                    TestApp.Call(f, "picFactDefs_Click", null, System.EventArgs.Empty);
                    TestApp.Press(f, "Yes");
                });
                // TryMainPassW is the key the dialog uses when asking for the main password before
                // a command is sent.
                Assert.True(TestApp.WaitFor(f => Key(f) == "TryMainPassW"));
                TestApp.Ui(f =>
                {
                    // 9999 differs from the 1234 just set, so the meter refuses it.
                    TestApp.Field<TextBox>(f.ShowStatus, "txtEntry").Text = "9999";
                    TestApp.Press(f, "OK");
                });
                // The meter refuses the password and the program says so in a message box.
                Assert.True(TestApp.WaitFor(f => TestApp.ErrorBox() != null));
                TestApp.Ui(f => TestApp.ErrorBox().Close());
                Assert.True(TestApp.WaitFor(f => TestApp.Idle(f)));
                // Equal password queue indexes mean no password command is left waiting.
                Assert.True(TestApp.Ui(f => TestApp.Field<int>(f, "PWQueueIn") == TestApp.Field<int>(f, "PWQueueOut")));
                Assert.NotEqual("Factory Defaults Restore Success", TestApp.Ui(f => Message(f)));
            }
            finally
            {
                ChangeMainPassword("1234", "0");
                Assert.True(TestApp.WaitFor(f => !f.MainPWSet && TestApp.Idle(f)));
            }
        }

        // The meter's identity reports the model in byte 2 and the options (0x40 HART) in byte 4.
        [Fact]
        public void FactoryUsePasswordOpensTheModelPanelWhoseSaveTheMeterReports()
        {
            TestApp.Settle();
            // MeterID is cloned so finally can restore the model byte and option bits and then
            // compare the whole identity.
            byte[] id = TestApp.Ui(f => (byte[])f.ScrnSup.MeterID.Clone());
            try
            {
                // 999999 must be refused, with the panel staying hidden, before 1000000 is shown
                // to open it.
                EnterFactoryPassword("999999");
                Assert.True(TestApp.WaitFor(f => TestApp.ErrorBox() != null));
                TestApp.Ui(f => TestApp.ErrorBox().Close());
                Assert.False(TestApp.Ui(f => TestApp.Field<Panel>(f, "panFactoryUseOnly").Visible));

                EnterFactoryPassword("1000000");
                Assert.True(TestApp.WaitFor(f => TestApp.Field<Panel>(f, "panFactoryUseOnly").Visible));
                TestApp.Ui(f =>
                {
                    // Model 4 is selected and the HART box clicked, so after the save the identity
                    // should carry 4 in byte 2 and 0x40 in byte 4.
                    TestApp.Call(f.MModels[4], "OnClick", System.EventArgs.Empty);
                    TestApp.Call(TestApp.Field<CheckBox>(f, "chkMHART"), "OnClick", System.EventArgs.Empty);
                    TestApp.Call(f, "butSaveModel_Click", null, System.EventArgs.Empty);
                });
                // The Read_Meter key shows the meter is read back after the save, which is where
                // the new identity comes from.
                Assert.True(TestApp.WaitFor(f => Key(f) == "Read_Meter"));
                Assert.Equal(new byte[] { 4, 0x40 }, TestApp.Ui(f => new[] { f.ScrnSup.MeterID[2], f.ScrnSup.MeterID[4] }));
                Assert.Equal("MV-6606 Process Meter", TestApp.Ui(f => TestApp.Field<Label>(f, "lblModelNumber").Text));
                TestApp.Settle();
            }
            finally
            {
                EnterFactoryPassword("1000000");
                Assert.True(TestApp.WaitFor(f => TestApp.Field<Panel>(f, "panFactoryUseOnly").Visible));
                TestApp.Ui(f =>
                {
                    TestApp.Call(f.MModels[id[2]], "OnClick", System.EventArgs.Empty);
                    // Byte 4's option bits are mapped back to their checkboxes: 0x80 to chkMPL,
                    // 0x40 to chkMHART and 0x20 to chkMMod.
                    TestApp.Field<CheckBox>(f, "chkMPL").Checked = (id[4] & 0x80) != 0;
                    TestApp.Field<CheckBox>(f, "chkMHART").Checked = (id[4] & 0x40) != 0;
                    TestApp.Field<CheckBox>(f, "chkMMod").Checked = (id[4] & 0x20) != 0;
                    TestApp.Call(f, "butSaveModel_Click", null, System.EventArgs.Empty);
                });
                Assert.True(TestApp.WaitFor(f => Key(f) == "Read_Meter"));
                TestApp.Settle();
                Assert.Equal(id, TestApp.Ui(f => f.ScrnSup.MeterID));
                TestApp.Ui(f => TestApp.Call(f, "picMSOnOff_Click", null, System.EventArgs.Empty));
            }
        }

        // On the System tab. A wrong password is refused with a message box, so the answer is given outside the UI call.
        private static void EnterFactoryPassword(string password)
        {
            TestApp.Ui(f =>
            {
                TestApp.Call(f, "picSystemOnOff_Click", null, System.EventArgs.Empty);
                TestApp.Call(f, "picFactUseOnly_Click", null, System.EventArgs.Empty);
                TestApp.Field<TextBox>(f.ShowStatus, "txtEntry").Text = password;
                // BeginInvoke returns at once, so Ui comes back before OK is pressed and the
                // caller can wait for the refusal box.
                f.BeginInvoke(new System.Action(() => TestApp.Press(f, "OK")));
            });
        }

        private static void ChangeMainPassword(string current, string next)
        {
            // Both waits require PWChangeFlag clear and Idle true, before the dialog opens and
            // after OK, so password changes never overlap.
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
            // A hidden dialog yields an empty string, so label text left from an earlier message
            // never matches.
            return f.ShowStatus.Visible ? TestApp.Field<Label>(f.ShowStatus, "lblMessage").Text : "";
        }
    }
}

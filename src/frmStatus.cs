// Status dialog owned by the main form: timed messages, questions, password entry and log download progress.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeterView_XL
{
    /// <summary>
    /// One instance is reused for every message and question; the key given to show_status decides,
    /// in answer, which main-form method receives the result, so a new question key needs a case
    /// there.
    /// </summary>
    public class frmStatus : Form
    {
        private readonly MVXL_Main MainForm;
        private readonly Label lblMessage;
        private readonly Label lblEntry;
        private readonly Label lblNewEntry;
        private readonly TextBox txtEntry;
        private readonly TextBox txtNewEntry;
        private readonly ProgressBar pbLog;
        private readonly Button butLeft;
        private readonly Button butRight;
        /// <summary>
        /// Only the timed show_status starts this timer; arrange and close_status both stop it, so
        /// any tick fires at most once per message.
        /// </summary>
        private readonly Timer tmrClose;

        // The key of the open question; empty while a plain message (or nothing) is shown.
        private string Key = "";

        // No handle is made here: the main form's handle must wait until CommServ exists.
        public frmStatus(MVXL_Main locClass)
        {
            MainForm = locClass;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // Manual placement lets arrange centre the dialog over the main form each time,
            // because its size changes with the content.
            StartPosition = FormStartPosition.Manual;

            lblMessage = new Label { Location = new Point(12, 12), Size = new Size(356, 64) };
            lblEntry = new Label { Location = new Point(12, 87), Size = new Size(112, 20) };
            lblNewEntry = new Label { Location = new Point(12, 115), Size = new Size(112, 20), Text = "New password" };
            txtEntry = new TextBox { Location = new Point(130, 84), Size = new Size(238, 20), PasswordChar = '*' };
            txtNewEntry = new TextBox { Location = new Point(130, 112), Size = new Size(238, 20), PasswordChar = '*' };
            // ProgressBar rejects a Value outside Minimum..Maximum, so update_PB's count must stay
            // within 0..LOG_MAX_BLOCKS.
            pbLog = new ProgressBar { Location = new Point(12, 84), Size = new Size(356, 20), Maximum = MVXL_Main.LOG_MAX_BLOCKS };
            butLeft = new Button { Size = new Size(80, 25) };
            butRight = new Button { Size = new Size(80, 25) };
            // Both buttons share one handler: the caption, not which button was pressed, decides
            // accept or refuse.
            butLeft.Click += button_Click;
            butRight.Click += button_Click;
            Controls.AddRange(new Control[] { lblMessage, lblEntry, lblNewEntry, txtEntry, txtNewEntry, pbLog, butLeft, butRight });

            tmrClose = new Timer();
            tmrClose.Tick += (s, e) => close_status();
            // The close box is routed into answer here instead of disposing the form.
            FormClosing += frmStatus_FormClosing;
        }

        /// <summary>
        /// A message with no buttons. It closes itself after the given seconds; 0 keeps it until
        /// close_status.
        /// </summary>
        public void show_status(string text, string title, int seconds)
        {
            // An empty key matches no case in answer, so closing this message calls nothing on the
            // main form.
            Key = "";
            // An empty caption array gives no buttons, so the client height stays at 84.
            arrange(text, title, 0, false, new string[0]);
            if (seconds > 0)
            {
                // Seconds become milliseconds: 3 gives 3000.
                tmrClose.Interval = seconds * 1000;
                tmrClose.Start();
            }
        }

        /// <summary>
        /// A question named by key. buttons holds the button captions separated by '/', e.g.
        /// "No/Yes". The answer goes to the main form's method for that key.
        /// </summary>
        public void show_status(string key, string text, string title, string buttons)
        {
            Key = key;
            // "ChangeMainPassW" gets two boxes, any other key ending in "PassW" gets one (for
            // example "TryTotalPassW"), and every other key gets none.
            int entries = key == "ChangeMainPassW" ? 2 : (key.EndsWith("PassW") ? 1 : 0);
            // With two boxes the top one is the current password and lblNewEntry supplies "New
            // password". "ChangeTotalPassW" labels its one box "New password", and "TryMainPassW"
            // labels it "Password".
            lblEntry.Text = entries == 2 ? "Current password" : (key.StartsWith("Change") ? "New password" : "Password");
            // Split on '/' turns "No/Yes" into two captions. A string with no '/' gives one
            // button, and an empty string still yields one blank caption, which accepts.
            arrange(text, title, entries, key == "LogDownload", buttons.Split('/'));
        }

        public void close_status()
        {
            // Stopping the timer keeps a pending tick from hiding the next dialog shown in this
            // instance.
            tmrClose.Stop();
            Key = "";
            // Hidden rather than closed, so the same instance and its controls serve the next
            // call.
            Hide();
        }

        // The log download calls this from CommService's timer thread.
        public void update_PB(int count)
        {
            // BeginInvoke posts the update to the form's thread and returns without waiting for
            // it.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(update_PB), count);
                return;
            }
            pbLog.Value = count;
        }

        private void arrange(string text, string title, int entries, bool progress, string[] buttons)
        {
            // A tick left over from a timed message would otherwise close this new content.
            tmrClose.Stop();
            Text = title;
            lblMessage.Text = text;
            // Cleared so that a password typed for one question never carries into the next.
            txtEntry.Text = "";
            txtNewEntry.Text = "";
            pbLog.Value = 0;
            lblEntry.Visible = entries > 0;
            txtEntry.Visible = entries > 0;
            lblNewEntry.Visible = entries == 2;
            txtNewEntry.Visible = entries == 2;
            pbLog.Visible = progress;
            // Rows start at 84 and each box or the progress bar adds 28: "ChangeMainPassW" gives
            // 84 + 56 = 140, and "LogDownload" gives 84 + 28 = 112.
            int y = 84 + 28 * entries + (progress ? 28 : 0);

            // The buttons keep the order of the caption string, right-aligned.
            butLeft.Visible = buttons.Length == 2;
            // The left button shows only for exactly two captions. With three or more captions,
            // only the right button shows, carrying the last caption.
            butRight.Visible = buttons.Length > 0;
            butLeft.Top = y;
            butRight.Top = y;
            // 288 + 80 = 368 leaves the same 12-pixel margin in the 380-wide client as lblMessage
            // has on the left.
            butLeft.Left = 202;
            butRight.Left = 288;
            // Reset so that Enter and Esc never reach a button role left over from the previous
            // question.
            AcceptButton = null;
            CancelButton = null;
            if (buttons.Length > 0)
            {
                butRight.Text = buttons[buttons.Length - 1];
                butLeft.Text = buttons[0];
                foreach (Button b in buttons.Length == 2 ? new[] { butLeft, butRight } : new[] { butRight })
                {
                    // With "No/Yes", No becomes CancelButton and Yes becomes AcceptButton. With
                    // two accepting captions, the right one ends up as AcceptButton.
                    if (accepts(b.Text))
                        AcceptButton = b;
                    else
                        CancelButton = b;
                }
                // 35 is the 25-pixel button plus a 10-pixel bottom margin, so "No/Yes" with no
                // boxes gives a height of 84 + 35 = 119.
                y += 35;
            }
            ClientSize = new Size(380, y);
            // Centred using the outer sizes of both forms, which are known only after ClientSize
            // is set above.
            Left = MainForm.Left + (MainForm.Width - Width) / 2;
            Top = MainForm.Top + (MainForm.Height - Height) / 2;
            // AcceptButton is null when no caption accepts or there are no buttons, so focus then
            // goes nowhere in particular.
            ActiveControl = entries > 0 ? txtEntry : (Control)AcceptButton;
            // Show only when hidden: re-arranging an open dialog just changes its content.
            if (!Visible)
                Show();
        }

        private static bool accepts(string caption)
        {
            // The match is exact and case-sensitive, so every caption except "No" and "Cancel"
            // accepts, including "no" and "Append".
            return caption != "No" && caption != "Cancel";
        }

        private void button_Click(object sender, EventArgs e)
        {
            answer(accepts(((Button)sender).Text));
        }

        // Closing the window answers like No or Cancel; the one instance is only hidden.
        private void frmStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled and answered as a refusal; other close reasons let
            // the form close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                answer(false);
            }
        }

        // The dialog is hidden first, because several answers open the next question.
        private void answer(bool accept)
        {
            // Key and both entries are captured before close_status clears Key, and before a
            // callback can open the next question, whose arrange empties the boxes.
            string key = Key;
            string entry = txtEntry.Text;
            string newEntry = txtNewEntry.Text;
            close_status();
            // An empty or unlisted key falls through and nothing is called.
            switch (key)
            {
                case "FacDefs":
                    MainForm.do_factdefs1(accept ? 1 : 0);
                    break;
                case "SelScale":
                    MainForm.finish_scale_select(accept ? 1 : 0);
                    break;
                case "Read_Meter":
                    MainForm.finish_read_meter(accept);
                    break;
                case "Apply_Meter":
                    MainForm.finish_apply_meter(accept);
                    break;
                case "RelayInfoReset":
                    MainForm.finish_relay_info_reset(accept);
                    break;
                case "AppendPCLog":
                    MainForm.append_PC_log(accept);
                    break;
                case "AppendLog":
                    MainForm.append_log(accept ? "Append" : "Cancel");
                    break;
                case "EraseLog":
                    MainForm.erase_log(accept ? "Yes" : "No");
                    break;
                // These callbacks act on the key and treat any other string as a refusal.
                case "NRGTSet":
                    MainForm.finish_non_reset_GT(accept ? key : "Cancel");
                    break;
                case "InitTotal":
                case "InitTotalG":
                    MainForm.finish_init_value1(accept ? key : "Cancel");
                    break;
                case "MainResetTotal":
                case "MainResetGTotal":
                case "MainResetMax":
                case "MainResetMin":
                    MainForm.finish_main_reset1(accept ? key : "Cancel");
                    break;
                case "LogDownload":
                    // Any button or the close box ends in the same place, because accept is
                    // ignored and the download is always told to cancel.
                    MainForm.CommServ.CancelLogDL = true;
                    break;
                case "TryFactUsePassW":
                    // This key sends only the one entry, and on refusal goes to
                    // finish_fact_use_only instead of continue_PW.
                    if (accept)
                        MainForm.continue_PW(entry, "", key);
                    else
                        MainForm.finish_fact_use_only(false);
                    break;
                case "TryMainPassW":
                case "TryTotalPassW":
                case "TryGTotalPassW":
                case "ChangeMainPassW":
                case "ChangeTotalPassW":
                case "ChangeGTotalPassW":
                    // Any other key takes continue_PW's default branch, which drops what waits.
                    MainForm.continue_PW(entry, newEntry, accept ? key : "Cancel");
                    break;
            }
        }
    }
}

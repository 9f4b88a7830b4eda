/*
 * Handles the main screen's picture buttons, radio buttons and label boxes of MVXL_Main. Each
 * picture button swaps between its normal, hover and click images on mouse events. A click either
 * opens a panel, placed by scaling design coordinates with HeightFactor and WidthFactor, or starts
 * a meter command. Commands that need confirmation or a password raise a keyed prompt through
 * ShowStatus.show_status, and the public finish_ methods take the yes or no answer. Flags such as
 * ClearR1Flag, PWChangeFlag, ReadMeterFlag and SetMeterTimeFlag hold the click image while a
 * request is pending. Totalizer and dual-scale choices are written straight into the ScrnSup
 * configuration buffer.
 */
using System;
using System.Windows.Forms;
using MeterView_XL.Properties;

namespace MeterView_XL
{
    partial class MVXL_Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, where disposing is true;
            // when called from a finalizer only the base class cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code



        #endregion

        private void picClearR1_Click(object sender, System.EventArgs e)
        {
            // A second click while the confirmation is pending does nothing, so only one reset
            // prompt is raised at a time.
            if (ClearR1Flag)
            {
                return;
            }
            // On a cancelled prompt, finish_relay_info_reset clears this flag through
            // clear_R1_flag; its OK path leaves the flag as it is.
            ClearR1Flag = true;
            picClearR1.Image = global::MeterView_XL.Properties.Resources.ClearRelayClick;
            // "RelayInfoReset" is the key of this prompt, with Cancel and OK as its buttons.
            ShowStatus.show_status("RelayInfoReset", "Are you sure you want to clear the relays information?", "Reset relay information", "Cancel/OK");
        }
        private void picClearR1_MouseEnter(object sender, System.EventArgs e)
        {
            // While a reset is pending, the click image stays, so hover and leave do not replace
            // it.
            if (ClearR1Flag)
            {
                return;
            }
            picClearR1.Image = global::MeterView_XL.Properties.Resources.ClearRelayHover;
        }
        private void picClearR1_MouseLeave(object sender, System.EventArgs e)
        {
            if (ClearR1Flag)
            {
                return;
            }
            picClearR1.Image = global::MeterView_XL.Properties.Resources.ClearRelayImage;
        }
        /// <summary>
        /// Completes the relay information reset after its prompt. True sends HCL_RESET_RELAY_INFO,
        /// either directly or behind a password. False only releases the clear button.
        /// </summary>
        public void finish_relay_info_reset(bool resetFlag)
        {
            if (resetFlag)
            {
                // When a main password is set, the command is held with PW_queue and a password
                // prompt is raised instead. Without a password, the command goes straight to
                // cmd_queue.
                if (MainPWSet)
                {
                    PW_queue(HID_CMD_LIST.HCL_RESET_RELAY_INFO);
                    ShowStatus.show_status("TryMainPassW", "Enter main password", "Password", "No/Yes");
                }
                else
                {
                    cmd_queue(HID_CMD_LIST.HCL_RESET_RELAY_INFO);
                }
            }
            else
            {
                if (ClearR1Flag)
                {
                    clear_R1_flag();
                }
            }
        }
        private void picRelayInfo_Click(object sender, System.EventArgs e)
        {
            // Positions are design coordinates scaled by the form's size factors, and the int cast
            // truncates. For example, 120 at a HeightFactor of 1.25 gives a Top of 150, and 375 at
            // a WidthFactor of 0.9 gives 337.
            panRelayInfo.Top = (int)(120 * HeightFactor);
            panRelayInfo.Left = (int)(375 * WidthFactor);
            panRelayInfo.Enabled = true;
            panRelayInfo.Visible = true;
            panRelayInfo.BringToFront();
            picRelayInfo.Image = global::MeterView_XL.Properties.Resources.RelayInfoClick;
            panRelayInfo.Visible = true;
        }
        private void picRelayInfo_MouseEnter(object sender, System.EventArgs e)
        {
            picRelayInfo.Image = global::MeterView_XL.Properties.Resources.RelayInfoHover;
        }
        private void picRelayInfo_MouseLeave(object sender, System.EventArgs e)
        {
            picRelayInfo.Image = global::MeterView_XL.Properties.Resources.RelayInfoImage;
        }
        private void butCancelEdit_Click(object sender, System.EventArgs e)
        {
            panReadingLabelEdit.Visible = false;
            panReadingLabelEdit.Enabled = false;
            // Cancelling restores every label box from LastUseData.LastData.ReadingLabels and
            // discards any typed edits. Both LabelEditField and ReadingLabels must hold at least
            // MainReadingListSize entries.
            for (int k = 0; k < MainReadingListSize; k++)
            {
                // Reset label contents
                LabelEditField[k].Text = LastUseData.LastData.ReadingLabels[k];
            }
        }
        private void picMainReset_Click(object sender, System.EventArgs e)
        {
            picMainReset.Image = global::MeterView_XL.Properties.Resources.ResetClick;
            panMainReset.Top = (int)(120 * HeightFactor);
            panMainReset.Left = (int)(375 * WidthFactor);
            panMainReset.Visible = true;
            panMainReset.Enabled = true;
            panMainReset.BringToFront();
        }
        private void picMainReset_MouseEnter(object sender, System.EventArgs e)
        {
            picMainReset.Image = global::MeterView_XL.Properties.Resources.ResetHover;
        }
        private void picMainReset_MouseLeave(object sender, System.EventArgs e)
        {
            // MainResetClick keeps the click image after the mouse leaves. MouseEnter has no such
            // check, so hovering still swaps in the hover image.
            if (MainResetClick)
            {
                return;
            }
            picMainReset.Image = global::MeterView_XL.Properties.Resources.ResetImage;
        }
        private void cboTopTT2_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The stored value is the selected index plus 2, so index 0 stores 2 and index 3
            // stores 5.
            ScrnSup.CF_UnitsDisplaySec = (byte)(cboTopTT2.SelectedIndex + 2);
        }
        private void radTotalEnable_Click(object sender, System.EventArgs e)
        {
            // Both buttons of the pair are set explicitly to keep them exclusive. CF_TotalEnable
            // writes bit 0 of config byte 44.
            radTotalEnable.Checked = true;
            radTotalDisable.Checked = false;
            ScrnSup.CF_TotalEnable = true;
            // Totalizer and dual scale are never left on together. An enabled dual scale is
            // switched off through its Disable button, which also runs that handler's config
            // update, and the dual-scale panel is locked.
            if (radDualScaleEnable.Checked)
            {
                radDualScaleDisable.PerformClick();
            }
            panDualScale.Enabled = false;
            // These helpers run after CF_TotalEnable is written, so any of them that reads it sees
            // the new setting.
            customize_total();
            rate_PV_select();
            fix_custom_fact_label();
        }
        private void radTotalDisable_Click(object sender, System.EventArgs e)
        {
            radTotalEnable.Checked = false;
            radTotalDisable.Checked = true;
            ScrnSup.CF_TotalEnable = false;
            // Turning the totalizer off unlocks the dual-scale choice again. It also refreshes the
            // unit family, which the enable path does not do.
            panDualScale.Enabled = true;
            customize_total();
            rate_PV_select();
            fix_unit_family();
            fix_custom_fact_label();
        }
        private void radDualScaleEnable_Click(object sender, System.EventArgs e)
        {
            radDualScaleEnable.Checked = true;
            radDualScaleDisable.Checked = false;
            // CF_DualScaleEnable is bit 1 of config byte 44 and is written before customize_PV2
            // and rate_PV_select run.
            ScrnSup.CF_DualScaleEnable = true;
            customize_PV2();

            rate_PV_select();
        }
        private void radDualScaleDisable_Click(object sender, System.EventArgs e)
        {
            radDualScaleEnable.Checked = false;
            radDualScaleDisable.Checked = true;
            ScrnSup.CF_DualScaleEnable = false;
            customize_PV2();
            rate_PV_select();
        }
        private void picPOutTStart1_Click(object sender, System.EventArgs e)
        {
        }
        private void picPOutTStart2_Click(object sender, System.EventArgs e)
        {
        }
        private void picReadMeter_Click(object sender, System.EventArgs e)
        {
            // Without a connected meter, an error is shown and no flag, image or command is
            // changed.
            if (!CommServ.MeterConnected)
            {
                ShowStatus.show_status("Meter is not connected", "Error", 15);
                return;
            }
            // ReadMeterFlag keeps the click image after the mouse leaves while the configuration
            // read is under way.
            ReadMeterFlag = true;
            picReadMeter.Image = global::MeterView_XL.Properties.Resources.ReadMeterClick;
            turn_on_InputScreen();
            // HCL_GET_CONFIG is queued without any password step, unlike the reset and set-time
            // commands.
            cmd_queue(HID_CMD_LIST.HCL_GET_CONFIG);
            ShowStatus.show_status("Reading meter configuration, please wait", "Reading Meter", 0);
        }
        private void picReadMeter_MouseEnter(object sender, System.EventArgs e)
        {
            picReadMeter.Image = global::MeterView_XL.Properties.Resources.ReadMeterHover;
        }
        private void picReadMeter_MouseLeave(object sender, System.EventArgs e)
        {
            if (ReadMeterFlag)
            {
                return;
            }
            picReadMeter.Image = global::MeterView_XL.Properties.Resources.ReadMeterImage;
        }
        private void picMainEdit_Click(object sender, System.EventArgs e)
        {
            picMainEdit.Image = global::MeterView_XL.Properties.Resources.EditClick;
            panReadingLabelEdit.BringToFront();
            panReadingLabelEdit.Top = (int)(125 * HeightFactor);
            panReadingLabelEdit.Left = (int)(337 * WidthFactor);
            panReadingLabelEdit.Visible = true;
            panReadingLabelEdit.Enabled = true;
            panReadingLabelEdit.BringToFront();
        }
        private void picMainEdit_MouseEnter(object sender, System.EventArgs e)
        {
            picMainEdit.Image = global::MeterView_XL.Properties.Resources.EditHover;
        }
        private void picMainEdit_MouseLeave(object sender, System.EventArgs e)
        {
            picMainEdit.Image = global::MeterView_XL.Properties.Resources.EditImage;
        }
        private void picSetup_Click(object sender, System.EventArgs e)
        {
            picSetup.Image = global::MeterView_XL.Properties.Resources.SetupNorm;
            // SFT 133 meters always label the log boxes Rate, Total and grand total. Other
            // families follow CF_TotalEnable and show PV1, PV2 and PV1 percent when the totalizer
            // is off.
            if (ScrnSup.ID_SFT == 133)
            {
                chkLogRate.Text = "Rate";
                chkLogTotal.Text = "Total";
                chkLogGTotal.Text = "grand total";
            }
            else
            {
                if (ScrnSup.CF_TotalEnable)
                {
                    chkLogRate.Text = "Rate";
                    chkLogTotal.Text = "Total";
                    chkLogGTotal.Text = "grand total";
                }
                else
                {
                    chkLogRate.Text = "PV1";
                    chkLogTotal.Text = "PV2";
                    chkLogGTotal.Text = "PV1 percent";
                }
            }
            panPCLogSetup.Visible = true;
            panPCLogSetup.BringToFront();
            panPCLogSetup.Top = (int)(125 * HeightFactor);
            panPCLogSetup.Left = (int)(337 * WidthFactor);
        }
        private void picSetup_MouseEnter(object sender, System.EventArgs e)
        {
            picSetup.Image = global::MeterView_XL.Properties.Resources.SetupHover;
        }
        private void picSetup_MouseLeave(object sender, System.EventArgs e)
        {
            picSetup.Image = global::MeterView_XL.Properties.Resources.SetupNorm;
        }
        private void picFactUseOnly_Click(object sender, System.EventArgs e)
        {
            // When the meter is not connected, FacDefsClickFlag is cleared and the picFactDefs
            // image reset before the error is shown. No password prompt is raised.
            if (!CommServ.MeterConnected)
            {
                FacDefsClickFlag = false;
                picFactDefs.Image = global::MeterView_XL.Properties.Resources.RedNorm;
                ShowStatus.show_status("Meter is not connected", "Error", 15);
                return;
            }
            // The factory panel is not opened here; finish_fact_use_only opens it when it is
            // passed true.
            FacDefsClickFlag = true;
            ShowStatus.show_status("TryFactUsePassW", "Enter factory use password", "Factory use password", "Cancel/OK");
        }
        private void picFactUseOnly_MouseEnter(object sender, System.EventArgs e)
        {
            picFactUseOnly.Image = global::MeterView_XL.Properties.Resources.RedHover;
        }
        private void picFactUseOnly_MouseLeave(object sender, System.EventArgs e)
        {
            if (FactUseOnlyFlag)
            {
                return;
            }
            picFactUseOnly.Image = global::MeterView_XL.Properties.Resources.RedNorm;
        }
        /// <summary>
        /// True builds the factory panel with factory_use_setup and then shows it. In both cases
        /// FactUseOnlyFlag is cleared and the button image reset, so a cancelled prompt also
        /// restores the button.
        /// </summary>
        public void finish_fact_use_only(bool factUseFlag)
        {
            if (factUseFlag)
            {
                factory_use_setup();
                panFactoryUseOnly.Visible = true;
                panFactoryUseOnly.BringToFront();
            }
            FactUseOnlyFlag = false;
            picFactUseOnly.Image = global::MeterView_XL.Properties.Resources.RedNorm;
        }
        private void picGetPCTime_Click(object sender, System.EventArgs e)
        {
            // Both pickers are loaded from the PC clock. The label then shows the full month name,
            // a two-digit day, a four-digit year and a 24-hour time.
            dtpMeterDate.Value = System.DateTime.Now;
            dtpMeterTime.Value = System.DateTime.Now;
            lblSetTime.Text = "set time: " + dtpMeterDate.Value.ToString("MMMM dd, yyyy") + "    " + dtpMeterTime.Value.ToString("HH:mm:ss");
            picGetPCTime.Image = global::MeterView_XL.Properties.Resources.ReadPCTimeClick;
        }
        private void picGetPCTime_MouseEnter(object sender, System.EventArgs e)
        {
            picGetPCTime.Image = global::MeterView_XL.Properties.Resources.ReadPCTimeHover;
        }
        private void picGetPCTime_MouseLeave(object sender, System.EventArgs e)
        {
            picGetPCTime.Image = global::MeterView_XL.Properties.Resources.ReadPCTimeNorm;
        }
        private void picSetMeterTime_Click(object sender, System.EventArgs e)
        {
            SetMeterTimeFlag = true;
            picSetMeterTime.Image = global::MeterView_XL.Properties.Resources.SetMeterTimeClick;
            // The date comes from the date picker and the time from the time picker. They are
            // joined into one "yyyy-MM-dd HH:mm:ss" string and parsed back as a single moment.
            string s = dtpMeterDate.Value.ToString("yyyy-MM-dd ") + dtpMeterTime.Value.ToString("HH:mm:ss");
            DateTime dt = System.DateTime.Parse(s);
            // MainYear counts years since 2000, so a year of 2000 + n gives n.
            MainYear = (dt.Year - 2000);
            // dt2 is midnight on 1 January of the same year, built from the first four characters
            // of s.
            DateTime dt2 = System.DateTime.Parse(s.Substring(0, 4) + "-01-01 00:00:00");
            TimeSpan ts = dt - dt2;
            // MainSeconds counts whole seconds since the start of that year. For example, 2
            // January at 00:00:10 gives 86400 + 10 = 86410. The cast drops any fraction, and a
            // full year fits easily in a uint.
            MainSeconds = (uint)ts.TotalSeconds;
            // Uses the same password gate as the relay reset: the command is held behind a
            // password prompt when a main password is set, and queued directly otherwise.
            if (MainPWSet)
            {
                PW_queue(HID_CMD_LIST.HCL_SET_MTIME);
                ShowStatus.show_status("TryMainPassW", "Enter main password", "Password", "No/Yes");
            }
            else
            {
                cmd_queue(HID_CMD_LIST.HCL_SET_MTIME);
            }
        }
        private void picSetMeterTime_MouseEnter(object sender, System.EventArgs e)
        {
            picSetMeterTime.Image = global::MeterView_XL.Properties.Resources.SetMeterTimeHover;
        }
        private void picSetMeterTime_MouseLeave(object sender, System.EventArgs e)
        {
            if (SetMeterTimeFlag)
            {
                return;
            }
            picSetMeterTime.Image = global::MeterView_XL.Properties.Resources.SetMeterTimeNorm;
        }
        private void picPWMain_Click(object sender, System.EventArgs e)
        {
            // PWChangeFlag is shared by the main, total and grand total change buttons. While any
            // one change is pending, all three ignore clicks, hover and leave.
            if (PWChangeFlag)
            {
                return;
            }
            PWChangeFlag = true;
            picPWMain.Image = global::MeterView_XL.Properties.Resources.ChangeClick;
            ShowStatus.show_status("ChangeMainPassW", "Enter Password", "Change Main Password", "Cancel/OK");
        }
        private void picPWMain_MouseEnter(object sender, System.EventArgs e)
        {
            if (PWChangeFlag)
            {
                return;
            }
            picPWMain.Image = global::MeterView_XL.Properties.Resources.ChangeHover;
        }
        private void picPWMain_MouseLeave(object sender, System.EventArgs e)
        {
            if (PWChangeFlag)
            {
                return;
            }
            picPWMain.Image = global::MeterView_XL.Properties.Resources.ChangeImage;
        }
        private void picPWTotal_Click(object sender, System.EventArgs e)
        {
            if (PWChangeFlag)
            {
                return;
            }
            PWChangeFlag = true;
            picPWTotal.Image = global::MeterView_XL.Properties.Resources.ChangeClick;
            ShowStatus.show_status("ChangeTotalPassW", "Enter new password", "Change Total Password", "Cancel/OK");
        }
        private void picPWTotal_MouseEnter(object sender, System.EventArgs e)
        {
            if (PWChangeFlag)
            {
                return;
            }
            picPWTotal.Image = global::MeterView_XL.Properties.Resources.ChangeHover;
        }
        private void picPWTotal_MouseLeave(object sender, System.EventArgs e)
        {
            if (PWChangeFlag)
            {
                return;
            }
            picPWTotal.Image = global::MeterView_XL.Properties.Resources.ChangeImage;
        }
        private void picPWGTotal_Click(object sender, System.EventArgs e)
        {
            if (PWChangeFlag)
            {
                return;
            }
            PWChangeFlag = true;
            picPWGTotal.Image = global::MeterView_XL.Properties.Resources.ChangeClick;
            ShowStatus.show_status("ChangeGTotalPassW", "Enter new password", "Change Grand Total Password", "Cancel/OK");
        }
        private void picPWGTotal_MouseEnter(object sender, System.EventArgs e)
        {
            if (PWChangeFlag)
            {
                return;
            }
            picPWGTotal.Image = global::MeterView_XL.Properties.Resources.ChangeHover;
        }
        private void picPWGTotal_MouseLeave(object sender, System.EventArgs e)
        {
            if (PWChangeFlag)
            {
                return;
            }
            picPWGTotal.Image = global::MeterView_XL.Properties.Resources.ChangeImage;
        }
        public void txtLabelEditField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each label box carries its index in LabelEditField as an int Tag. The unboxing cast
            // throws if the Tag is missing or holds another type.
            int tidx = (int)((TextBox)sender).Tag;
            int ret = handle_text_entry(LabelEditField[tidx], e.KeyChar);
            // A zero or negative result from handle_text_entry rejects the key: marking it handled
            // stops the TextBox from inserting it. A positive result lets the key through.
            if (ret == 0)
            {
                e.Handled = true;
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }
        private void txtLabelEditField_Leave(object sender, System.EventArgs e)
        {
            int tidx = (int)((TextBox)sender).Tag;
            // Leaving a box counts as pressing Enter, so handle_text_entry commits the edit even
            // if Enter was never typed. Its result is ignored here.
            handle_text_entry(LabelEditField[tidx], '\r');
        }
        private void MModels_Click(object sender, System.EventArgs e)
        {
            // The model check boxes act as a single-choice group. All ModelCount boxes are
            // cleared, the clicked one (indexed by its Tag) is checked, and ModelSel takes that
            // index.
            int midx = (int)((CheckBox)sender).Tag;
            for (int k = 0; k < ModelCount; k++)
            {
                MModels[k].Checked = false;
            }
            MModels[midx].Checked = true;
            ModelSel = midx;
        }

    }
}

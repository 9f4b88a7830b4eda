/*
 * Event handlers for the meter configuration, logging and manual-control screens. They copy what
 * the user enters into settings held on ScrnSup and into the form's PC-log state fields. Text and
 * numeric boxes share one pattern: a helper vets each key, and a commit, either from a key or from
 * leaving the box, stores the text in a ScrnSup field. Clock and log-time pickers turn a control's
 * Tag index into an address and pass the day, the time text and that address to
 * ScrnSup.CF_SetDayTime or CF_SetTime, skipping the write while NoClockUpdate is set. Event and
 * schedule log choices are merged as bits into ScrnSup.CF_logFlags. Manual-control choices are
 * packed into the ScrnSup.ManualMode byte array before a command is queued, with a password prompt
 * first when MainPWSet is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using UsbLibrary;

namespace MeterView_XL
{
    public partial class MVXL_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// A zero result from handle_text_entry is taken as a finished entry and stores the padded
        /// text. A negative result only swallows the key, and any other result lets the key reach
        /// the box unchanged.
        /// </summary>
        private void txtUnitName_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ret = handle_text_entry(txtUnitName, e.KeyChar);

            if (ret == 0)
            {
                // The padded value is both stored and shown back in txtDispRateName, so the
                // display name matches what is saved, padding included.
                ScrnSup.CF_PV1CustomUnits = pad_text_to_meter(txtUnitName);
                txtDispRateName.Text = ScrnSup.CF_PV1CustomUnits;
                e.Handled = true;
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box runs the text through the same helper with a carriage return, so text
        /// typed without a committing key is still stored.
        /// </summary>
        private void txtUnitName_Leave(object sender, EventArgs e)
        {
            int ret = handle_text_entry(txtUnitName, '\r');

            if (ret == 0)
            {
                ScrnSup.CF_PV1CustomUnits = pad_text_to_meter(txtUnitName);
                txtDispRateName.Text = ScrnSup.CF_PV1CustomUnits;
            }
        }

        /// <summary>
        /// The handler flips the box itself and keeps the day list and time picker enabled only
        /// while it is checked. Tags above 15 address a second block: tag 17 gives reg 1 at base
        /// 672, address 675, while tag 2 gives 784 + 6 = 790. Each slot spans three addresses.
        /// </summary>
        private void chkOutputClock_Click(object sender, EventArgs e)
        {
            int idx, reg;
            int baddr = 784;

            idx = (int)((CheckBox)sender).Tag;
            reg = idx;
            if (idx > 15)
            {
                reg = idx - 16;
                baddr = 672;
            }

            if (chkOutputClock[idx].Checked == false)
            {
                chkOutputClock[idx].Checked = true;
                cboOutputClock[idx].Enabled = true;
                dtpOutputClock[idx].Enabled = true;
                // The write happens in both branches, so the meter setting follows the box whether
                // it is turned on or off.
                ScrnSup.CF_SetDayTime((byte)cboOutputClock[idx].SelectedIndex, dtpOutputClock[idx].Text, baddr + (reg * 3));
            }
            else
            {
                chkOutputClock[idx].Checked = false;
                cboOutputClock[idx].Enabled = false;
                dtpOutputClock[idx].Enabled = false;
                cboOutputClock[idx].SelectedIndex = 9;      // disable
                ScrnSup.CF_SetDayTime((byte)cboOutputClock[idx].SelectedIndex, dtpOutputClock[idx].Text, baddr + (reg * 3));
            }
        }

        /// <summary>
        /// Uses the same Tag-to-address mapping as chkOutputClock_Click, so all three handlers for
        /// one clock row write to the same slot.
        /// </summary>
        private void cboOutputClock_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int idx, reg;
            int baddr = 784;

            idx = (int)((ComboBox)sender).Tag;
            reg = idx;
            if (idx > 15)
            {
                reg = idx - 16;
                baddr = 672;
            }
            ScrnSup.CF_SetDayTime((byte)cboOutputClock[idx].SelectedIndex, dtpOutputClock[idx].Text, baddr + (reg * 3));
        }

        private void dtpOutputClock_ValueChanged(object sender, EventArgs e)
        {
            int idx, reg;
            int baddr = 784;

            // Any picker change made while NoClockUpdate is true, including one made by code, is
            // not written to the configuration.
            if (NoClockUpdate == false)
            {
                idx = (int)((DateTimePicker)sender).Tag;
                reg = idx;
                if (idx > 15)
                {
                    reg = idx - 16;
                    baddr = 672;
                }
                ScrnSup.CF_SetDayTime((byte)cboOutputClock[idx].SelectedIndex, dtpOutputClock[idx].Text, baddr + (reg * 3));
            }
        }

        /// <summary>
        /// Log set-time rows use a single block: slot idx sits at 771 + idx*3, so row 0 is 771 and
        /// row 2 is 777. Unlike the output clocks, the row's controls are enabled and disabled
        /// through enable_one_log_time.
        /// </summary>
        private void chkLogSetTime_Click(object sender, EventArgs e)
        {
            int idx;

            idx = (int)((CheckBox)sender).Tag;
            if (chkLogSetTime[idx].Checked == false)
            {
                chkLogSetTime[idx].Checked = true;
                enable_one_log_time(true, (byte)idx);
            }
            else
            {
                chkLogSetTime[idx].Checked = false;
                enable_one_log_time(false, (byte)idx);
                cboLogSetTime[idx].SelectedIndex = 9;      // disable
            }
            // This write runs after either branch, so turning the row off sends the disable index
            // set just above.
            ScrnSup.CF_SetDayTime((byte)cboLogSetTime[idx].SelectedIndex, dtpLogSetTime[idx].Text, 771 + (idx * 3));
        }

        /// <summary>
        /// Same address rule as chkLogSetTime_Click, sending the newly chosen day with the row's
        /// current time.
        /// </summary>
        private void cboLogSetTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int idx;

            idx = (int)((ComboBox)sender).Tag;
            ScrnSup.CF_SetDayTime((byte)cboLogSetTime[idx].SelectedIndex, dtpLogSetTime[idx].Text, 771 + (idx * 3));
        }

        private void dtpLogSetTime_ValueChanged(object sender, EventArgs e)
        {
            int idx;

            if (NoClockUpdate == false)
            {
                idx = (int)((DateTimePicker)sender).Tag;
                ScrnSup.CF_SetDayTime((byte)cboLogSetTime[idx].SelectedIndex, dtpLogSetTime[idx].Text, 771 + (idx * 3));
            }
        }

        /// <summary>
        /// The box state is toggled here in code; nothing is sent to ScrnSup from this handler, and
        /// chkMMod_Click below works the same way.
        /// </summary>
        private void chkMHART_Click(object sender, EventArgs e)
        {

            if (chkMHART.Checked == false)
            {
                chkMHART.Checked = true;
            }
            else
            {
                chkMHART.Checked = false;
            }
        }

        private void chkMMod_Click(object sender, EventArgs e)
        {
            if (chkMMod.Checked == false)
            {
                chkMMod.Checked = true;
            }
            else
            {
                chkMMod.Checked = false;
            }
        }

        /// <summary>
        /// The four power-source boxes act as a group in which at most one is checked. Checking
        /// this one clears the other three, and clicking it again leaves none checked.
        /// </summary>
        private void chkBatPwr_Click(object sender, EventArgs e)
        {
            if (chkBatPwr.Checked == false)
            {
                chkBatPwr.Checked = true;
                chkDCPwr.Checked = false;
                chkLoopPwr.Checked = false;
                chkLoopBat.Checked = false;
            }
            else
            {
                chkBatPwr.Checked = false;
            }
        }

        /// <summary>
        /// Same one-of-four rule as chkBatPwr_Click, with this box as the one that stays checked.
        /// </summary>
        private void chkDCPwr_Click(object sender, EventArgs e)
        {
            if (chkDCPwr.Checked == false)
            {
                chkBatPwr.Checked = false;
                chkDCPwr.Checked = true;
                chkLoopPwr.Checked = false;
                chkLoopBat.Checked = false;
            }
            else
            {
                chkDCPwr.Checked = false;
            }
        }

        private void chkLoopPwr_Click(object sender, EventArgs e)
        {
            if (chkLoopPwr.Checked == false)
            {
                chkBatPwr.Checked = false;
                chkDCPwr.Checked = false;
                chkLoopPwr.Checked = true;
                chkLoopBat.Checked = false;
            }
            else
            {
                chkLoopPwr.Checked = false;
            }
        }

        private void chkLoopBat_Click(object sender, EventArgs e)
        {
            if (chkLoopBat.Checked == false)
            {
                chkBatPwr.Checked = false;
                chkDCPwr.Checked = false;
                chkLoopPwr.Checked = false;
                chkLoopBat.Checked = true;
            }
            else
            {
                chkLoopBat.Checked = false;
            }
        }

        /// <summary>
        /// Reads Checked after the click and stores it unchanged; no address or packing is
        /// involved.
        /// </summary>
        private void chkBatInd_Click(object sender, EventArgs e)
        {
            ScrnSup.CF_BatIndicator = chkBatInd.Checked;
        }

        /// <summary>
        /// chkSafeTouch and chkSafeTouch2 both write CF_SafeTouchDelay, so whichever box was
        /// clicked last decides the value. The two boxes are not kept in step with each other here.
        /// </summary>
        private void chkSafeTouch_Click(object sender, EventArgs e)
        {
            ScrnSup.CF_SafeTouchDelay = chkSafeTouch.Checked;
        }

        private void chkSafeTouch2_Click(object sender, EventArgs e)
        {
            ScrnSup.CF_SafeTouchDelay = chkSafeTouch2.Checked;
        }

        /// <summary>
        /// Options 0 and 1 leave the interval picker disabled; only option 2 enables it and writes
        /// its time.
        /// </summary>
        private void radRS485Disable_Click(object sender, EventArgs e)
        {
            ScrnSup.CF_BatRS485Option = 0;
            dtpRS485Interval.Enabled = false;
        }

        private void radRS485Always_Click(object sender, EventArgs e)
        {
            ScrnSup.CF_BatRS485Option = 1;
            dtpRS485Interval.Enabled = false;
        }

        private void radRS485Interval_Click(object sender, EventArgs e)
        {
            ScrnSup.CF_BatRS485Option = 2;
            dtpRS485Interval.Enabled = true;
            // The current picker time is written as soon as this mode is chosen, because the
            // picker's ValueChanged handler fires only on a later change.
            ScrnSup.CF_SetTime(dtpRS485Interval.Text, 756);
        }

        private void dtpRS485Interval_ValueChanged(object sender, EventArgs e)
        {
            if (NoClockUpdate == false)
            {
                ScrnSup.CF_SetTime(dtpRS485Interval.Text, 756);
            }
        }

        /// <summary>
        /// Toggles interval mode: the controls are switched by enable_interval_mode before
        /// CF_LogInterval is stored with the same value.
        /// </summary>
        private void chkTimeInterval_Click(object sender, EventArgs e)
        {
            if (chkTimeInterval.Checked == false)
            {
                chkTimeInterval.Checked = true;
                enable_interval_mode(true);
                ScrnSup.CF_LogInterval = true;
            }
            else
            {
                chkTimeInterval.Checked = false;
                enable_interval_mode(false);
                ScrnSup.CF_LogInterval = false;
            }
        }

        /// <summary>
        /// Both log-mode handlers read radLogStopFull rather than their sender, so CF_StopFull is
        /// true only when stop-when-full is selected, whichever button raised the event.
        /// </summary>
        private void radLogContinuous_CheckedChanged(object sender, EventArgs e)
        {
            ScrnSup.CF_StopFull = radLogStopFull.Checked;
        }

        private void radLogStopFull_Click(object sender, EventArgs e)
        {
            ScrnSup.CF_StopFull = radLogStopFull.Checked;
        }

        /// <summary>
        /// Opening the panel also puts the normal image back, since the pointer is still over the
        /// picture and MouseLeave has not fired yet.
        /// </summary>
        private void picSchedule_Click(object sender, EventArgs e)
        {
            picSchedule.Image = MeterView_XL.Properties.Resources.ScheduleNorm;
            panLogSchedule.Visible = true;
        }

        private void picEventLog_Click(object sender, EventArgs e)
        {
            picEventLog.Image = MeterView_XL.Properties.Resources.EventLogNorm;
            panEventLog.Visible = true;
        }

        /// <summary>
        /// The mask 0xC03F keeps bits 0-5 and 14-15 of the current flags and clears bits 6-13,
        /// which are then rebuilt from the checkboxes, so an unchecked event ends up cleared. For
        /// example, flags 0xFFFF with only the total-reset box checked become 0xC03F | 0x0040 =
        /// 0xC07F.
        /// </summary>
        private void butELClose_Click(object sender, EventArgs e)
        {
            ushort flags;

            flags = (ushort)(ScrnSup.CF_logFlags & 0xC03F);
            if (chkELTotReset.Checked == true)
            {
                flags |= (ushort)(1 << 6);
            }

            if (chkELGTotReset.Checked == true)
            {
                flags |= (ushort)(1 << 7);
            }

            // Hold/unhold sets two bits at once, 12 and 13 (0x3000); unchecking the box leaves
            // both cleared.
            if (chkELHoldUnhold.Checked == true)
            {
                flags |= (3 << 12);
            }

            if (chkELOC1.Checked == true)
            {
                flags |= (ushort)(1 << 8);
            }

            if (chkELOC2.Checked == true)
            {
                flags |= (ushort)(1 << 9);
            }

            if (chkELRelay1.Checked == true)
            {
                flags |= (ushort)(1 << 10);
            }

            if (chkELRelay2.Checked == true)
            {
                flags |= (ushort)(1 << 11);
            }

            ScrnSup.CF_logFlags = flags;
            panEventLog.Visible = false;
            picEventLog.Image = MeterView_XL.Properties.Resources.EventLogNorm;
        }

        private void picEventLog_MouseEnter(object sender, EventArgs e)
        {
            picEventLog.Image = MeterView_XL.Properties.Resources.EventLogHover;
        }

        private void picEventLog_MouseLeave(object sender, EventArgs e)
        {
            picEventLog.Image = MeterView_XL.Properties.Resources.EventLogNorm;
        }

        private void picSchedule_MouseEnter(object sender, EventArgs e)
        {
            picSchedule.Image = MeterView_XL.Properties.Resources.ScheduleHover;
        }

        private void picSchedule_MouseLeave(object sender, EventArgs e)
        {
            picSchedule.Image = MeterView_XL.Properties.Resources.ScheduleNorm;
        }

        /// <summary>
        /// 0xFFE7 clears only bits 3 and 4, so the daily and hourly choices are rebuilt while every
        /// other flag, including the event-log bits, is kept. With both boxes checked and the other
        /// bits zero, the result is 0x0018.
        /// </summary>
        private void butSLClose_Click(object sender, EventArgs e)
        {
            ushort flags;

            flags = (ushort)(ScrnSup.CF_logFlags & 0xFFE7);
            if (chkSLDaily.Checked == true)
            {
                flags |= (ushort)(1 << 3);
            }

            if (chkSLHourly.Checked == true)
            {
                flags |= (ushort)(1 << 4);
            }

            ScrnSup.CF_logFlags = flags;
            panLogSchedule.Visible = false;
            picSchedule.Image = MeterView_XL.Properties.Resources.ScheduleNorm;
        }

        /// <summary>
        /// Opens the total reset-time panel; butSetTResetTOD_Click hides it again.
        /// </summary>
        private void picTTOD_Click(object sender, EventArgs e)
        {
            panTResetTOD.Visible = true;
            picTTOD.Image = MeterView_XL.Properties.Resources.TimeDayNorm;
        }

        private void picTTOD_MouseEnter(object sender, EventArgs e)
        {
            picTTOD.Image = MeterView_XL.Properties.Resources.TimeDayHover;
        }

        private void picTTOD_MouseLeave(object sender, EventArgs e)
        {
            picTTOD.Image = MeterView_XL.Properties.Resources.TimeDayNorm;
        }

        /// <summary>
        /// The picker text must split on ':' into exactly three parts; if it does not, it is reset
        /// to the last saved interval string. Valid text is not stored here: butLogSetSave_Click
        /// reads it later.
        /// </summary>
        private void dtpPCLogInterval_ValueChanged(object sender, EventArgs e)
        {
            string[] sa;

            sa = dtpPCLogInterval.Text.Split(':');
            if (sa.Length != 3)
            {
                dtpPCLogInterval.Text = LastUseData.LastData.PCLogInterval;
                return;
            }
        }

        /// <summary>
        /// Refuses to run without a connected meter. The dialog's overwrite prompt is off because
        /// an existing file is handled below with an append question instead.
        /// </summary>
        private void butSaveAs_Click(object sender, EventArgs e)
        {
            string hdr;

            if (CommServ.MeterConnected == false)
            {
                ShowStatus.show_status("Meter is not connected", "Error", 15);
                return;
            }

            SaveFileDialog.Title = "Select PC data log file save name";
            SaveFileDialog.InitialDirectory = Application.StartupPath + "\\Log Data";
            SaveFileDialog.Filter = "Log File (*.csv)|*.csv";
            SaveFileDialog.FileName = "";
            SaveFileDialog.OverwritePrompt = false;
            if (SaveFileDialog.ShowDialog() != DialogResult.OK)
            {
                ShowStatus.show_status("No log file name selected", "Error", 3);
                return;
            }
            
            // The previous name is kept in LastLogFileName before PCLogFile is replaced, so
            // append_PC_log(false) can restore it.
            LastLogFileName = PCLogFile;
            PCLogFile = SaveFileDialog.FileName;
            txtPCLogFileName.Text = PCLogFile;
            
            // For an existing file, the method only raises the append confirmation and returns. No
            // header is written, and PCLogFile already points to the chosen file.
            if (File.Exists(PCLogFile) == true)
            {
                ShowStatus.show_status("AppendPCLog", "Do you want to append to existing file?", "Confirm", "Cancel/Append");
                return;
            }
            else
            {
                // A new file starts with a CSV header of name, model with application version, and
                // creation time, each row ended with CR LF; NewPCLogHeader is then raised.
                hdr = "Name: ," + PCLogFile + "\r\n";
                hdr = hdr + "Meter Model:," + PLModelName + ",";
                hdr = hdr + MVXL_APP_ID.AppName + " Version," + AssmVersionStr + "\r\n";
                hdr = hdr + "Created:," + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + "\r\n";

                GPFileIO.write_meter_log(PCLogFile, hdr);
                
                NewPCLogHeader = true;
            }
        }

        /// <summary>
        /// With append false, the file name chosen in butSaveAs_Click is dropped and the earlier
        /// one saved in LastLogFileName comes back. With true nothing changes, so the new name
        /// stays in place.
        /// </summary>
        public void append_PC_log(bool append)
        {
            if (append == false)
            {
                PCLogFile = LastLogFileName;
                txtPCLogFileName.Text = PCLogFile;
            }
        }

        
        /// <summary>
        /// Starting a log stores the flag in LastUseData, locks the setup fields until
        /// butStopLog_Click re-enables them, and resets PCLogTime to zero.
        /// </summary>
        private void butStartLog_Click(object sender, EventArgs e)
        {
            PCLogStart = true;
            LastUseData.LastData.PCLogStart = PCLogStart;
            panPCLogFields.Enabled = false;
            butStartLog.ForeColor = System.Drawing.Color.Green;
            lblLogMode.Text = "active, " + LastUseData.LastData.PCLogInterval;
            PCLogTime = 0;
        }

        private void butLogSetCancel_Click(object sender, EventArgs e)
        {
            panPCLogSetup.Visible = false;
        }

        /// <summary>
        /// PCLogInterval is ten times the value dtp_string_to_seconds returns for the picker text,
        /// so a return of 90 gives 900. Each checkbox adds one bit: rate 1, total 2, grand total 4,
        /// max/min 8, output states 16, run time 32. Rate and total together give 3.
        /// </summary>
        private void butLogSetSave_Click(object sender, EventArgs e)
        {
            int oldPCLogFlags;

            LastUseData.LastData.PCLogFile = PCLogFile;
            LastUseData.LastData.PCLogInterval = dtpPCLogInterval.Text;
            PCLogInterval = (dtp_string_to_seconds(dtpPCLogInterval.Text)) * 10;
            oldPCLogFlags = PCLogFlags;
            PCLogFlags = 0;
            if (chkLogRate.Checked == true) PCLogFlags = (int)(PCLogFlags | 1);
            if (chkLogTotal.Checked == true) PCLogFlags = (int)(PCLogFlags | 2);
            if (chkLogGTotal.Checked == true) PCLogFlags = (int)(PCLogFlags | 4);
            if (chkLogMaxMin.Checked == true) PCLogFlags = (int)(PCLogFlags | 8);
            if (chkLogOCRLState.Checked == true) PCLogFlags = (int)(PCLogFlags | 16);
            if (chkLogRLRunTime.Checked == true) PCLogFlags = (int)(PCLogFlags | 32);
            LastUseData.LastData.PCLogFlags = PCLogFlags;
   
            // NewPCLogHeader is raised only when the chosen fields differ from before; changing
            // just the interval or the file name leaves it as it was.
            if (oldPCLogFlags != PCLogFlags)
            {
                NewPCLogHeader = true;
            }

            panPCLogSetup.Visible = false;
        }

        /// <summary>
        /// Each manual output has an On/Off pair kept exclusive by hand: the clicked button is
        /// checked and its partner cleared.
        /// </summary>
        private void radPOutManOn1_Click(object sender, EventArgs e)
        {
            radPOutManOn1.Checked = true;
            radPOutManOff1.Checked = false;
        }

        private void radPOutManOff1_Click(object sender, EventArgs e)
        {
            radPOutManOff1.Checked = true;
            radPOutManOn1.Checked = false;
        }

        private void radPOutManOn2_Click(object sender, EventArgs e)
        {
            radPOutManOn2.Checked = true;
            radPOutManOff2.Checked = false;
        }

        private void radPOutManOff2_Click(object sender, EventArgs e)
        {
            radPOutManOff2.Checked = true;
            radPOutManOn2.Checked = false;
        }

        private void radROutManOn1_Click(object sender, EventArgs e)
        {
            radROutManOn1.Checked = true;
            radROutManOff1.Checked = false;
        }

        private void radROutManOff1_Click(object sender, EventArgs e)
        {
            radROutManOff1.Checked = true;
            radROutManOn1.Checked = false;
        }

        private void radROutManOn2_Click(object sender, EventArgs e)
        {
            radROutManOn2.Checked = true;
            radROutManOff2.Checked = false;
        }

        private void picManCtrl_MouseEnter(object sender, EventArgs e)
        {
            picManCtrl.Image = MeterView_XL.Properties.Resources.manualctrlhover;
        }

        private void picManCtrl_MouseLeave(object sender, EventArgs e)
        {
            picManCtrl.Image = MeterView_XL.Properties.Resources.manualctrlImage;
        }

        /// <summary>
        /// If none of the OC1 buttons is checked, the panel is treated as never set and
        /// butMCAutoAll is clicked to fill in all-auto defaults. Later opens keep the user's
        /// choices.
        /// </summary>
        private void picManCtrl_Click(object sender, EventArgs e)
        {
            panManualCtrl.Visible = true;
            if ((radMCOC1Auto.Checked == false) && (radMCOC1On.Checked == false) && (radMCOC1Off.Checked == false))
            {   // first time, set for inactive settings
                butMCAutoAll.PerformClick();
            }
            picManCtrl.Image = MeterView_XL.Properties.Resources.manualctrlImage;
        }

        /// <summary>
        /// Puts every output back to Auto and zeroes the mA value in both the text box and
        /// MainMCmAValue, so the two agree.
        /// </summary>
        private void butMCAutoAll_Click(object sender, EventArgs e)
        {
            radMCOC1Auto.Checked = true;
            radMCOC2Auto.Checked = true;
            radMCRly1Auto.Checked = true;
            radMCRly2Auto.Checked = true;
            radMCmAAuto.Checked = true;
            txtMCmAValue.Text = "0.0";
            MainMCmAValue = 0.0F;

        }

        /// <summary>
        /// Fills ScrnSup.ManualMode from the panel. Bytes 2-5 hold OC1, OC2, relay 1 and relay 2,
        /// each 1 for Auto, 2 for Off and 3 for any other choice. Bytes 0 and 1 are not written
        /// here and stay as the caller left them; butMCApply_Click clears the array first. The
        /// array needs at least 11 bytes.
        /// </summary>
        private void set_MC_from_main()
        {
            if (radMCOC1Auto.Checked == true)
            {
                ScrnSup.ManualMode[2] = 1;
            }
            else
            {
                if (radMCOC1Off.Checked == true)
                {
                    ScrnSup.ManualMode[2] = 2;
                }
                else
                {
                    ScrnSup.ManualMode[2] = 3;
                }
            }
            if (radMCOC2Auto.Checked == true)
            {
                ScrnSup.ManualMode[3] = 1;
            }
            else
            {
                if (radMCOC2Off.Checked == true)
                {
                    ScrnSup.ManualMode[3] = 2;
                }
                else
                {
                    ScrnSup.ManualMode[3] = 3;
                }
            }
            if (radMCRly1Auto.Checked == true)
            {
                ScrnSup.ManualMode[4] = 1;
            }
            else
            {
                if (radMCRly1Off.Checked == true)
                {
                    ScrnSup.ManualMode[4] = 2;
                }
                else
                {
                    ScrnSup.ManualMode[4] = 3;
                }
            }
            if (radMCRly2Auto.Checked == true)
            {
                ScrnSup.ManualMode[5] = 1;
            }
            else
            {
                if (radMCRly2Off.Checked == true)
                {
                    ScrnSup.ManualMode[5] = 2;
                }
                else
                {
                    ScrnSup.ManualMode[5] = 3;
                }
            }

            // Byte 10 is 1 for Auto and 2 otherwise. In both cases bytes 6-9 receive the four
            // bytes of MainMCmAValue in BitConverter's machine byte order, so 0.0 is sent as four
            // zero bytes.
            if (radMCmAAuto.Checked == true)
            {
                ScrnSup.ManualMode[10] = 1;
                Buffer.BlockCopy(BitConverter.GetBytes(MainMCmAValue), 0, ScrnSup.ManualMode, 6, 4);
            }
            else
            {
                ScrnSup.ManualMode[10] = 2;
                Buffer.BlockCopy(BitConverter.GetBytes(MainMCmAValue), 0, ScrnSup.ManualMode, 6, 4);
            }
        }

        /// <summary>
        /// Clearing the whole array first leaves zero in every byte set_MC_from_main does not
        /// write. With a main password set, the command is queued through PW_queue and the password
        /// prompt is shown; otherwise cmd_queue queues it directly.
        /// </summary>
        private void butMCApply_Click(object sender, EventArgs e)
        {

            Array.Clear(ScrnSup.ManualMode, 0, ScrnSup.ManualMode.Length);
            set_MC_from_main();
            if (MainPWSet == true)
            {
                PW_queue(MVXL_Main.HID_CMD_LIST.HCL_MANUAL_CTRL);
                ShowStatus.show_status("TryMainPassW", "Enter Main password", "Password", "Cancel/OK");
            }
            else
            {
                cmd_queue(MVXL_Main.HID_CMD_LIST.HCL_MANUAL_CTRL);
            }

        }

        private void butMCClose_Click(object sender, EventArgs e)
        {
            panManualCtrl.Visible = false;
        }

        /// <summary>
        /// Same return-code pattern as the text boxes; a committed value is parsed with float.Parse
        /// using the current culture.
        /// </summary>
        private void txtMCmAValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ret = handle_numeric_entry(txtMCmAValue, e.KeyChar);

            if (ret == 0)
            {
                MainMCmAValue = float.Parse(txtMCmAValue.Text);
                e.Handled = true;
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
            // This check runs on every key, committed or not, using the last stored value: any
            // value above zero clears the Auto button, and zero or below sets it.
            if (MainMCmAValue > 0.0f)
            {
                radMCmAAuto.Checked = false;
            }
            else
            {
                radMCmAAuto.Checked = true;
            }

        }

        /// <summary>
        /// Leaving the box commits through a carriage return as the key handler does, then sets the
        /// Auto button from the stored value in the same way.
        /// </summary>
        private void txtMCmAValue_Leave(object sender, EventArgs e)
        {
            int ret = handle_numeric_entry(txtMCmAValue, '\r');

            if (ret == 0)
            {
                MainMCmAValue = float.Parse(txtMCmAValue.Text);
            }
            if (MainMCmAValue > 0.0f)
            {
                radMCmAAuto.Checked = false;
            }
            else
            {
                radMCmAAuto.Checked = true;
            }
        }

        /// <summary>
        /// Same commit pattern as the unit name, storing the padded Modbus tag without echoing it
        /// elsewhere.
        /// </summary>
        private void txtModbusTag_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ret = handle_text_entry(txtModbusTag, e.KeyChar);

            if (ret == 0)
            {
                ScrnSup.CF_ModbusTag = pad_text_to_meter(txtModbusTag);
                e.Handled = true;
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }

        private void txtModbusTag_Leave(object sender, EventArgs e)
        {
            int ret = handle_text_entry(txtModbusTag, '\r');

            if (ret == 0)
            {
                ScrnSup.CF_ModbusTag = pad_text_to_meter(txtModbusTag);
            }
        }

        private void radROutManOff2_Click(object sender, EventArgs e)
        {
            radROutManOff2.Checked = true;
            radROutManOn2.Checked = false;
        }

        /// <summary>
        /// Undoes butStartLog_Click: it clears the start flag in both places, re-enables the setup
        /// fields, and copies the stop button's text colour to restore the start button.
        /// </summary>
        private void butStopLog_Click(object sender, EventArgs e)
        {
            PCLogStart = false;
            LastUseData.LastData.PCLogStart = PCLogStart;
            panPCLogFields.Enabled = true;
            butStartLog.ForeColor = butStopLog.ForeColor;
            lblLogMode.Text = "inactive";
        }

        /// <summary>
        /// Opens the grand-total reset-time panel and restores the normal image;
        /// butSetGTResetTOD_Click hides it again.
        /// </summary>
        private void picGTTOD_Click(object sender, EventArgs e)
        {
            panGTResetTOD.Visible = true;
            picGTTOD.Image = MeterView_XL.Properties.Resources.TimeDayNorm;
        }

        private void picGTTOD_MouseEnter(object sender, EventArgs e)
        {
            picGTTOD.Image = MeterView_XL.Properties.Resources.TimeDayHover;
        }

        private void chkSensorPwr_Click(object sender, EventArgs e)
        {
            ScrnSup.CF_SensorPowerEnable = chkSensorPwr.Checked;
        }

        /// <summary>
        /// The list is zero-based while slave IDs start at one, so index 0 gives ID 1 and index 4
        /// gives ID 5. ChangeSerial is raised to mark the change.
        /// </summary>
        private void cboSlaveID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ScrnSup.CF_ModbusSlaveID = (byte)(cboSlaveID.SelectedIndex + 1);
            ChangeSerial = true;
        }

        private void picGTTOD_MouseLeave(object sender, EventArgs e)
        {
            picGTTOD.Image = MeterView_XL.Properties.Resources.TimeDayNorm;
        }

        private void butSetTResetTOD_Click(object sender, EventArgs e)
        {
            panTResetTOD.Visible = false;
        }

        private void butSetGTResetTOD_Click(object sender, EventArgs e)
        {
            panGTResetTOD.Visible = false;
        }

        /// <summary>
        /// The low gate is committed first, then the high gate is pushed up to one above it when
        /// needed: low 50 with high 40 makes high 51 and rewrites txtHighGate.
        /// </summary>
        private void txtLowGate_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ret = handle_numeric_entry(txtLowGate, e.KeyChar);

            if (ret == 0)
            {   // must check if new low gate is higher than existing high gate
                ScrnSup.CF_PulseLowGate = short.Parse(txtLowGate.Text);
                e.Handled = true;
                if (ScrnSup.CF_PulseHighGate < (ScrnSup.CF_PulseLowGate + 1))
                {
                    ScrnSup.CF_PulseHighGate = (short)(ScrnSup.CF_PulseLowGate + 1);
                    txtHighGate.Text = ScrnSup.CF_PulseHighGate.ToString();
                }
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }

        private void txtLowGate_Leave(object sender, EventArgs e)
        {
            int ret = handle_numeric_entry(txtLowGate, '\r');

            if (ret == 0)
            {
                ScrnSup.CF_PulseLowGate = short.Parse(txtLowGate.Text);
                if (ScrnSup.CF_PulseHighGate < (ScrnSup.CF_PulseLowGate + 1))
                {
                    ScrnSup.CF_PulseHighGate = (short)(ScrnSup.CF_PulseLowGate + 1);
                    txtHighGate.Text = ScrnSup.CF_PulseHighGate.ToString();
                }
            }
        }

        /// <summary>
        /// A high gate entered at or below the low gate is raised to low + 1 instead of being
        /// rejected: with low 50, a typed 30 stores 51 and shows 51 in the box.
        /// </summary>
        private void txtHighGate_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ret = handle_numeric_entry(txtHighGate, e.KeyChar);

            if (ret == 0)
            {   // must check if new HIgate is lower than existing low gate
                ScrnSup.CF_PulseHighGate = short.Parse(txtHighGate.Text);
                e.Handled = true;
                if (ScrnSup.CF_PulseHighGate < (ScrnSup.CF_PulseLowGate + 1))
                {
                    ScrnSup.CF_PulseHighGate = (short)(ScrnSup.CF_PulseLowGate + 1);
                    txtHighGate.Text = ScrnSup.CF_PulseHighGate.ToString();
                }
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }

        private void txtHighGate_Leave(object sender, EventArgs e)
        {
            int ret = handle_numeric_entry(txtHighGate, '\r');

            if (ret == 0)
            {
                ScrnSup.CF_PulseHighGate = short.Parse(txtHighGate.Text);
                if (ScrnSup.CF_PulseHighGate < (ScrnSup.CF_PulseLowGate + 1))
                {
                    ScrnSup.CF_PulseHighGate = (short)(ScrnSup.CF_PulseLowGate + 1);
                    txtHighGate.Text = ScrnSup.CF_PulseHighGate.ToString();
                }
            }
        }

        /// <summary>
        /// Interval slots sit in one block at 832 + idx*3, so idx 1 gives 835; the NoClockUpdate
        /// guard works as in the other pickers.
        /// </summary>
        private void dtpOutputInterval_ValueChanged(object sender, EventArgs e)
        {
            int idx;

            if (NoClockUpdate == false)
            {
                idx = (int)((DateTimePicker)sender).Tag;
                ScrnSup.CF_SetTime(dtpOutputInterval[idx].Text, 832 + (idx * 3));
            }
        }

        /// <summary>
        /// Tags 0-3 choose which of the four delay fields is written: OC1, OC2, relay 1 or relay 2.
        /// Any other tag stores nothing but still swallows the committing key.
        /// </summary>
        private void txtClockDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            int idx;
            int ret;
            TextBox snd;

            snd = sender as TextBox;
            idx = (int)snd.Tag;
            ret = handle_numeric_entry(txtClockDuration[idx], e.KeyChar);

            if (ret == 0)
            {
                switch (idx)
                {
                    case 0:
                        ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtClockDuration[idx].Text);
                        break;

                    case 1:
                        ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtClockDuration[idx].Text);
                        break;

                    case 2:
                        ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtClockDuration[idx].Text);
                        break;

                    case 3:
                        ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtClockDuration[idx].Text);
                        break;
                }

                e.Handled = true;
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave version of the handler above, committing the same field through a carriage return.
        /// </summary>
        private void txtClockDuration_Leave(object sender, EventArgs e)
        {
            int idx;
            int ret;
            TextBox snd;

            snd = sender as TextBox;
            idx = (int)snd.Tag;
            ret = handle_numeric_entry(txtClockDuration[idx], '\r');

            if (ret == 0)
            {
                switch (idx)
                {
                    case 0:
                        ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtClockDuration[idx].Text);
                        break;

                    case 1:
                        ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtClockDuration[idx].Text);
                        break;

                    case 2:
                        ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtClockDuration[idx].Text);
                        break;

                    case 3:
                        ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtClockDuration[idx].Text);
                        break;
                }
            }
        }

        /// <summary>
        /// These boxes write the same four CF_...DelayOffSec fields as txtClockDuration, so for one
        /// output the last committed box in either set decides the stored value.
        /// </summary>
        private void txtIntervalDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            int idx;
            int ret;
            TextBox snd;

            snd = sender as TextBox;
            idx = (int)snd.Tag;
            ret = handle_numeric_entry(txtIntervalDuration[idx], e.KeyChar);

            if (ret == 0)
            {
                switch (idx)
                {
                    case 0:
                        ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtIntervalDuration[idx].Text);
                        break;

                    case 1:
                        ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtIntervalDuration[idx].Text);
                        break;

                    case 2:
                        ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtIntervalDuration[idx].Text);
                        break;

                    case 3:
                        ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtIntervalDuration[idx].Text);
                        break;
                }

                e.Handled = true;
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave version of the interval handler, with the same tag-to-field mapping.
        /// </summary>
        private void txtIntervalDuration_Leave(object sender, EventArgs e)
        {
            int idx;
            int ret;
            TextBox snd;

            snd = sender as TextBox;
            idx = (int)snd.Tag;
            ret = handle_numeric_entry(txtIntervalDuration[idx], '\r');

            if (ret == 0)
            {
                switch (idx)
                {
                    case 0:
                        ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtIntervalDuration[idx].Text);
                        break;

                    case 1:
                        ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtIntervalDuration[idx].Text);
                        break;

                    case 2:
                        ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtIntervalDuration[idx].Text);
                        break;

                    case 3:
                        ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtIntervalDuration[idx].Text);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors the first unit-name box for the second process value, echoing the padded name
        /// into txtDispPV2Name.
        /// </summary>
        private void txtPV2UnitName_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ret = handle_text_entry(txtPV2UnitName, e.KeyChar);

            if (ret == 0)
            {
                ScrnSup.CF_PV2CustomUnits = pad_text_to_meter(txtPV2UnitName);
                txtDispPV2Name.Text = ScrnSup.CF_PV2CustomUnits;
                e.Handled = true;
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }

        private void txtPV2UnitName_Leave(object sender, EventArgs e)
        {
            int ret = handle_text_entry(txtPV2UnitName, '\r');

            if (ret == 0)
            {
                ScrnSup.CF_PV2CustomUnits = pad_text_to_meter(txtPV2UnitName);
                txtDispPV2Name.Text = ScrnSup.CF_PV2CustomUnits;
            }
        }

        /// <summary>
        /// The time unit is stored before init_scale_source and update_units run, so both work from
        /// the new selection.
        /// </summary>
        private void cboDispPV2Time_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ScrnSup.CF_PV2DispRateTimeUnits = (byte)cboDispPV2Time.SelectedIndex;
            ScrnSup.init_scale_source();
            update_units();
        }

        /// <summary>
        /// Same commit pattern as the other tag boxes, storing the padded system tag.
        /// </summary>
        private void txtSystemTag_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ret = handle_text_entry(txtSystemTag, e.KeyChar);

            if (ret == 0)
            {
                ScrnSup.CF_SysTag = pad_text_to_meter(txtSystemTag);
                e.Handled = true;
            }
            else if (ret < 0)
            {
                e.Handled = true;
            }
        }

        private void txtSystemTag_Leave(object sender, EventArgs e)
        {
            int ret = handle_text_entry(txtSystemTag, '\r');

            if (ret == 0)
            {
                ScrnSup.CF_SysTag = pad_text_to_meter(txtSystemTag);
            }
        }

        /// <summary>
        /// The hover image is shown only while MainResetCmd is false, so an active reset keeps its
        /// current image.
        /// </summary>
        private void picResetMin_MouseEnter(object sender, EventArgs e)
        {
            if (MainResetCmd == false)
            {
                picResetMin.Image = MeterView_XL.Properties.Resources.ResetHover;
            }
        }
    }
}

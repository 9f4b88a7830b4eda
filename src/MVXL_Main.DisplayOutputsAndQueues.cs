/*
 * Collects operator entry from the display, pulse-output, analog-output, log and backlight
 * controls, stores the checked values in ScrnSup configuration fields, and queues meter commands
 * in two circular queues. Each text box follows one pattern: KeyPress passes the key to
 * handle_numeric_entry or handle_text_entry, a result of 0 means the entry is finished and the
 * text is parsed and stored, and a negative result swallows the key. Leave repeats the check with
 * a carriage return, so moving away commits the field the same way Enter would. Meter writes and
 * log downloads go through confirmation dialogs and their finish_ or append_ methods. Commands
 * then go straight onto CommQueue, or onto PWQueue when a main password is set, until xfer_queue
 * moves them across.
 */
using WindowsForms = System.Windows.Forms;

namespace MeterView_XL {
    public partial class MVXL_Main : WindowsForms.Form {
        /// <summary>
        /// Stores the grand-total custom unit name. The name is padded by pad_text_to_meter before
        /// it is stored, and only then are init_scale_source and update_units run, so both work
        /// from the new name.
        /// </summary>
        private void txtDispGTotalName_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_text_entry(this.txtDispGTotalName, e.KeyChar);
            switch (m) {
                case 0:
                    ScrnSup.CF_GTotalCustomUnits = this.pad_text_to_meter(this.txtDispGTotalName);
                    ScrnSup.init_scale_source();
                    this.update_units();
                    // Setting Handled on a finished entry keeps the key that finished it out of
                    // the text box. A positive result from the entry helper leaves Handled false,
                    // so an ordinary character still reaches the box.
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtDispGTotalName_Leave(object sender, System.EventArgs e) {
            // Sending '\r' makes leaving the box count as pressing Enter. Nothing is stored unless
            // the helper reports a finished entry.
            if (this.handle_text_entry(this.txtDispGTotalName, '\r') == 0) {
                ScrnSup.CF_GTotalCustomUnits = this.pad_text_to_meter(this.txtDispGTotalName);
                ScrnSup.init_scale_source();
                this.update_units();
            }
        }

        private void txtDispRateConvFactor_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtDispRateConvFactor, e.KeyChar);
            switch (m) {
                case 0:
                    // The typed rate factor is passed through MeterUnits.ConvertFromBase with the
                    // PV1 units type and scale units and the fixed arguments 0 and 1f. The double
                    // result is narrowed to float before it is stored.
                    ScrnSup.CF_PV1FactorCustomUnits = (float)MeterUnits.ConvertFromBase(
                        double.Parse(this.txtDispRateConvFactor.Text), ScrnSup.CF_PV1UnitsType,
                        ScrnSup.CF_PV1ScaleUnits, 0, 1f);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtDispRateConvFactor_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtDispRateConvFactor, '\r') == 0) {
                // Same conversion as on Enter, so committing by Enter or by leaving the box stores
                // the same value.
                ScrnSup.CF_PV1FactorCustomUnits = (float)MeterUnits.ConvertFromBase(
                    double.Parse(this.txtDispRateConvFactor.Text), ScrnSup.CF_PV1UnitsType,
                    ScrnSup.CF_PV1ScaleUnits, 0, 1f);
            }
        }

        private void txtPV2DispRateConvFactor_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtPV2DispRateConvFactor, e.KeyChar);
            switch (m) {
                case 0:
                    // Same as the PV1 rate factor, but it uses the PV2 units type and scale units
                    // and stores into the PV2 field.
                    ScrnSup.CF_PV2FactorCustomUnits = (float)MeterUnits.ConvertFromBase(
                        double.Parse(this.txtPV2DispRateConvFactor.Text), ScrnSup.CF_PV2UnitsType,
                        ScrnSup.CF_PV2ScaleUnits, 0, 1f);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtPV2DispRateConvFactor_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtPV2DispRateConvFactor, '\r') == 0) {
                ScrnSup.CF_PV2FactorCustomUnits = (float)MeterUnits.ConvertFromBase(
                    double.Parse(this.txtPV2DispRateConvFactor.Text), ScrnSup.CF_PV2UnitsType,
                    ScrnSup.CF_PV2ScaleUnits, 0, 1f);
            }
        }

        private void txtDispTotalConvFactor_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtDispTotalConvFactor, e.KeyChar);
            switch (m) {
                case 0:
                    // Unlike the rate factors, the total factor is stored exactly as typed, with
                    // no unit conversion.
                    ScrnSup.CF_TotalFactorCustomUnits = float.Parse(this.txtDispTotalConvFactor.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtDispTotalConvFactor_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtDispTotalConvFactor, '\r') == 0) {
                ScrnSup.CF_TotalFactorCustomUnits = float.Parse(this.txtDispTotalConvFactor.Text);
            }
        }

        private void txtDispGTotalConvFactor_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtDispGTotalConvFactor, e.KeyChar);
            switch (m) {
                case 0:
                    // The grand-total factor is also stored as typed, with no unit conversion.
                    ScrnSup.CF_GTotalFactorCustomUnits = float.Parse(this.txtDispGTotalConvFactor.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtDispGTotalConvFactor_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtDispGTotalConvFactor, '\r') == 0) {
                ScrnSup.CF_GTotalFactorCustomUnits = float.Parse(this.txtDispGTotalConvFactor.Text);
            }
        }

        private void cboUpperDisp_SelectionChangeCommitted(object sender, System.EventArgs e) {
            // The list position itself is stored as the selection code, so reordering the combo
            // items changes the stored values. An index of -1 (no selection) wraps to 255 in the
            // unchecked byte cast.
            ScrnSup.CF_TopDispSelect = (byte)this.cboUpperDisp.SelectedIndex;
        }

        private void cboLowerDisp_SelectionChangeCommitted(object sender, System.EventArgs e) {
            ScrnSup.CF_BottomDispSelect = (byte)this.cboLowerDisp.SelectedIndex;
        }

        private void cboBotTT1_SelectionChangeCommitted(object sender, System.EventArgs e) {
        }

        private void cboBotTT2_SelectionChangeCommitted(object sender, System.EventArgs e) {
        }

        private void txtDispCustTag_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
        }

        private void txtDispCustTag_KeyDown(object sender, WindowsForms.KeyEventArgs e) {
        }

        /// <summary>
        /// The type, function and alarm combos for output 1 all run this same sequence. The
        /// function and alarm indexes are mapped to mode codes by POut1FuncMap and POut1AlarmMap,
        /// the screen is rearranged for those codes (true picks output 1), the codes are stored,
        /// and the digital-input state is refreshed. The type combo's own index is not read here.
        /// </summary>
        private void cboPOutType1_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.fix_pulse_out_screen(ScrnSup.POut1FuncMap[this.cboPOutFunction1.SelectedIndex],
                ScrnSup.POut1AlarmMap[this.cboPOutAlarm1.SelectedIndex], true, false);
            ScrnSup.CF_OC1PulseMode = (byte)ScrnSup.POut1FuncMap[this.cboPOutFunction1.SelectedIndex];
            ScrnSup.CF_OC1AlarmMode = (byte)ScrnSup.POut1AlarmMap[this.cboPOutAlarm1.SelectedIndex];
            this.fix_digin_state();
        }

        /// <summary>
        /// Same sequence for output 2. It uses the POut2 maps, passes false to pick output 2, and
        /// stores into the OC2 mode fields.
        /// </summary>
        private void cboPOutType2_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.fix_pulse_out_screen(ScrnSup.POut2FuncMap[this.cboPOutFunction2.SelectedIndex],
                ScrnSup.POut2AlarmMap[this.cboPOutAlarm2.SelectedIndex], false, false);
            ScrnSup.CF_OC2PulseMode = (byte)ScrnSup.POut2FuncMap[this.cboPOutFunction2.SelectedIndex];
            ScrnSup.CF_OC2AlarmMode = (byte)ScrnSup.POut2AlarmMap[this.cboPOutAlarm2.SelectedIndex];
            this.fix_digin_state();
        }

        private void cboPOutFunction1_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.fix_pulse_out_screen(ScrnSup.POut1FuncMap[this.cboPOutFunction1.SelectedIndex],
                ScrnSup.POut1AlarmMap[this.cboPOutAlarm1.SelectedIndex], true, false);
            ScrnSup.CF_OC1PulseMode = (byte)ScrnSup.POut1FuncMap[this.cboPOutFunction1.SelectedIndex];
            ScrnSup.CF_OC1AlarmMode = (byte)ScrnSup.POut1AlarmMap[this.cboPOutAlarm1.SelectedIndex];
            this.fix_digin_state();
        }

        private void cboPOutFunction2_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.fix_pulse_out_screen(ScrnSup.POut2FuncMap[this.cboPOutFunction2.SelectedIndex],
                ScrnSup.POut2AlarmMap[this.cboPOutAlarm2.SelectedIndex], false, false);
            ScrnSup.CF_OC2PulseMode = (byte)ScrnSup.POut2FuncMap[this.cboPOutFunction2.SelectedIndex];
            ScrnSup.CF_OC2AlarmMode = (byte)ScrnSup.POut2AlarmMap[this.cboPOutAlarm2.SelectedIndex];
            this.fix_digin_state();
        }

        private void cboPOutAlarm1_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.fix_pulse_out_screen(ScrnSup.POut1FuncMap[this.cboPOutFunction1.SelectedIndex],
                ScrnSup.POut1AlarmMap[this.cboPOutAlarm1.SelectedIndex], true, false);
            ScrnSup.CF_OC1PulseMode = (byte)ScrnSup.POut1FuncMap[this.cboPOutFunction1.SelectedIndex];
            ScrnSup.CF_OC1AlarmMode = (byte)ScrnSup.POut1AlarmMap[this.cboPOutAlarm1.SelectedIndex];
            this.fix_digin_state();
        }

        private void cboPOutAlarm2_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.fix_pulse_out_screen(ScrnSup.POut2FuncMap[this.cboPOutFunction2.SelectedIndex],
                ScrnSup.POut2AlarmMap[this.cboPOutAlarm2.SelectedIndex], false, false);
            ScrnSup.CF_OC2PulseMode = (byte)ScrnSup.POut2FuncMap[this.cboPOutFunction2.SelectedIndex];
            ScrnSup.CF_OC2AlarmMode = (byte)ScrnSup.POut2AlarmMap[this.cboPOutAlarm2.SelectedIndex];
            this.fix_digin_state();
        }

        private void txtPOutCount1_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtPOutCount1, e.KeyChar);
            switch (m) {
                case 0:
                    // The pulse count goes through set_OC_factor and is not stored directly. The
                    // true flag marks output 1, and the output-2 handlers pass false.
                    this.set_OC_factor(float.Parse(this.txtPOutCount1.Text), true);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtPOutCount1_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtPOutCount1, '\r') == 0) {
                this.set_OC_factor(float.Parse(this.txtPOutCount1.Text), true);
            }
        }

        private void txtPOutCount2_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtPOutCount2, e.KeyChar);
            switch (m) {
                case 0:
                    this.set_OC_factor(float.Parse(this.txtPOutCount2.Text), false);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtPOutCount2_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtPOutCount2, '\r') == 0) {
                this.set_OC_factor(float.Parse(this.txtPOutCount2.Text), false);
            }
        }

        private void txtPOutSet1_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtPOutSet1, e.KeyChar);
            switch (m) {
                case 0:
                    // Setpoints and reset points are kept as double, while most other entries on
                    // this screen are parsed as float.
                    ScrnSup.CF_OC1Setpoint = double.Parse(this.txtPOutSet1.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtPOutSet1_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtPOutSet1, '\r') == 0) {
                ScrnSup.CF_OC1Setpoint = double.Parse(this.txtPOutSet1.Text);
            }
        }

        private void txtPOutSet2_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtPOutSet2, e.KeyChar);
            switch (m) {
                case 0:
                    ScrnSup.CF_OC2Setpoint = double.Parse(this.txtPOutSet2.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtPOutSet2_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtPOutSet2, '\r') == 0) {
                ScrnSup.CF_OC2Setpoint = double.Parse(this.txtPOutSet2.Text);
            }
        }

        private void txtPOutReset1_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtPOutReset1, e.KeyChar);
            switch (m) {
                case 0:
                    ScrnSup.CF_OC1Resetpoint = double.Parse(this.txtPOutReset1.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtPOutReset1_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtPOutReset1, '\r') == 0) {
                ScrnSup.CF_OC1Resetpoint = double.Parse(this.txtPOutReset1.Text);
            }
        }

        private void txtPOutReset2_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtPOutReset2, e.KeyChar);
            switch (m) {
                case 0:
                    ScrnSup.CF_OC2Resetpoint = double.Parse(this.txtPOutReset2.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtPOutReset2_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtPOutReset2, '\r') == 0) {
                ScrnSup.CF_OC2Resetpoint = double.Parse(this.txtPOutReset2.Text);
            }
        }

        private void cbomAOutSource_SelectionChangeCommitted(object sender, System.EventArgs e) {
            // The combo position is mapped to a DAC mode code by maOutMap. Codes below 3 also
            // serve as the display source for the analog range. For example, code 1 sets mADispSrc
            // to 1 and labels both range boxes with that source's units, while code 3 or higher
            // sets mADispSrc to 4, blanks the labels and disables the analog controls.
            ScrnSup.CF_DacMode = (byte)ScrnSup.maOutMap[this.cbomAOutSource.SelectedIndex];
            if (ScrnSup.CF_DacMode < 3) {
                ScrnSup.mADispSrc = ScrnSup.CF_DacMode;

                // Both display-range boxes are re-checked against the new source. The results are
                // ignored, and nothing is stored here.
                this.handle_numeric_entry(this.txtmAOutDisp1, '\r');
                this.handle_numeric_entry(this.txtmAOutDisp2, '\r');

                this.lblmAOutDispU1.Text = ScrnSup.get_units(ScrnSup.mADispSrc);
                this.lblmAOutDispU2.Text = ScrnSup.get_units(ScrnSup.mADispSrc);
                this.enable_420out(true);
            } else {
                ScrnSup.mADispSrc = 4;
                this.lblmAOutDispU1.Text = "";
                this.lblmAOutDispU2.Text = "";
                this.enable_420out(false);
            }
        }

        private void txtmAOutDisp1_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtmAOutDisp1, e.KeyChar);
            switch (m) {
                case 0:
                    // The display value for point 1 of the analog output scale.
                    ScrnSup.CF_DACDisp1 = float.Parse(this.txtmAOutDisp1.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtmAOutDisp1_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtmAOutDisp1, '\r') == 0) {
                ScrnSup.CF_DACDisp1 = float.Parse(this.txtmAOutDisp1.Text);
            }
        }

        private void txtmAOutOutput1_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtmAOutOutput1, e.KeyChar);
            switch (m) {
                case 0:
                    // The output value paired with display point 1. CF_DACDisp2 and CF_DACOut2
                    // hold the second pair.
                    ScrnSup.CF_DACOut1 = float.Parse(this.txtmAOutOutput1.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtmAOutOutput1_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtmAOutOutput1, '\r') == 0) {
                ScrnSup.CF_DACOut1 = float.Parse(this.txtmAOutOutput1.Text);
            }
        }

        private void txtmAOutDisp2_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtmAOutDisp2, e.KeyChar);
            switch (m) {
                case 0:
                    ScrnSup.CF_DACDisp2 = float.Parse(this.txtmAOutDisp2.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtmAOutDisp2_KeyDown(object sender, WindowsForms.KeyEventArgs e) {
            _ = e.KeyCode;
        }

        private void txtmAOutDisp2_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtmAOutDisp2, '\r') == 0) {
                ScrnSup.CF_DACDisp2 = float.Parse(this.txtmAOutDisp2.Text);
            }
        }

        private void txtmAOutOutput2_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtmAOutOutput2, e.KeyChar);
            switch (m) {
                case 0:
                    ScrnSup.CF_DACOut2 = float.Parse(this.txtmAOutOutput2.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtmAOutOutput2_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtmAOutOutput2, '\r') == 0) {
                ScrnSup.CF_DACOut2 = float.Parse(this.txtmAOutOutput2.Text);
            }
        }

        private void dtpMeterDate_ValueChanged(object sender, System.EventArgs e) {
            // The label joins the date from one picker with the time from the other. The date uses
            // the full month name, then four spaces, then a 24-hour time. The time picker's
            // handler builds the same text, so changing either picker refreshes the label.
            this.lblSetTime.Text = "set time: " + this.dtpMeterDate.Value.ToString("MMMM dd, yyyy    ")
                + this.dtpMeterTime.Value.ToString("HH:mm:ss");
        }

        private void dtpMeterTime_ValueChanged(object sender, System.EventArgs e) {
            this.lblSetTime.Text = "set time: " +
                this.dtpMeterDate.Value.ToString("MMMM dd, yyyy    ") +
                this.dtpMeterTime.Value.ToString("HH:mm:ss");
        }

        private void dtpLogInterval_ValueChanged(object sender, System.EventArgs e) {
            // The log interval is passed on as the picker's display text, not as a numeric value.
            ScrnSup.CF_SetTime(this.dtpLogInterval.Text, 0x300);
        }

        /// <summary>
        /// Starts a log download after the operator picks a CSV file under the Log Data folder in
        /// the startup directory. The button shows its click image while the dialog is open and its
        /// normal image afterwards. Every exit path, including a cancelled dialog or no connection,
        /// reports through ShowStatus.
        /// </summary>
        private void picLogDownload_Click(object sender, System.EventArgs e) {
            this.picLogDownload.Image = MeterView_XL.Properties.Resources.DLoadClick;
            if (CommServ.MeterConnected) {
                this.SaveFileDialog.Title = "Select log file save name";
                this.SaveFileDialog.InitialDirectory = WindowsForms.Application.StartupPath + "\\Log Data";
                this.SaveFileDialog.Filter = "Log File (*.csv)|*.csv";
                this.SaveFileDialog.FileName = "";
                // The overwrite prompt is turned off because an existing file is handled by this
                // method's own append question.
                this.SaveFileDialog.OverwritePrompt = false;

                if (this.SaveFileDialog.ShowDialog() == WindowsForms.DialogResult.OK) {
                    // The previous name is kept so that append_log can restore it if the operator
                    // does not choose to append.
                    this.LastLogFileName = this.LogFileName;
                    this.LogFileName = this.SaveFileDialog.FileName;
                    this.picLogDownload.Image = MeterView_XL.Properties.Resources.DLoadNorm;
                    if (System.IO.File.Exists(this.LogFileName)) {
                        ShowStatus.show_status("AppendLog", "Do you want to append to existing file?", "Confirm", "Cancel/Append");
                    } else {
                        // A new file starts at sequence 1 with RestartLog set, and LogCommand 48
                        // is queued behind a password pre-check marked as a log operation.
                        this.LogSequence = 1;
                        this.RestartLog = 1;
                        this.LogCommand = 48;
                        this.PreChkFlag = MVXL_Main.TRY_PW_FUNCTIONS.TPW_LOG;
                        this.cmd_queue(MVXL_Main.HID_CMD_LIST.HCL_PRECHK_PW);
                    }
                } else {
                    this.picLogDownload.Image = MeterView_XL.Properties.Resources.DLoadNorm;
                    ShowStatus.show_status("No log file name selected", "Error", 3);
                }
            } else {
                this.picLogDownload.Image = MeterView_XL.Properties.Resources.DLoadNorm;
                ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        /// <summary>
        /// Handles the answer to the append question. "Append" queues the same pre-check as a new
        /// file but with RestartLog 0. Any other answer discards the newly chosen file name.
        /// </summary>
        public void append_log(string locRes) {
            if (locRes == "Append") {
                this.RestartLog = 0;
                this.LogCommand = 48;
                this.PreChkFlag = MVXL_Main.TRY_PW_FUNCTIONS.TPW_LOG;
                this.cmd_queue(MVXL_Main.HID_CMD_LIST.HCL_PRECHK_PW);
            } else {
                this.LogFileName = this.LastLogFileName;
            }
        }

        private void txtCutoff_KeyPress(object sender, WindowsForms.KeyPressEventArgs e) {
            int m = this.handle_numeric_entry(this.txtCutoff, e.KeyChar);
            switch (m) {
                case 0:
                    ScrnSup.CF_Cutoff = float.Parse(this.txtCutoff.Text);
                    e.Handled = true;
                    break;
                default:
                    if (m < 0) {
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void txtCutoff_Leave(object sender, System.EventArgs e) {
            if (this.handle_numeric_entry(this.txtCutoff, '\r') == 0) {
                ScrnSup.CF_Cutoff = float.Parse(this.txtCutoff.Text);
            }
        }

        private void cboBackLight_SelectionChangeCommitted(object sender, System.EventArgs e) {
            // The backlight list means different things depending on ID_SFT. When ID_SFT is not
            // 0x85, index 1 turns the backlight off and every other index turns it on. When ID_SFT
            // is 0x85, index 7 turns it off and sets the option to 0, and any other index turns it
            // on and stores the index as the option. For example, index 3 gives enabled with
            // option 3.
            if (ScrnSup.ID_SFT != 0x85) {
                if (this.cboBackLight.SelectedIndex == 1) {
                    ScrnSup.CF_BacklightEnable = false;
                } else {
                    ScrnSup.CF_BacklightEnable = true;
                }
            } else if (this.cboBackLight.SelectedIndex == 7) {
                ScrnSup.CF_BacklightEnable = false;
                ScrnSup.CF_BatBackLightOption = 0;
            } else {
                ScrnSup.CF_BacklightEnable = true;
                ScrnSup.CF_BatBackLightOption = (byte)this.cboBackLight.SelectedIndex;
            }
        }

        private void cboLCDOnTime_SelectionChangeCommitted(object sender, System.EventArgs e) {
            // The LCD on-time index is stored directly as the battery display option.
            ScrnSup.CF_BatDispOption = (byte)this.cboLCDOnTime.SelectedIndex;
        }

        private void chkBatterySymbol_Click(object sender, System.EventArgs e) {
        }

        public void set_xmit_delay(string locDelay) {
            this.txtXmitDelay.Text = locDelay;
        }

        public void set_parity(int locParity) {
            this.cboParity.SelectedIndex = locParity;
        }

        public void set_baudrate(int locBaud) {
            this.cboBaudRate.SelectedIndex = locBaud;
        }

        public void set_slaveID(int locID) {
            this.cboSlaveID.SelectedIndex = locID;
        }

        private void button1_Click(object sender, System.EventArgs e) {
            ShowStatus.show_status("test 2 /W button test add more char, For multi line disp?", "TEST", 2);
        }

        private void MVXL_Main_LocationChanged(object sender, System.EventArgs e) {
            // The form's last position is kept in MainFormTop and MainFormLeft each time it moves.
            this.MainFormTop = this.Top;
            this.MainFormLeft = this.Left;
        }

        /// <summary>
        /// Clearing ConnectClickFlag with the image brings the connect button back to its idle
        /// state.
        /// </summary>
        public void clear_connect_image() {
            this.ConnectClickFlag = false;
            this.picConnection.Image = MeterView_XL.Properties.Resources.ConnectImage;
        }

        /// <summary>
        /// Switching back to K-factor mode happens at once, with no confirmation. The display unit
        /// combos are disabled while the K-factor unit reads "CUSTOM" and enabled otherwise.
        /// </summary>
        private void radSelKFact_Click(object sender, System.EventArgs e) {
            ScrnSup.CF_ScaleOverride = false;
            this.radSelKFact.Checked = true;
            this.radSelScale.Checked = false;
            this.panKFact.Enabled = true;
            this.panScale3.Enabled = false;
            if (this.cboKFactUnit.Text == "CUSTOM") {
                this.cboDispRateUnits.Enabled = false;
                this.cboDispTotalUnits.Enabled = false;
                this.cboDispGTotalUnits.Enabled = false;
            } else {
                this.cboDispRateUnits.Enabled = true;
                this.cboDispTotalUnits.Enabled = true;
                this.cboDispGTotalUnits.Enabled = true;
            }
        }

        private void radSelScale_Click(object sender, System.EventArgs e) {
            // Clicking the scale option only asks for confirmation. The mode changes in
            // finish_scale_select, once the answer comes back.
            ShowStatus.show_status("SelScale", "Scaling the meter will disable all K-factor input programming. Are you sure you wish to proceed?", "Warning", "OK/Cancel");
        }

        /// <summary>
        /// A result of 1 turns on scale override, enables the scale panel and sets the unit combos
        /// from whether the scale unit reads "CUSTOM". Any other result re-checks the K-factor
        /// option to undo the click and leaves CF_ScaleOverride unchanged.
        /// </summary>
        public void finish_scale_select(int result) {
            if (result == 1) {
                ScrnSup.CF_ScaleOverride = true;
                this.radSelKFact.Checked = false;
                this.radSelScale.Checked = true;
                this.panKFact.Enabled = false;
                this.panScale3.Enabled = true;
                if (this.cboScaleUnits.Text == "CUSTOM") {
                    this.cboDispRateUnits.Enabled = false;
                    this.cboDispTotalUnits.Enabled = false;
                    this.cboDispGTotalUnits.Enabled = false;
                } else {
                    this.cboDispRateUnits.Enabled = true;
                    this.cboDispTotalUnits.Enabled = true;
                    this.cboDispGTotalUnits.Enabled = true;
                }
            } else {
                this.radSelKFact.Checked = true;
            }
        }

        /// <summary>
        /// update_data_togo runs before the confirmation, so the data to be sent reflects the
        /// screen at the moment of the click. ApplyClickFlag keeps the click image in place when
        /// the mouse leaves. The actual write happens only when the answer reaches
        /// finish_apply_meter.
        /// </summary>
        private void picApply_Click(object sender, System.EventArgs e) {
            if (CommServ.MeterConnected) {
                this.update_data_togo();
                this.ApplyClickFlag = true;
                this.picApply.Image = MeterView_XL.Properties.Resources.SendClick;
                ShowStatus.show_status("Apply_Meter", "Would you like to write configuration to the meter?",
                    "Write to Meter", "Cancel/OK");
            } else {
                ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        private void picApply_MouseEnter(object sender, System.EventArgs e) {
            this.picApply.Image = MeterView_XL.Properties.Resources.SendHover;
        }

        private void picApply_MouseLeave(object sender, System.EventArgs e) {
            if (!this.ApplyClickFlag) {
                this.picApply.Image = MeterView_XL.Properties.Resources.SendImage;
            }
        }

        /// <summary>
        /// Works like picApply_Click with its own images. Both buttons raise the same "Apply_Meter"
        /// question.
        /// </summary>
        private void picSendLR_Click(object sender, System.EventArgs e) {
            if (CommServ.MeterConnected) {
                this.update_data_togo();
                this.ApplyClickFlag = true;
                this.picSendLR.Image = MeterView_XL.Properties.Resources.SendLRClick;
                ShowStatus.show_status("Apply_Meter", "Would you like to write configuration to the meter?",
                    "Write to Meter", "Cancel/OK");
            } else {
                ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        private void picSendLR_MouseEnter(object sender, System.EventArgs e) {
            this.picSendLR.Image = MeterView_XL.Properties.Resources.SendLRHover;
        }

        private void picSendLR_MouseLeave(object sender, System.EventArgs e) {
            if (!this.ApplyClickFlag) {
                this.picSendLR.Image = MeterView_XL.Properties.Resources.SendLRImage;
            }
        }

        /// <summary>
        /// Fills ManualMode entries 2 to 5, one for each of the two pulse outputs and the two relay
        /// outputs. A combo that does not read "manual" gives 1, manual with the On option checked
        /// gives 3, and manual with it unchecked gives 2. Entries 0 and 1 are not touched.
        /// </summary>
        private void set_manual_ctrl() {
            ScrnSup.ManualMode[2] = 1;
            if (this.cboPOutType1.Text == "manual") {
                if (this.radPOutManOn1.Checked) {
                    ScrnSup.ManualMode[2] = 3;
                } else {
                    ScrnSup.ManualMode[2] = 2;
                }
            }
            ScrnSup.ManualMode[3] = 1;
            if (this.cboPOutType2.Text == "manual") {
                if (this.radPOutManOn2.Checked) {
                    ScrnSup.ManualMode[3] = 3;
                } else {
                    ScrnSup.ManualMode[3] = 2;
                }
            }
            ScrnSup.ManualMode[4] = 1;
            if (this.cboROutType1.Text == "manual") {
                if (this.radROutManOn1.Checked) {
                    ScrnSup.ManualMode[4] = 3;
                } else {
                    ScrnSup.ManualMode[4] = 2;
                }
            }
            ScrnSup.ManualMode[5] = 1;
            if (this.cboROutType2.Text == "manual") {
                if (this.radROutManOn2.Checked) {
                    ScrnSup.ManualMode[5] = 3;
                } else {
                    ScrnSup.ManualMode[5] = 2;
                }
            }
        }

        /// <summary>
        /// Acts on the answer to the write question. Commands are queued in this order: write
        /// config, save config, manual control when ID_SFT is 0x85, then the grand-total reset when
        /// SendNewNRGT is set. With a main password set they wait in PWQueue and a password prompt
        /// is shown; without one they go straight onto CommQueue. A false answer clears the send
        /// flag only if a send button set ApplyClickFlag.
        /// </summary>
        public void finish_apply_meter(bool applyFlag) {
            if (applyFlag) {
                if (this.MainPWSet) {
                    this.PW_queue(MVXL_Main.HID_CMD_LIST.HCL_WRITE_CONFIG);
                    this.PW_queue(MVXL_Main.HID_CMD_LIST.HCL_SAVE_CONFIG);
                    if (ScrnSup.ID_SFT == 0x85) {
                        // The ManualMode entries are filled just before the manual control command
                        // is queued, so that command carries the current screen settings.
                        this.set_manual_ctrl();
                        this.PW_queue(MVXL_Main.HID_CMD_LIST.HCL_MANUAL_CTRL);
                    }
                    if (this.SendNewNRGT) {
                        this.PW_queue(MVXL_Main.HID_CMD_LIST.HCL_NRRESETGT_SET);
                    }
                    // The prompt comes after all the commands are staged, so PWQueue is complete
                    // by the time the password answer is handled.
                    ShowStatus.show_status("TryMainPassW", "Enter Main password", "Password", "Cancel/OK");
                } else {
                    this.cmd_queue(MVXL_Main.HID_CMD_LIST.HCL_WRITE_CONFIG);
                    this.cmd_queue(MVXL_Main.HID_CMD_LIST.HCL_SAVE_CONFIG);
                    if (ScrnSup.ID_SFT == 0x85) {
                        this.set_manual_ctrl();
                        this.cmd_queue(MVXL_Main.HID_CMD_LIST.HCL_MANUAL_CTRL);
                    }
                    if (this.SendNewNRGT) {
                        this.cmd_queue(MVXL_Main.HID_CMD_LIST.HCL_NRRESETGT_SET);
                    }
                }
            } else if (this.ApplyClickFlag) {
                this.clear_send_flag();
            }
        }

        private void cboScaleTimeBase_SelectionChangeCommitted(object sender, System.EventArgs e) {
            // The time-base index is stored directly, then init_scale and fix_custom_fact_label
            // run so the scale values and the custom factor label follow the new time base.
            ScrnSup.CF_PV1ScaleRateTimeUnits = (byte)this.cboScaleTimeBase.SelectedIndex;
            this.init_scale(0x70);
            this.fix_custom_fact_label();
        }

        private void cboPV2ScaleTimeBase_SelectionChangeCommitted(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Adds a command to a ring buffer. The command is stored at CommQueueIn, the index moves
        /// forward, and it wraps to 0 on reaching CMD_QUEUE_SIZE. For example, with a size of 16,
        /// index 15 stores at slot 15 and then wraps to 0. The queue is empty when In equals Out.
        /// </summary>
        public void cmd_queue(MVXL_Main.HID_CMD_LIST locCmd) {
            this.CommQueue[this.CommQueueIn++] = locCmd;
            if (this.CommQueueIn == MVXL_Main.CMD_QUEUE_SIZE) {
                this.CommQueueIn = 0;
            }
        }

        /// <summary>
        /// Same ring-buffer rule as cmd_queue, applied to the separate staging queue for commands
        /// that wait on a password.
        /// </summary>
        public void PW_queue(MVXL_Main.HID_CMD_LIST locCmd) {
            this.PWQueue[this.PWQueueIn++] = locCmd;
            if (this.PWQueueIn == MVXL_Main.CMD_QUEUE_SIZE) {
                this.PWQueueIn = 0;
            }
        }

        public void xfer_queue() {
            // Copies staged commands onto CommQueue in their original order, from PWQueueOut up to
            // PWQueueIn, wrapping as it goes. It stops when PWQueueOut reaches PWQueueIn, so an
            // empty staging queue adds nothing.
            while (this.PWQueueIn != this.PWQueueOut) {
                this.cmd_queue(this.PWQueue[this.PWQueueOut++]);
                if (this.PWQueueOut == MVXL_Main.CMD_QUEUE_SIZE) {
                    this.PWQueueOut = 0;
                }
            }
        }

        public void cancel_PW_queue() {
            // The staged commands are discarded by moving the read index up to the write index.
            // The array contents are left in place.
            this.PWQueueOut = this.PWQueueIn;
        }

        public void cancel_queues() {
            // Empties both queues in the same way, dropping all pending and staged commands.
            this.CommQueueOut = this.CommQueueIn;
            this.PWQueueOut = this.PWQueueIn;
        }
    }
}

/*
 * Event handlers for the batch, PV2 (second process variable) and totalizer parts of the main
 * form. They copy operator edits into ScrnSup configuration fields or LastUseData, and each
 * refreshes the dependent panels, scales and unit labels after its own edit. Numeric text boxes go
 * through handle_numeric_entry on every key and again on Leave, using Enter as the key, so a value
 * is committed whether the operator presses Enter or tabs away. Total, grand-total, max and min
 * reset or preset actions run in stages: a click sets a latch flag and asks for confirmation,
 * finish_init_value1 or finish_main_reset1 queues a password read, and finish_main_reset2 queues
 * the meter command.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        /// <summary>
        /// A return of 0 from handle_numeric_entry leads to parsing the box text and swallowing the
        /// key. A negative return also swallows the key without storing anything. A positive return
        /// leaves the key for the TextBox to process normally.
        /// </summary>
        private void txtRlyMaxPreset1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int retVal = handle_numeric_entry(txtRlyMaxPreset1, e.KeyChar);

            if (retVal == 0)
            {
                // The new maximum is stored before the two relay presets are checked, so they are
                // clamped against the new value. For example, with a max of 500 and a relay 1
                // preset of 750, the preset drops to 500 and its box is redrawn.
                ScrnSup.CF_BatchPresetMax = double.Parse(txtRlyMaxPreset1.Text);
                e.Handled = true;
                if (ScrnSup.CF_Rly1BatchPreset > ScrnSup.CF_BatchPresetMax)
                {
                    ScrnSup.CF_Rly1BatchPreset = ScrnSup.CF_BatchPresetMax;
                    // formatDP(txtRlyPreset1) sets the format, so the clamped value is shown with
                    // that box's own decimal places.
                    txtRlyPreset1.Text = ScrnSup.CF_Rly1BatchPreset.ToString(formatDP(txtRlyPreset1));
                }
                // Relay 2's preset is shown in txtRlyPreclose2, so that box is the one rewritten
                // when this preset is clamped.
                if (ScrnSup.CF_Rly2BatchPreset > ScrnSup.CF_BatchPresetMax)
                {
                    ScrnSup.CF_Rly2BatchPreset = ScrnSup.CF_BatchPresetMax;
                    txtRlyPreclose2.Text = ScrnSup.CF_Rly2BatchPreset.ToString(formatDP(txtRlyPreclose2));
                }
            }
            else if (retVal < 0)
                e.Handled = true;
        }

        /// <summary>
        /// Runs the same commit and clamping as the KeyPress handler, passing Enter as the key so a
        /// value typed but not confirmed is still applied when focus moves away. No Handled flag
        /// exists here, so a negative result just leaves the stored values unchanged.
        /// </summary>
        private void txtRlyMaxPreset1_Leave(object sender, EventArgs e)
        {
            int retVal = handle_numeric_entry(txtRlyMaxPreset1, (char)Keys.Enter);

            if (retVal == 0)
            {
                ScrnSup.CF_BatchPresetMax = double.Parse(txtRlyMaxPreset1.Text);
                if (ScrnSup.CF_Rly1BatchPreset > ScrnSup.CF_BatchPresetMax)
                {
                    ScrnSup.CF_Rly1BatchPreset = ScrnSup.CF_BatchPresetMax;
                    txtRlyPreset1.Text = ScrnSup.CF_Rly1BatchPreset.ToString(formatDP(txtRlyPreset1));
                }
                if (ScrnSup.CF_Rly2BatchPreset > ScrnSup.CF_BatchPresetMax)
                {
                    ScrnSup.CF_Rly2BatchPreset = ScrnSup.CF_BatchPresetMax;
                    txtRlyPreclose2.Text = ScrnSup.CF_Rly2BatchPreset.ToString(formatDP(txtRlyPreclose2));
                }
            }
        }

        /// <summary>
        /// Stores relay 2's batch preset as typed and does not compare it with CF_BatchPresetMax.
        /// Only a change to the maximum pulls the preset down.
        /// </summary>
        private void txtRlyPreclose2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int retVal = handle_numeric_entry(txtRlyPreclose2, e.KeyChar);

            if (retVal == 0)
            {
                ScrnSup.CF_Rly2BatchPreset = double.Parse(txtRlyPreclose2.Text);
                e.Handled = true;
            }
            else if (retVal < 0)
                e.Handled = true;
        }

        /// <summary>
        /// Commits the relay 2 preset on focus loss in the same way as the Enter key path.
        /// </summary>
        private void txtRlyPreclose2_Leave(object sender, EventArgs e)
        {
            int retVal = handle_numeric_entry(txtRlyPreclose2, (char)Keys.Enter);

            if (retVal == 0)
                ScrnSup.CF_Rly2BatchPreset = double.Parse(txtRlyPreclose2.Text);
        }

        /// <summary>
        /// The batch auto delay is parsed as an unsigned whole number of seconds, unlike the double
        /// used for presets.
        /// </summary>
        private void txtBatchDelay1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int retVal = handle_numeric_entry(txtBatchDelay1, e.KeyChar);

            if (retVal == 0)
            {
                ScrnSup.CF_BatchAutoDelaySec = uint.Parse(txtBatchDelay1.Text);
                e.Handled = true;
            }
            else if (retVal < 0)
                e.Handled = true;
        }

        /// <summary>
        /// Commits the batch delay when focus leaves the box, using the same Enter path as the
        /// KeyPress handler.
        /// </summary>
        private void txtBatchDelay1_Leave(object sender, EventArgs e)
        {
            int retVal = handle_numeric_entry(txtBatchDelay1, (char)Keys.Enter);

            if (retVal == 0)
                ScrnSup.CF_BatchAutoDelaySec = uint.Parse(txtBatchDelay1.Text);
        }

        private void cboPV2Source_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedIndex is used directly as the stored source code, so the combo order must
            // match the codes ScrnSup expects.
            byte iCBOIndex = (byte)cboPV2Source.SelectedIndex;

            // Index 1 is allowed while PV2 has a non-zero function only if the PV1 unit family is
            // 1, 3 or 6. cboUnitsFamily_SelectionChangeCommitted applies the same rule from the
            // other side. When the rule fails, the combo goes back to the stored source and
            // nothing is changed.
            if ((ScrnSup.CF_PV2Function != 0) && (iCBOIndex == 1) && (ScrnSup.CF_PV1UnitsType != 1) && (ScrnSup.CF_PV1UnitsType != 3) && (ScrnSup.CF_PV1UnitsType != 6))
            {
                MessageBox.Show("Invalid entry - Selection conflicts with PV1 settings.", "Error", MessageBoxButtons.OK);
                cboPV2Source.SelectedIndex = ScrnSup.CF_PV2Source;
                return;
            }

            // The source is stored before set_PV2_panel runs, so the panel is laid out for the new
            // source.
            ScrnSup.CF_PV2Source = iCBOIndex;
            set_PV2_panel();

            if (ScrnSup.CF_PV2Source != 0)
            {
                // For any non-zero source, the PV2 scale grid takes the two values in column 2 of
                // the PV1 scale grid, rows 0 and 1. These copied cells are then parsed as the PV2
                // input points.
                dgvPV2Scale[1, 0].Value = dgvScaleData[2, 0].Value;
                dgvPV2Scale[1, 1].Value = dgvScaleData[2, 1].Value;

                if (ScrnSup.CF_PV2Function == 0)
                {
                    // With PV1 unit family 1 and scale units 2, the copied cells hold
                    // feet-and-inches text, so FtIn_TryParse is needed.
                    if ((ScrnSup.CF_PV1UnitsType == 1) && (ScrnSup.CF_PV1ScaleUnits == 2))
                    {
                        float scale0;
                        float scale1;
                        bool retVal0 = FtIn_TryParse(dgvPV2Scale[1, 0].Value.ToString(), out scale0);
                        bool retVal1 = FtIn_TryParse(dgvPV2Scale[1, 1].Value.ToString(), out scale1);

                        // The single & means both cells are parsed before the test. Both must
                        // succeed, or neither point is written and only a debug line records which
                        // cell failed.
                        if (retVal0 & retVal1)
                        {
                            ScrnSup.CF_ScaleSetInputPV2(scale0, 0);
                            ScrnSup.CF_ScaleSetInputPV2(scale1, 1);
                        }
                        else
                        {
                            Util.DebugWriteLine("Failed to convert Ft-In string to float:\n\tdgvPV2Scale[1, 0] - " + (retVal0 ? "success" : "failed") + "\n\tdgvPV2Scale[1, 1] - " + (retVal1 ? "success" : "failed"));
                        }
                    }
                    else
                    {
                        // In this branch the copied grid text must parse as a plain float. The
                        // points go through CF_ScaleSetInputPV2S1 rather than the set method used
                        // in the feet-and-inches branch.
                        ScrnSup.CF_ScaleSetInputPV2S1(float.Parse(dgvPV2Scale[1, 0].Value.ToString()), 0);
                        ScrnSup.CF_ScaleSetInputPV2S1(float.Parse(dgvPV2Scale[1, 1].Value.ToString()), 1);
                    }
                }
            }
            else
            {
                // make sure we're using scale values that make sense for milliamps

                if (ScrnSup.CF_ScalePV2In(0) < 0)
                    ScrnSup.CF_ScaleSetInputPV2(0, 0);
                else if (ScrnSup.CF_ScalePV2In(0) > mAInputMax)
                    ScrnSup.CF_ScaleSetInputPV2(mAInputMax, 0);
                // Each of the two input points is clamped into the range 0 to mAInputMax on its
                // own. For example, a point of -2 becomes 0, and a point above mAInputMax becomes
                // mAInputMax. Points already in range stay as they are.
                if (ScrnSup.CF_ScalePV2In(1) < 0)
                    ScrnSup.CF_ScaleSetInputPV2(0, 1);
                else if (ScrnSup.CF_ScalePV2In(1) > mAInputMax)
                    ScrnSup.CF_ScaleSetInputPV2(mAInputMax, 1);

                // The scale is re-initialised only after both points are clamped, so it is built
                // from values inside the milliamp range.
                init_scale(368);
            }
        }

        /// <summary>
        /// Entering a diameter refreshes the PV2 panel right away, so any figure derived from the
        /// diameter and length is shown up to date.
        /// </summary>
        private void txtRHTDiameter_KeyPress(object sender, KeyPressEventArgs e)
        {
            int retVal = handle_numeric_entry(txtRHTDiameter, e.KeyChar);

            if (retVal == 0)
            {
                ScrnSup.CF_RhtDiam = float.Parse(txtRHTDiameter.Text);
                e.Handled = true;
                set_PV2_panel();
            }
            else if (retVal < 0)
                e.Handled = true;
        }

        /// <summary>
        /// set_PV2_panel runs whether or not the entry was valid, so leaving the box always redraws
        /// the panel, even if no new diameter was stored.
        /// </summary>
        private void txtRHTDiameter_Leave(object sender, EventArgs e)
        {
            int retVal = handle_numeric_entry(txtRHTDiameter, (char)Keys.Enter);

            if (retVal == 0)
                ScrnSup.CF_RhtDiam = float.Parse(txtRHTDiameter.Text);
            set_PV2_panel();
        }

        /// <summary>
        /// Same pattern as the diameter box: the length is stored, the PV2 panel is rebuilt, and
        /// then the key is swallowed.
        /// </summary>
        private void txtRHTLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            int retVal = handle_numeric_entry(txtRHTLength, e.KeyChar);

            if (retVal == 0)
            {
                ScrnSup.CF_RhtLen = float.Parse(txtRHTLength.Text);
                set_PV2_panel();
                e.Handled = true;
            }
            else if (retVal < 0)
                e.Handled = true;
        }

        /// <summary>
        /// As with the diameter, the panel is refreshed on Leave even when handle_numeric_entry
        /// rejects the text.
        /// </summary>
        private void txtRHTLength_Leave(object sender, EventArgs e)
        {
            int retVal = handle_numeric_entry(txtRHTLength, (char)Keys.Enter);

            if (retVal == 0)
                ScrnSup.CF_RhtLen = float.Parse(txtRHTLength.Text);
            set_PV2_panel();
        }

        /// <summary>
        /// DispUnitsMap2 turns the combo index into the stored display-unit code, so the combo
        /// order and the map must stay in step.
        /// </summary>
        private void cboDispPV2Units_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ScrnSup.CF_PV2DispUnits = ScrnSup.DispUnitsMap2[cboDispPV2Units.SelectedIndex];
            // init_scale_source runs after the new unit code is stored, so it works from the
            // current selection.
            ScrnSup.init_scale_source();

            // The custom unit fields are enabled only when the combo's visible text is exactly
            // "CUSTOM".
            if (cboDispPV2Units.Text == "CUSTOM")
                enable_DispPV2Units(true);
            else
                enable_DispPV2Units(false);

            fix_custom_fact_label();
            update_units();
        }

        private void cboPV2DP_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The decimal-place count is the combo index. For example, index 2 selects two
            // decimals.
            ScrnSup.CF_PV2DP = (byte)cboPV2DP.SelectedIndex;
            // The value is also copied into ScrnSup.SS[1].CurrentDP before update_units runs.
            ScrnSup.SS[1].CurrentDP = ScrnSup.CF_PV2DP;
            update_units();
        }

        private void picImport2_Click(object sender, EventArgs e)
        {
            // Import2ClickFlag keeps the click image in place, because picImport2_MouseLeave
            // restores the normal image only while this flag is false.
            Import2ClickFlag = true;
            picImport2.Image = MeterView_XL.Properties.Resources.ImportClick;
            // import_scale is passed false, and export_scale is passed the same value below.
            import_scale(false);
        }

        private void picImport2_MouseEnter(object sender, EventArgs e)
        {
            picImport2.Image = MeterView_XL.Properties.Resources.ImportHover;
        }

        private void picImport2_MouseLeave(object sender, EventArgs e)
        {
            if (!Import2ClickFlag)
                picImport2.Image = MeterView_XL.Properties.Resources.ImportImage;
        }

        private void picExport2_Click(object sender, EventArgs e)
        {
            // Export2ClickFlag latches the click image in the same way; picExport2_MouseLeave
            // checks it before restoring.
            Export2ClickFlag = true;
            picExport2.Image = MeterView_XL.Properties.Resources.ExportClick;
            export_scale(false);
        }

        private void picExport2_MouseEnter(object sender, EventArgs e)
        {
            picExport2.Image = MeterView_XL.Properties.Resources.ExportHover;
        }

        private void cboPOutResetAction1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only the low five bits of the alarm flags are kept, and the reset-action code from
            // ResetActionMap is added on top. For example, flags of 0xE5 keep 0x05 before the
            // mapped value is added, so the upper three bits come only from the map.
            ScrnSup.CF_OC1AlarmFlags = (byte)((ScrnSup.CF_OC1AlarmFlags & 0x1F) + ScrnSup.ResetActionMap[cboPOutResetAction1.SelectedIndex]);
        }

        private void cboPOutResetAction2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Output 2 uses the same scheme as output 1: its low five bits are kept and the mapped
            // reset action replaces the rest.
            ScrnSup.CF_OC2AlarmFlags = (byte)((ScrnSup.CF_OC2AlarmFlags & 0x1F) + ScrnSup.ResetActionMap[cboPOutResetAction2.SelectedIndex]);
        }

        /// <summary>
        /// The handler sets Checked to the opposite of its value on entry and stores that same new
        /// state in the config field, so the box and ScrnSup stay in step.
        /// </summary>
        private void chkROutADRed1_Click(object sender, EventArgs e)
        {
            if (chkROutADRed1.Checked)
            {
                chkROutADRed1.Checked = false;
                ScrnSup.CF_Rly1AlarmRed = false;
            }
            else
            {
                chkROutADRed1.Checked = true;
                ScrnSup.CF_Rly1AlarmRed = true;
            }
        }

        /// <summary>
        /// Toggles the relay 2 red alarm display in the same way, writing the new state to the
        /// checkbox and to ScrnSup.
        /// </summary>
        private void chkROutADRed2_Click(object sender, EventArgs e)
        {
            if (chkROutADRed2.Checked)
            {
                chkROutADRed2.Checked = false;
                ScrnSup.CF_Rly2AlarmRed = false;
            }
            else
            {
                chkROutADRed2.Checked = true;
                ScrnSup.CF_Rly2AlarmRed = true;
            }
        }

        /// <summary>
        /// Toggles the relay 2 flash setting. The checkbox and the config flag always receive the
        /// same value.
        /// </summary>
        private void chkROutADFlash2_Click(object sender, EventArgs e)
        {
            if (chkROutADFlash2.Checked)
            {
                chkROutADFlash2.Checked = false;
                ScrnSup.CF_Rly2AlarmFlash = false;
            }
            else
            {
                chkROutADFlash2.Checked = true;
                ScrnSup.CF_Rly2AlarmFlash = true;
            }
        }

        /// <summary>
        /// Toggles the relay 1 flash setting with the same flip-and-store pattern as the other
        /// relay checkboxes.
        /// </summary>
        private void chkROutADFlash1_Click(object sender, EventArgs e)
        {
            if (chkROutADFlash1.Checked)
            {
                chkROutADFlash1.Checked = false;
                ScrnSup.CF_Rly1AlarmFlash = false;
            }
            else
            {
                chkROutADFlash1.Checked = true;
                ScrnSup.CF_Rly1AlarmFlash = true;
            }
        }

        private void cboTotalLimit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0 selects the normal total limit. Every other index sets the extended total.
            if (cboTotalLimit.SelectedIndex == 0)
                ScrnSup.CF_ExtendedTotal = false;
            else
                ScrnSup.CF_ExtendedTotal = true;
        }

        private void cboGTotalLimit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Grand-total limit: index 0 is the normal limit, and any other index is extended.
            if (cboGTotalLimit.SelectedIndex == 0)
                ScrnSup.CF_ExtendedGTotal = false;
            else
                ScrnSup.CF_ExtendedGTotal = true;
        }

        private void txtInitialTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            int retVal = handle_numeric_entry(txtInitialTotal, e.KeyChar);

            if (retVal == 0)
            {
                // The initial total is converted by conv_to_base with argument 2 and kept in the
                // form's InitTotal. It is not written to ScrnSup; the Set button sends it to the
                // meter later.
                InitTotal = ScrnSup.conv_to_base(double.Parse(txtInitialTotal.Text), 2);
                e.Handled = true;
            }
            else if (retVal < 0)
                e.Handled = true;
        }

        private void txtInitialTotal_Leave(object sender, EventArgs e)
        {
            // The length test comes first and && short-circuits, so an empty box never reaches
            // handle_numeric_entry and InitTotal keeps its last value.
            if ((txtInitialTotal.Text.Length > 0) && (handle_numeric_entry(txtInitialTotal, (char)Keys.Enter) == 0))
            {
                InitTotal = ScrnSup.conv_to_base(double.Parse(txtInitialTotal.Text), 2);
            }
        }

        private void txtInitialGTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            int retVal = handle_numeric_entry(txtInitialGTotal, e.KeyChar);

            if (retVal == 0)
            {
                // The grand total uses conversion argument 3 where the total uses 2, and the
                // result is stored in InitGTotal.
                InitGTotal = ScrnSup.conv_to_base(double.Parse(txtInitialGTotal.Text), 3);
                e.Handled = true;
            }
            else if (retVal < 0)
                e.Handled = true;
        }

        private void txtInitialGTotal_Leave(object sender, EventArgs e)
        {
            // An empty grand-total box is skipped, just as the total box is, leaving InitGTotal
            // unchanged.
            if ((txtInitialGTotal.Text.Length > 0) && (handle_numeric_entry(txtInitialGTotal, (char)Keys.Enter) == 0))
            {
                InitGTotal = ScrnSup.conv_to_base(double.Parse(txtInitialGTotal.Text), 3);
            }
        }

        /// <summary>
        /// Flips the checkbox and enables or disables the initial total entry to match.
        /// </summary>
        private void chkInitTotalEnable_Click(object sender, EventArgs e)
        {
            if (chkInitTotalEnable.Checked)
            {
                chkInitTotalEnable.Checked = false;
                enabble_initial_Total(false);
            }
            else
            {
                chkInitTotalEnable.Checked = true;
                enabble_initial_Total(true);
            }
        }

        /// <summary>
        /// The same flip for the grand-total entry controls.
        /// </summary>
        private void chkInitGTotalEnable_Click(object sender, EventArgs e)
        {
            if (chkInitGTotalEnable.Checked)
            {
                chkInitGTotalEnable.Checked = false;
                enabble_initial_GTotal(false);
            }
            else
            {
                chkInitGTotalEnable.Checked = true;
                enabble_initial_GTotal(true);
            }
        }

        private void picInitTotalSet_Click(object sender, EventArgs e)
        {
            // SetTotalInitFlag latches while the confirmation is pending. Further clicks do
            // nothing, and the hover handlers leave the click image in place until
            // clear_init_total runs.
            if (!SetTotalInitFlag)
            {
                if (CommServ.MeterConnected)
                {
                    // The box text is committed before the prompt, so pressing Set without
                    // pressing Enter still uses the typed value. If the text is rejected,
                    // InitTotal keeps its earlier value and the prompt still appears.
                    int retVal = handle_numeric_entry(txtInitialTotal, (char)Keys.Enter);
                    if (retVal == 0)
                        InitTotal = ScrnSup.conv_to_base(double.Parse(txtInitialTotal.Text), 2);
                    SetTotalInitFlag = true;
                    picInitTotalSet.Image = MeterView_XL.Properties.Resources.SetTotalClick;
                    // The "InitTotal" tag is the flag string later passed to finish_init_value1.
                    ShowStatus.show_status("InitTotal", "Would you like to write initial total to the meter?", "Initial Value", "Cancel/OK");
                }
                else ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        /// <summary>
        /// Hover images change only while no initial-total write is pending.
        /// </summary>
        private void picInitTotalSet_MouseEnter(object sender, EventArgs e)
        {
            if (!SetTotalInitFlag)
                picInitTotalSet.Image = MeterView_XL.Properties.Resources.SetTotalHover;
        }

        private void picInitTotalSet_MouseLeave(object sender, EventArgs e)
        {
            if (!SetTotalInitFlag)
                picInitTotalSet.Image = MeterView_XL.Properties.Resources.SetTotalImage;
        }

        /// <summary>
        /// The grand-total Set button follows the same latch, commit and prompt sequence, using
        /// SetGTotalInitFlag and the "InitTotalG" tag.
        /// </summary>
        private void picInitGTotalSet_Click(object sender, EventArgs e)
        {
            if (!SetGTotalInitFlag)
            {
                if (CommServ.MeterConnected)
                {
                    int retVal = handle_numeric_entry(txtInitialGTotal, (char)Keys.Enter);
                    if (retVal == 0)
                        InitGTotal = ScrnSup.conv_to_base(double.Parse(txtInitialGTotal.Text), 3);
                    SetGTotalInitFlag = true;
                    picInitGTotalSet.Image = MeterView_XL.Properties.Resources.SetGTotalClick;
                    ShowStatus.show_status("InitTotalG", "Would you like to write initial grand total to the meter?", "Initial Value", "Cancel/OK");
                }
                else ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        /// <summary>
        /// The hover image is suppressed while a grand-total write is pending.
        /// </summary>
        private void picInitGTotalSet_MouseEnter(object sender, EventArgs e)
        {
            if (!SetGTotalInitFlag)
                picInitGTotalSet.Image = MeterView_XL.Properties.Resources.SetGTotalHover;
        }

        private void picInitGTotalSet_MouseLeave(object sender, EventArgs e)
        {
            if (!SetGTotalInitFlag)
                picInitGTotalSet.Image = MeterView_XL.Properties.Resources.SetGTotalImage;
        }

        /// <summary>
        /// MainResetCmd is shared by all four reset pictures, so a pending reset of any kind
        /// freezes this image too.
        /// </summary>
        private void picResetMin_MouseLeave(object sender, EventArgs e)
        {
            if (!MainResetCmd)
                picResetMin.Image = MeterView_XL.Properties.Resources.ResetImage;
        }

        /// <summary>
        /// Returns the export image to normal only if no export click has latched it.
        /// </summary>
        private void picExport2_MouseLeave(object sender, EventArgs e)
        {
            if (!Export2ClickFlag)
                picExport2.Image = MeterView_XL.Properties.Resources.ExportImage;
        }

        /// <summary>
        /// Closes the reset panel, hiding and disabling it, and restores the main reset image.
        /// </summary>
        private void butResetClose_Click(object sender, EventArgs e)
        {
            picMainReset.Image = MeterView_XL.Properties.Resources.ResetImage;
            panMainReset.Visible = false;
            panMainReset.Enabled = false;
        }

        /// <summary>
        /// Unlike the relay checkboxes, this handler reads Checked as the control left it and does
        /// not flip it. It mirrors the state into LastUseData and into whether the reset-total
        /// picture can be clicked.
        /// </summary>
        private void chkResetTotal_Click(object sender, EventArgs e)
        {
            if (chkResetTotal.Checked)
            {
                LastUseData.LastData.TotalResetEnable = true;
                picResetTotal.Enabled = true;
            }
            else
            {
                LastUseData.LastData.TotalResetEnable = false;
                picResetTotal.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors the grand-total reset checkbox into LastUseData and into the enabled state of
        /// picResetGTotal.
        /// </summary>
        private void chkResetGT_Click(object sender, EventArgs e)
        {
            if (chkResetGT.Checked)
            {
                LastUseData.LastData.GTotalResetEnable = true;
                picResetGTotal.Enabled = true;
            }
            else
            {
                LastUseData.LastData.GTotalResetEnable = false;
                picResetGTotal.Enabled = false;
            }
        }

        /// <summary>
        /// Max and min reset enables are stored as 1 or 0 rather than bool, unlike the total and
        /// grand-total enables.
        /// </summary>
        private void chkResetMax_Click(object sender, EventArgs e)
        {
            if (chkResetMax.Checked)
            {
                LastUseData.LastData.MaxResetEnable = 1;
                picResetMax.Enabled = true;
            }
            else
            {
                LastUseData.LastData.MaxResetEnable = 0;
                picResetMax.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the min reset enable as 1 or 0 and enables or disables picResetMin to match.
        /// </summary>
        private void chkResetMin_Click(object sender, EventArgs e)
        {
            if (chkResetMin.Checked)
            {
                LastUseData.LastData.MinResetEnable = 1;
                picResetMin.Enabled = true;
            }
            else
            {
                LastUseData.LastData.MinResetEnable = 0;
                picResetMin.Enabled = false;
            }
        }

        /// <summary>
        /// Second stage of an initial-value write. Any flag containing "TotalG" also contains
        /// "Total", so the grand-total test must come first. A total or grand-total flag records
        /// its purpose in TGTPWFlag and queues a read of the matching password. Any other flag
        /// clears whichever initial-value latch is set.
        /// </summary>
        public void finish_init_value1(string initFlag)
        {
            if (initFlag.Contains("TotalG"))
            {
                TGTPWFlag = "GTforInit";
                // The string stored here is one of the four values that finish_main_reset2
                // compares against.
                cmd_queue(HID_CMD_LIST.HCL_GET_GTPW);
            }
            else if (initFlag.Contains("Total"))
            {
                TGTPWFlag = "TforInit";
                cmd_queue(HID_CMD_LIST.HCL_GET_TOTPW);
            }
            else
            {
                // Clearing both latches here releases the Set buttons and their hover images.
                if (SetTotalInitFlag)
                    clear_init_total();
                if (SetGTotalInitFlag)
                    clear_init_Gtotal();
            }
        }

        /// <summary>
        /// Second stage of a reset. "GTotal" is tested before "Total" because a grand-total tag
        /// contains both. Total and grand-total resets need a password read first, but max and min
        /// resets are queued at once and clear the reset latch.
        /// </summary>
        public void finish_main_reset1(string resetFlag)
        {
            if (resetFlag.Contains("GTotal"))
            {
                TGTPWFlag = "GTforReset";
                cmd_queue(HID_CMD_LIST.HCL_GET_GTPW);
            }
            else if (resetFlag.Contains("Total"))
            {
                TGTPWFlag = "TforReset";
                cmd_queue(HID_CMD_LIST.HCL_GET_TOTPW);
            }
            else if (resetFlag.Contains("Max"))
            {
                // Max resets need no password stage, so the latch is cleared right after queuing.
                cmd_queue(HID_CMD_LIST.HCL_RESET_MAX);
                clear_main_reset();
            }
            else if (resetFlag.Contains("Min"))
            {
                cmd_queue(HID_CMD_LIST.HCL_RESET_MIN);
                clear_main_reset();
            }
            else
            {
                // A flag matching no reset clears every pending latch: the initial total, the
                // initial grand total and the reset command.
                if (SetTotalInitFlag)
                    clear_init_total();
                if (SetGTotalInitFlag)
                    clear_init_Gtotal();
                if (MainResetCmd)
                    clear_main_reset();
            }
        }

        /// <summary>
        /// Final stage, keyed by the exact TGTPWFlag strings set above. A non-zero TempPW routes
        /// the command through PW_queue and prompts for the total or grand-total password. A zero
        /// TempPW queues the command directly. Any other string does nothing.
        /// </summary>
        public void finish_main_reset2(string resetFlag)
        {
            if (resetFlag == "GTforReset")
            {
                if (TempPW != 0)
                {
                    PW_queue(HID_CMD_LIST.HCL_RESET_GTOT);
                    ShowStatus.show_status("TryGTotalPassW", "Enter grand total password", "Password", "Cancel/OK");
                }
                else
                    cmd_queue(HID_CMD_LIST.HCL_RESET_GTOT);
            }
            else if (resetFlag == "TforReset")
            {
                if (TempPW != 0)
                {
                    PW_queue(HID_CMD_LIST.HCL_RESET_TOT);
                    ShowStatus.show_status("TryTotalPassW", "Enter total password", "Password", "Cancel/OK");
                }
                else
                    cmd_queue(HID_CMD_LIST.HCL_RESET_TOT);
            }
            else if (resetFlag == "GTforInit")
            {
                if (TempPW != 0)
                {
                    PW_queue(HID_CMD_LIST.HCL_SET_GTOTAL);
                    ShowStatus.show_status("TryGTotalPassW", "Enter grand total password", "Password", "Cancel/OK");
                }
                else
                    cmd_queue(HID_CMD_LIST.HCL_SET_GTOTAL);
            }
            else if (resetFlag == "TforInit")
            {
                if (TempPW != 0)
                {
                    PW_queue(HID_CMD_LIST.HCL_SET_TOTAL);
                    ShowStatus.show_status("TryTotalPassW", "Enter total password", "Password", "Cancel/OK");
                }
                else
                    cmd_queue(HID_CMD_LIST.HCL_SET_TOTAL);
            }
        }

        /// <summary>
        /// Re-syncs the PV1 unit combos after a unit family change. Without feet-and-inches,
        /// cbo_units_select filters the display and scale lists by unit type. With feet-and-inches,
        /// cbo_selects uses the fraction and height-only lists, and the fraction choice is stored
        /// instead of PV1DispUnits.
        /// </summary>
        private void fix_unit_family()
        {
            if (!UseFtInMeter)
            {
                ScrnSup.CF_PV1DispUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType, ScrnSup.DispUnitsMap, cboDispRateUnits, ScrnSup.CF_PV1DispUnits);
                ScrnSup.CF_PV1ScaleUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType, ScrnSup.ScaleUnitsMap, cboScaleUnits, ScrnSup.CF_PV1ScaleUnits);
            }
            else
            {
                ScrnSup.CF_FtInFractionSel = cbo_selects(ScrnSup.FtInFracSel, ScrnSup.DispUnitsMap, cboDispRateUnits, ScrnSup.CF_FtInFractionSel);
                ScrnSup.CF_PV1ScaleUnits = cbo_selects(ScrnSup.HeightFtInOnly, ScrnSup.ScaleUnitsMap, cboScaleUnits, ScrnSup.CF_PV1ScaleUnits);
            }
            // init_scale_source runs after the unit codes are set and before init_scale, so the
            // scale is rebuilt from the new units. The two panels and the time base are refreshed
            // after that.
            ScrnSup.init_scale_source();

            init_scale(112);
            set_PV1_panel();
            set_time_base(true);
            set_PV2_panel();

            // Unit family 6 calls force_custom with both trailing arguments true. Every other
            // family calls it with both false.
            if (ScrnSup.CF_PV1UnitsType == 6)
                force_custom(true, true, true);
            else
                force_custom(true, false, false);

            update_units();
        }

        private void cboUnitsFamily_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // UFMap turns the combo position into the stored unit family code.
            byte iTemp = ScrnSup.UFMap[cboUnitsFamily.SelectedIndex];

            // This mirrors the PV2 source check. While PV2 has a non-zero function and uses source
            // 1, PV1 must stay in family 1, 3 or 6. Otherwise the combo is set back to the stored
            // family through find_cbo_from_map.
            if ((ScrnSup.CF_PV2Function != 0) && (ScrnSup.CF_PV2Source == 1) && (iTemp != 1) && (iTemp != 3) && (iTemp != 6))
            {
                MessageBox.Show("Invalid entry - Unit family selection conflicts with PV2 settings.", "Error", MessageBoxButtons.OK);
                cboUnitsFamily.SelectedIndex = find_cbo_from_map(ScrnSup.UFMap, ScrnSup.CF_PV1UnitsType);
                return;
            }

            ScrnSup.CF_PV1UnitsType = iTemp;
            fix_unit_family();

            // The custom rate-name field is shown only when the display units are CUSTOM but the
            // scale units are not. This runs after fix_unit_family has refilled both combos.
            if ((cboScaleUnits.Text != "CUSTOM") && (cboDispRateUnits.Text == "CUSTOM"))
            {
                txtDispRateName.Visible = true;
                lblDispRateName.Visible = true;
            }
        }

        private void cboPV2UnitsFamily_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // UFMap2 maps PV2 combo positions to unit codes, kept apart from UFMap for PV1.
            ScrnSup.CF_PV2UnitsType = ScrnSup.UFMap2[cboPV2UnitsFamily.SelectedIndex];
            ScrnSup.init_scale_source();

            set_PV2_panel();
            // set_time_base gets false here, where fix_unit_family passes true.
            set_time_base(false);

            if (ScrnSup.CF_PV2UnitsType == 6)
                force_custom(false, true, true);
            else
                force_custom(false, false, false);

            // As for PV1, the custom PV2 name fields are revealed when only the display units are
            // CUSTOM. update_units runs afterwards.
            if ((cboPV2ScaleUnits.Text != "CUSTOM") && (cboDispPV2Units.Text == "CUSTOM"))
            {
                txtDispPV2Name.Visible = true;
                lblDispPV2Name.Visible = true;
            }
            update_units();
        }

        private void cboTopTT1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The tag display time is the combo index plus 2. For example, index 0 gives 2 and
            // index 3 gives 5.
            ScrnSup.CF_TagDisplaySec = (byte)(cboTopTT1.SelectedIndex + 2);
        }

        private void butSaveEdit_Click(object sender, EventArgs e)
        {
            // Copies all MainReadingListSize edited labels into LastUseData and into the on-screen
            // reading labels, so both hold the same text before the layout is recomputed.
            for (int i = 0; i < MainReadingListSize; i++)
            {
                LastUseData.LastData.ReadingLabels[i] = LabelEditField[i].Text;
                reading_labels[i].Text = LabelEditField[i].Text;
            }
            update_readings_layout();
            panReadingLabelEdit.Visible = false;
            panReadingLabelEdit.Enabled = false;
        }

        /// <summary>
        /// These buttons ask for confirmation without setting MainResetCmd, unlike the
        /// picture-based reset controls.
        /// </summary>
        private void butResetTotal_Click(object sender, EventArgs e)
        {
            if (CommServ.MeterConnected)
                ShowStatus.show_status("MainResetTotal", "Would you like to reset total?", "Reset", "Cancel/OK");
            else
                ShowStatus.show_status("Meter is not connected", "Error", 15);
        }

        /// <summary>
        /// Asks to confirm a grand-total reset when a meter is connected, and otherwise reports
        /// that none is connected.
        /// </summary>
        private void butResetGT_Click(object sender, EventArgs e)
        {
            if (CommServ.MeterConnected)
                ShowStatus.show_status("MainResetGTotal", "Would you like to reset grand total?", "Reset", "Cancel/OK");
            else
                ShowStatus.show_status("Meter is not connected", "Error", 15);
        }

        /// <summary>
        /// Asks to confirm a max reset with the "MainResetMax" tag, which finish_main_reset1
        /// matches through "Max".
        /// </summary>
        private void butResetMax_Click(object sender, EventArgs e)
        {
            if (CommServ.MeterConnected)
                ShowStatus.show_status("MainResetMax", "Would you like to reset Max value?", "Reset", "Cancel/OK");
            else
                ShowStatus.show_status("Meter is not connected", "Error", 15);
        }

        /// <summary>
        /// Asks to confirm a min reset with the "MainResetMin" tag.
        /// </summary>
        private void butResetMin_Click(object sender, EventArgs e)
        {
            if (CommServ.MeterConnected)
                ShowStatus.show_status("MainResetMin", "Would you like to reset Min value?", "Reset", "Cancel/OK");
            else
                ShowStatus.show_status("Meter is not connected", "Error", 15);
        }

        /// <summary>
        /// Sets MainResetCmd so only one reset can be pending, and keeps the click image until
        /// clear_main_reset runs. The "MainResetTotal" tag is the flag later passed to
        /// finish_main_reset1.
        /// </summary>
        private void picResetTotal_Click(object sender, EventArgs e)
        {
            if (!MainResetCmd)
            {
                if (CommServ.MeterConnected)
                {
                    MainResetCmd = true;
                    picResetTotal.Image = MeterView_XL.Properties.Resources.ResetClick;
                    ShowStatus.show_status("MainResetTotal", "Would you like to reset total?", "Reset", "Cancel/OK");
                }
                else ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        /// <summary>
        /// While any reset is pending, the hover image is not shown.
        /// </summary>
        private void picResetTotal_MouseEnter(object sender, EventArgs e)
        {
            if (!MainResetCmd)
                picResetTotal.Image = MeterView_XL.Properties.Resources.ResetHover;
        }

        private void picResetTotal_MouseLeave(object sender, EventArgs e)
        {
            if (!MainResetCmd)
                picResetTotal.Image = MeterView_XL.Properties.Resources.ResetImage;
        }

        /// <summary>
        /// Latches MainResetCmd and asks to confirm a grand-total reset, with the same sequence as
        /// the total picture.
        /// </summary>
        private void picResetGTotal_Click(object sender, EventArgs e)
        {
            if (!MainResetCmd)
            {
                if (CommServ.MeterConnected)
                {
                    MainResetCmd = true;
                    picResetGTotal.Image = MeterView_XL.Properties.Resources.ResetClick;
                    ShowStatus.show_status("MainResetGTotal", "Would you like to reset grand total?", "Reset", "Cancel/OK");
                }
                else ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        private void picResetGTotal_MouseEnter(object sender, EventArgs e)
        {
            if (!MainResetCmd)
                picResetGTotal.Image = MeterView_XL.Properties.Resources.ResetHover;
        }

        private void picResetGTotal_MouseLeave(object sender, EventArgs e)
        {
            if (!MainResetCmd)
                picResetGTotal.Image = MeterView_XL.Properties.Resources.ResetImage;
        }

        /// <summary>
        /// Latches MainResetCmd and asks to confirm a max reset.
        /// </summary>
        private void picResetMax_Click(object sender, EventArgs e)
        {
            if (!MainResetCmd)
            {
                if (CommServ.MeterConnected)
                {
                    MainResetCmd = true;
                    picResetMax.Image = MeterView_XL.Properties.Resources.ResetClick;
                    ShowStatus.show_status("MainResetMax", "Would you like to reset Max value?", "Reset", "Cancel/OK");
                }
                else ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        private void picResetMax_MouseEnter(object sender, EventArgs e)
        {
            if (!MainResetCmd)
                picResetMax.Image = MeterView_XL.Properties.Resources.ResetHover;
        }

        private void picResetMax_MouseLeave(object sender, EventArgs e)
        {
            if (!MainResetCmd)
                picResetMax.Image = MeterView_XL.Properties.Resources.ResetImage;
        }

        /// <summary>
        /// Latches MainResetCmd and asks to confirm a min reset.
        /// </summary>
        private void picResetMin_Click(object sender, EventArgs e)
        {
            if (!MainResetCmd)
            {
                if (CommServ.MeterConnected)
                {
                    MainResetCmd = true;
                    picResetMin.Image = MeterView_XL.Properties.Resources.ResetClick;
                    ShowStatus.show_status("MainResetMin", "Would you like to reset Min value?", "Reset", "Cancel/OK");
                }
                else ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        /// <summary>
        /// Hides and disables the relay information panel.
        /// </summary>
        private void butCloseRelayInfo_Click(object sender, EventArgs e)
        {
            panRelayInfo.Enabled = false;
            panRelayInfo.Visible = false;
        }

        private void butCancelModel_Click(object sender, EventArgs e)
        {
            panFactoryUseOnly.Visible = false;
        }

        private void butSaveModel_Click(object sender, EventArgs e)
        {
            // Masking with 0x1F clears the top three bits before the checked options add them
            // back. For example, 0xC3 becomes 0x03, and with MPL and module checked it ends as
            // 0x03 + 0x80 + 0x20 = 0xA3.
            ModelSel = (byte)(ModelSel & 0x1F); // Remove MPL, HART and module options
            if (chkMPL.Checked) ModelSel = (byte)(ModelSel + 0x80); // MPL
            if (chkMHART.Checked) ModelSel = (byte)(ModelSel + 0x40); // HART
            if (chkMMod.Checked) ModelSel = (byte)(ModelSel + 0x20);
            // Each checked box overwrites PowerMode in turn, so the last checked one wins. For
            // example, with battery and loop power both checked and loop-battery unchecked, the
            // result is 0x02.
            PowerMode = 0x00;
            if (chkBatPwr.Checked) PowerMode = 0x01;
            if (chkLoopPwr.Checked) PowerMode = 0x02;
            if (chkLoopBat.Checked) PowerMode = 0x03;
            // The model is queued only with a meter connected. Otherwise the panel stays open,
            // ModelSel and PowerMode keep their new values, and an error is shown.
            if (CommServ.MeterConnected)
            {
                cmd_queue(HID_CMD_LIST.HCL_SEND_MODEL);
                panFactoryUseOnly.Visible = false;
            }
            else ShowStatus.show_status("Meter is not connected", "Error", 15);
        }
    }
}

/*
 * Event handlers on the main form that copy the pulse output, bargraph scale and relay output
 * settings from the screen controls into the configuration fields held by ScrnSup. Text boxes
 * commit in two ways. On KeyPress, handle_text_entry or handle_numeric_entry classifies each key,
 * and a result of 0 means the entry is complete. On Leave, the same helper is fed a carriage
 * return, so leaving a box goes through the same check as pressing Enter. Combo boxes turn their
 * SelectedIndex into a device code through ScrnSup lookup tables or store the index directly.
 * Relay function, type and alarm changes first rebuild the relay screen through
 * fix_relay_out_screen. When relay 1's result is true, relay 2's screen is rebuilt as well, and
 * fix_digin_state runs last.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices; // for marshalling


namespace MeterView_XL
{
    public partial class MVXL_Main : System.Windows.Forms.Form
    {
        #region Output Control Events

        /// <summary>
        /// KeyPress for the second pulse output's alarm message. A result of 0 means the entry is
        /// complete, so the padded text is stored and the key is swallowed. A negative result means
        /// the key is rejected and also swallowed. A positive result leaves e.Handled false, so the
        /// TextBox inserts the character normally.
        /// </summary>
        private void txtPOutMessage2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_text_entry(txtPOutMessage2, e.KeyChar);

            if (result == 0)
            {
                // The stored value is built from the whole text in the box, not from the key just
                // pressed, and pad_text_to_meter shapes it before it reaches CF_OC2AlarmMessage.
                ScrnSup.CF_OC2AlarmMessage = pad_text_to_meter(txtPOutMessage2);
                // Marking the committing key as handled stops the TextBox from processing it any
                // further, for example inserting it or beeping on Enter.
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box commits like Enter: a carriage return is passed through
        /// handle_text_entry, so the same rule decides whether the text is stored. On any non-zero
        /// result nothing is written and CF_OC2AlarmMessage keeps its previous value.
        /// </summary>
        private void txtPOutMessage2_Leave(object sender, EventArgs e)
        {
            if (handle_text_entry(txtPOutMessage2, '\r') == 0)
            {
                ScrnSup.CF_OC2AlarmMessage = pad_text_to_meter(txtPOutMessage2);
            }
        }

        /// <summary>
        /// The handler flips the check box itself and writes the new state into CF_OC1AlarmRed, so
        /// the box and the flag end up equal. For example, a checked box becomes unchecked and the
        /// flag becomes false. Every other check box handler in this file uses the same pattern for
        /// its own flag.
        /// </summary>
        private void chkPOutADRed1_Click(object sender, EventArgs e)
        {
            // Checked is read before the flip, so true here leads to both the box and the flag
            // being cleared.
            if (chkPOutADRed1.Checked)
            {
                chkPOutADRed1.Checked = false;
                ScrnSup.CF_OC1AlarmRed = false;
            }
            else
            {
                chkPOutADRed1.Checked = true;
                ScrnSup.CF_OC1AlarmRed = true;
            }
        }

        /// <summary>
        /// Same toggle as the output 1 red flag, applied to CF_OC2AlarmRed for the second pulse
        /// output.
        /// </summary>
        private void chkPOutADRed2_Click(object sender, EventArgs e)
        {
            if (chkPOutADRed2.Checked)
            {
                chkPOutADRed2.Checked = false;
                ScrnSup.CF_OC2AlarmRed = false;
            }
            else
            {
                chkPOutADRed2.Checked = true;
                ScrnSup.CF_OC2AlarmRed = true;
            }
        }

        /// <summary>
        /// Toggles the flash flag for output 1; the box state and CF_OC1AlarmFlash are always set
        /// to the same new value.
        /// </summary>
        private void chkPOutADFlash1_Click(object sender, EventArgs e)
        {
            if (chkPOutADFlash1.Checked)
            {
                chkPOutADFlash1.Checked = false;
                ScrnSup.CF_OC1AlarmFlash = false;
            }
            else
            {
                chkPOutADFlash1.Checked = true;
                ScrnSup.CF_OC1AlarmFlash = true;
            }
        }

        /// <summary>
        /// Flash flag toggle for output 2, mirrored into CF_OC2AlarmFlash.
        /// </summary>
        private void chkPOutADFlash2_Click(object sender, EventArgs e)
        {
            if (chkPOutADFlash2.Checked)
            {
                chkPOutADFlash2.Checked = false;
                ScrnSup.CF_OC2AlarmFlash = false;
            }
            else
            {
                chkPOutADFlash2.Checked = true;
                ScrnSup.CF_OC2AlarmFlash = true;
            }
        }

        /// <summary>
        /// Toggles the fail-safe flag for output 1 and writes the same value to
        /// CF_OC1AlarmFailsafe.
        /// </summary>
        private void chkPOutFailSafe1_Click(object sender, EventArgs e)
        {
            if (chkPOutFailSafe1.Checked)
            {
                chkPOutFailSafe1.Checked = false;
                ScrnSup.CF_OC1AlarmFailsafe = false;
            }
            else
            {
                chkPOutFailSafe1.Checked = true;
                ScrnSup.CF_OC1AlarmFailsafe = true;
            }
        }

        /// <summary>
        /// Fail-safe toggle for output 2, mirrored into CF_OC2AlarmFailsafe.
        /// </summary>
        private void chkPOutFailSafe2_Click(object sender, EventArgs e)
        {
            if (chkPOutFailSafe2.Checked)
            {
                chkPOutFailSafe2.Checked = false;
                ScrnSup.CF_OC2AlarmFailsafe = false;
            }
            else
            {
                chkPOutFailSafe2.Checked = true;
                ScrnSup.CF_OC2AlarmFailsafe = true;
            }
        }

        /// <summary>
        /// Toggles only the on/off message flag CF_OC1AlarmMessFlag. The message text is stored
        /// separately by the message text box handlers.
        /// </summary>
        private void chkPOutMessage1_Click(object sender, EventArgs e)
        {
            if (chkPOutMessage1.Checked)
            {
                chkPOutMessage1.Checked = false;
                ScrnSup.CF_OC1AlarmMessFlag = false;
            }
            else
            {
                chkPOutMessage1.Checked = true;
                ScrnSup.CF_OC1AlarmMessFlag = true;
            }
        }

        /// <summary>
        /// Message flag toggle for output 2; the text itself comes from txtPOutMessage2.
        /// </summary>
        private void chkPOutMessage2_Click(object sender, EventArgs e)
        {
            if (chkPOutMessage2.Checked)
            {
                chkPOutMessage2.Checked = false;
                ScrnSup.CF_OC2AlarmMessFlag = false;
            }
            else
            {
                chkPOutMessage2.Checked = true;
                ScrnSup.CF_OC2AlarmMessFlag = true;
            }
        }
        #endregion

        #region Scales Events

        /// <summary>
        /// The bargraph mode code is looked up in BGMap by the combo's position, so BGMap must list
        /// codes in the same order as the combo items. An index past the end of BGMap throws.
        /// </summary>
        private void cboBGSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ScrnSup.CF_BargraphMode = ScrnSup.BGMap[cboBGSource.SelectedIndex];
            // The scale boxes are enabled or disabled from the visible item text, not from the
            // mode code. Any item whose text contains "PCT" or "OFF" disables both the 0 and 100
            // scale boxes, and every other item enables them, so renaming an item changes this.
            if ((cboBGSource.Text.Contains("PCT")) || (cboBGSource.Text.Contains("OFF")))
            {
                txtBGScale0.Enabled = false;
                txtBGScale100.Enabled = false;
            }
            else
            {
                txtBGScale0.Enabled = true;
                txtBGScale100.Enabled = true;
            }
        }
        #endregion

        #region Relay Output Events

        /// <summary>
        /// Relay 1 type change. The function and alarm codes for relay 1 are looked up from their
        /// combos and passed with true for relay 1 and false for the last flag. A true result from
        /// fix_relay_out_screen leads to relay 2's screen being rebuilt from relay 2's own
        /// selections, and fix_digin_state runs at the end.
        /// </summary>
        private void cboROutType1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool cannot_config = fix_relay_out_screen(ScrnSup.ROut1FuncMap[cboROutFunction1.SelectedIndex],
                ScrnSup.ROut1AlarmMap[cboROutAlarm1.SelectedIndex], true, false);

            // just change all the values to the regular advance setup
            ScrnSup.CF_Rly1Mode = ScrnSup.ROut1FuncMap[cboROutFunction1.SelectedIndex];
            // Both mode fields are read from the combos after fix_relay_out_screen has returned,
            // so they take the selections current at that point.
            ScrnSup.CF_Rly1AlarmMode = ScrnSup.ROut1AlarmMap[cboROutAlarm1.SelectedIndex];

            // Relay 2 is rebuilt with false as its relay selector, and its return value is
            // ignored, so the refresh goes one level deep.
            if (cannot_config) // then need to also fix the other relay
            {
                fix_relay_out_screen(ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex],
                    ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex], false, false);
            }
            // Runs after the mode fields are written and after any relay 2 rebuild, so it comes
            // last in the sequence.
            fix_digin_state();
        }

        /// <summary>
        /// Relay 2 type change. It passes false as the relay selector and discards the bool result,
        /// so a relay 2 change never triggers a rebuild of relay 1's screen.
        /// </summary>
        private void cboROutType2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fix_relay_out_screen(ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex],
                ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex], false, false);
            // just change all the values to the regular advance setup
            ScrnSup.CF_Rly2Mode = ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex];
            // As for relay 1, the mode fields are taken from the combo selections after the screen
            // rebuild has returned.
            ScrnSup.CF_Rly2AlarmMode = ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex];
            // can never require the other relay to change mode now
            fix_digin_state();
        }

        /// <summary>
        /// Relay 1 function change. It runs exactly the same sequence as the type handler: rebuild
        /// relay 1, store both mode codes, conditionally rebuild relay 2, then call
        /// fix_digin_state.
        /// </summary>
        private void cboROutFunction1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool cannot_config = fix_relay_out_screen(ScrnSup.ROut1FuncMap[cboROutFunction1.SelectedIndex],
                ScrnSup.ROut1AlarmMap[cboROutAlarm1.SelectedIndex], true, false);

            // just change all the values to the regular advance setup
            ScrnSup.CF_Rly1Mode = ScrnSup.ROut1FuncMap[cboROutFunction1.SelectedIndex];
            // The code stored in CF_Rly1AlarmMode comes from ROut1AlarmMap, so the alarm combo's
            // item order must match that map.
            ScrnSup.CF_Rly1AlarmMode = ScrnSup.ROut1AlarmMap[cboROutAlarm1.SelectedIndex];

            // Same conditional relay 2 rebuild as in the type handler, driven by the bool just
            // returned.
            if (cannot_config) // then need to also fix the other relay
            {
                fix_relay_out_screen(ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex],
                    ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex], false, false);
            }
            // Called on every relay 1 function change, whether or not relay 2 was rebuilt.
            fix_digin_state();
        }

        /// <summary>
        /// Relay 2 function change, using ROut2FuncMap and ROut2AlarmMap in place of the relay 1
        /// maps.
        /// </summary>
        private void cboROutFunction2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fix_relay_out_screen(ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex],
                ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex], false, false);
            // just change all the values to the regular advance setup
            ScrnSup.CF_Rly2Mode = ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex];
            // Relay 2 has its own alarm map, so the same combo position can give a different code
            // than on relay 1.
            ScrnSup.CF_Rly2AlarmMode = ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex];
            // can never require the other relay to change mode now
            fix_digin_state();
        }

        /// <summary>
        /// Relay 1 alarm change. It repeats the function and type sequence, since all three combos
        /// feed the same two mode fields.
        /// </summary>
        private void cboROutAlarm1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool cannot_config = fix_relay_out_screen(ScrnSup.ROut1FuncMap[cboROutFunction1.SelectedIndex],
                ScrnSup.ROut1AlarmMap[cboROutAlarm1.SelectedIndex], true, false);

            // just change all the values to the regular advance setup
            ScrnSup.CF_Rly1Mode = ScrnSup.ROut1FuncMap[cboROutFunction1.SelectedIndex];
            // Both fields are rewritten even though only the alarm combo changed, so the function
            // code is refreshed from its combo as well.
            ScrnSup.CF_Rly1AlarmMode = ScrnSup.ROut1AlarmMap[cboROutAlarm1.SelectedIndex];

            // Relay 2 is rebuilt only when relay 1's rebuild returned true.
            if (cannot_config) // then need to also fix the other relay
            {
                fix_relay_out_screen(ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex],
                    ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex], false, false);
            }
            // Last step, after both relays' screens have been handled.
            fix_digin_state();
        }

        /// <summary>
        /// Relay 2 alarm change: it rebuilds relay 2 only, stores its codes and then calls
        /// fix_digin_state.
        /// </summary>
        private void cboROutAlarm2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fix_relay_out_screen(ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex],
                ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex], false, false);
            // just change all the values to the regular advance setup
            ScrnSup.CF_Rly2Mode = ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex];
            // The value comes from ROut2AlarmMap at the current alarm combo position.
            ScrnSup.CF_Rly2AlarmMode = ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex];
            // can never require the other relay to change mode now
            fix_digin_state();
        }

        /// <summary>
        /// Keeps the low five bits of CF_Rly1AlarmFlags (mask 0x1F), adds the ResetActionMap entry
        /// for the chosen item, and truncates the sum to a byte. For example, flags 0x47 masked to
        /// 0x07, plus a map entry of 0x40, gives 0x47. The low five bits come through unchanged
        /// only when the map entry has none of them set.
        /// </summary>
        private void cboROutResetAction1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ScrnSup.CF_Rly1AlarmFlags = (byte)((ScrnSup.CF_Rly1AlarmFlags & 0x1F) + ScrnSup.ResetActionMap[cboROutResetAction1.SelectedIndex]);
        }

        /// <summary>
        /// Same mask-and-add step for relay 2's flag byte, using the shared ResetActionMap.
        /// </summary>
        private void cboROutResetAction2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ScrnSup.CF_Rly2AlarmFlags = (byte)((ScrnSup.CF_Rly2AlarmFlags & 0x1F) + ScrnSup.ResetActionMap[cboROutResetAction2.SelectedIndex]);
        }

        /// <summary>
        /// Relay 1 fail-safe toggle, flipping the box and CF_Rly1AlarmFailsafe together.
        /// </summary>
        private void chkROutFailsafe1_Click(object sender, EventArgs e)
        {
            if (chkROutFailsafe1.Checked)
            {
                chkROutFailsafe1.Checked = false;
                ScrnSup.CF_Rly1AlarmFailsafe = false;
            }
            else
            {
                chkROutFailsafe1.Checked = true;
                ScrnSup.CF_Rly1AlarmFailsafe = true;
            }
        }

        /// <summary>
        /// Relay 2 fail-safe toggle, mirrored into CF_Rly2AlarmFailsafe.
        /// </summary>
        private void chkROutFailsafe2_Click(object sender, EventArgs e)
        {
            if (chkROutFailsafe2.Checked)
            {
                chkROutFailsafe2.Checked = false;
                ScrnSup.CF_Rly2AlarmFailsafe = false;
            }
            else
            {
                chkROutFailsafe2.Checked = true;
                ScrnSup.CF_Rly2AlarmFailsafe = true;
            }
        }

        /// <summary>
        /// Relay 1 message on/off toggle; the message text lives in CF_Rly1AlarmMessage.
        /// </summary>
        private void chkROutMessage1_Click(object sender, EventArgs e)
        {
            if (chkROutMessage1.Checked)
            {
                chkROutMessage1.Checked = false;
                ScrnSup.CF_Rly1AlarmMessFlag = false;
            }
            else
            {
                chkROutMessage1.Checked = true;
                ScrnSup.CF_Rly1AlarmMessFlag = true;
            }
        }

        /// <summary>
        /// Relay 2 message on/off toggle, mirrored into CF_Rly2AlarmMessage's flag
        /// CF_Rly2AlarmMessFlag.
        /// </summary>
        private void chkROutMessage2_Click(object sender, EventArgs e)
        {
            if (chkROutMessage2.Checked)
            {
                chkROutMessage2.Checked = false;
                ScrnSup.CF_Rly2AlarmMessFlag = false;
            }
            else
            {
                chkROutMessage2.Checked = true;
                ScrnSup.CF_Rly2AlarmMessFlag = true;
            }
        }

        /// <summary>
        /// Relay 1 alarm message. It follows the same 0, negative and positive result handling as
        /// the pulse output message boxes.
        /// </summary>
        private void txtROutMessage1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_text_entry(txtROutMessage1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1AlarmMessage = pad_text_to_meter(txtROutMessage1);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Commits relay 1's message when focus leaves, using a synthetic carriage return so
        /// unfinished text goes through the same validation.
        /// </summary>
        private void txtROutMessage1_Leave(object sender, EventArgs e)
        {

            if (handle_text_entry(txtROutMessage1, '\r') == 0)
            {
                ScrnSup.CF_Rly1AlarmMessage = pad_text_to_meter(txtROutMessage1);
            }
        }

        /// <summary>
        /// Relay 2 alarm message entry, stored padded into CF_Rly2AlarmMessage once
        /// handle_text_entry returns 0.
        /// </summary>
        private void txtROutMessage2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_text_entry(txtROutMessage2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2AlarmMessage = pad_text_to_meter(txtROutMessage2);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's message; a non-zero result leaves the stored message as it
        /// was.
        /// </summary>
        private void txtROutMessage2_Leave(object sender, EventArgs e)
        {
            if (handle_text_entry(txtROutMessage2, '\r') == 0)
            {
                ScrnSup.CF_Rly2AlarmMessage = pad_text_to_meter(txtROutMessage2);
            }
        }

        /// <summary>
        /// Alternation time in seconds. uint.Parse runs only after handle_numeric_entry returns 0.
        /// uint.Parse accepts only whole, non-negative numbers up to 4294967295 and throws on other
        /// text, including an empty box.
        /// </summary>
        private void txtROutAltTime1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutAltTime1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_PumpAltSec = uint.Parse(txtROutAltTime1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for the alternation time, using the same uint.Parse step.
        /// </summary>
        private void txtROutAltTime1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutAltTime1, '\r') == 0)
            {
                ScrnSup.CF_PumpAltSec = uint.Parse(txtROutAltTime1.Text);
            }
        }

        private void label31_Click(object sender, EventArgs e)
        {

        }

        private void panPulseOutScreen_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Output 1 timer on time in whole seconds, parsed into CF_OC1TimerOnSec once the entry is
        /// complete.
        /// </summary>
        private void txtPOutTimerOn1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtPOutTimerOn1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_OC1TimerOnSec = uint.Parse(txtPOutTimerOn1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for the output 1 on time.
        /// </summary>
        private void txtPOutTimerOn1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtPOutTimerOn1, '\r') == 0)
            {
                ScrnSup.CF_OC1TimerOnSec = uint.Parse(txtPOutTimerOn1.Text);
            }
        }

        /// <summary>
        /// Output 1 timer off time in seconds; the key is consumed both on commit and on rejection.
        /// </summary>
        private void txtPOutTimerOff1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtPOutTimerOff1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_OC1TimerOffSec = uint.Parse(txtPOutTimerOff1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for the output 1 off time.
        /// </summary>
        private void txtPOutTimerOff1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtPOutTimerOff1, '\r') == 0)
            {
                ScrnSup.CF_OC1TimerOffSec = uint.Parse(txtPOutTimerOff1.Text);
            }
        }

        /// <summary>
        /// Output 2 timer on time, stored in CF_OC2TimerOnSec.
        /// </summary>
        private void txtPOutTimerOn2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtPOutTimerOn2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_OC2TimerOnSec = uint.Parse(txtPOutTimerOn2.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for the output 2 on time.
        /// </summary>
        private void txtPOutTimerOn2_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtPOutTimerOn2, '\r') == 0)
            {
                ScrnSup.CF_OC2TimerOnSec = uint.Parse(txtPOutTimerOn2.Text);
            }
        }

        /// <summary>
        /// Output 2 timer off time, stored in CF_OC2TimerOffSec.
        /// </summary>
        private void txtPOutTimerOff2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtPOutTimerOff2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_OC2TimerOffSec = uint.Parse(txtPOutTimerOff2.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for the output 2 off time.
        /// </summary>
        private void txtPOutTimerOff2_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtPOutTimerOff2, '\r') == 0)
            {
                ScrnSup.CF_OC2TimerOffSec = uint.Parse(txtPOutTimerOff2.Text);
            }
        }

        /// <summary>
        /// Relay 1 setpoint, parsed as a double inside try/catch. If parsing fails, a message box
        /// is shown, CF_Rly1Setpoint keeps its old value, and the key is still marked handled.
        /// </summary>
        private void txtROutSet1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutSet1, e.KeyChar);

            if (result == 0)
            {
                try
                {
                    ScrnSup.CF_Rly1Setpoint = double.Parse(txtROutSet1.Text);
                }
                catch
                {
                    MessageBox.Show("Invalid numeric character, Please re-enter", "Error", MessageBoxButtons.OK);
                }
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The Leave path parses without a try/catch, so an exception from double.Parse is not
        /// caught here.
        /// </summary>
        private void txtROutSet1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutSet1, '\r') == 0)
            {
                ScrnSup.CF_Rly1Setpoint = double.Parse(txtROutSet1.Text);
            }
        }

        /// <summary>
        /// Relay 1 reset point, parsed as a double; it is stored independently of the setpoint,
        /// with no ordering check between them here.
        /// </summary>
        private void txtROutReset1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutReset1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1Resetpoint = double.Parse(txtROutReset1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 1's reset point.
        /// </summary>
        private void txtROutReset1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutReset1, '\r') == 0)
            {
                ScrnSup.CF_Rly1Resetpoint = double.Parse(txtROutReset1.Text);
            }
        }

        /// <summary>
        /// Relay 2 setpoint, parsed as a double into CF_Rly2Setpoint.
        /// </summary>
        private void txtROutSet2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutSet2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2Setpoint = double.Parse(txtROutSet2.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's setpoint.
        /// </summary>
        private void txtROutSet2_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutSet2, '\r') == 0)
            {
                ScrnSup.CF_Rly2Setpoint = double.Parse(txtROutSet2.Text);
            }
        }

        /// <summary>
        /// Relay 2 reset point, parsed as a double into CF_Rly2Resetpoint.
        /// </summary>
        private void txtROutReset2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutReset2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2Resetpoint = double.Parse(txtROutReset2.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's reset point.
        /// </summary>
        private void txtROutReset2_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutReset2, '\r') == 0)
            {
                ScrnSup.CF_Rly2Resetpoint = double.Parse(txtROutReset2.Text);
            }
        }

        /// <summary>
        /// Relay 1 on delay in whole seconds (uint), stored in CF_Rly1DelayOnSec.
        /// </summary>
        private void txtROutOnDelay1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutOnDelay1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1DelayOnSec = uint.Parse(txtROutOnDelay1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 1's on delay.
        /// </summary>
        private void txtROutOnDelay1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutOnDelay1, '\r') == 0)
            {
                ScrnSup.CF_Rly1DelayOnSec = uint.Parse(txtROutOnDelay1.Text);
            }
        }

        /// <summary>
        /// Relay 1 off delay in whole seconds, stored in CF_Rly1DelayOffSec.
        /// </summary>
        private void txtROutOffDelay1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutOffDelay1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtROutOffDelay1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 1's off delay.
        /// </summary>
        private void txtROutOffDelay1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutOffDelay1, '\r') == 0)
            {
                ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtROutOffDelay1.Text);
            }
        }

        /// <summary>
        /// Relay 2 on delay in seconds.
        /// </summary>
        private void txtROutOnDelay2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutOnDelay2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2DelayOnSec = uint.Parse(txtROutOnDelay2.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's on delay.
        /// </summary>
        private void txtROutOnDelay2_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutOnDelay2, '\r') == 0)
            {
                ScrnSup.CF_Rly2DelayOnSec = uint.Parse(txtROutOnDelay2.Text);
            }
        }

        /// <summary>
        /// Relay 2 off delay in seconds.
        /// </summary>
        private void txtROutOffDelay2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutOffDelay2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtROutOffDelay2.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's off delay.
        /// </summary>
        private void txtROutOffDelay2_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutOffDelay2, '\r') == 0)
            {
                ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtROutOffDelay2.Text);
            }
        }

        /// <summary>
        /// The combo position itself is stored as the rate decimal-point setting, so item order
        /// defines the value. For example, the third item stores 2. The setting is copied into
        /// SS[0].CurrentDP, and update_units is then called.
        /// </summary>
        private void cboRateDP_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            ScrnSup.CF_PV1DP = (byte)cboRateDP.SelectedIndex;
            ScrnSup.SS[0].CurrentDP = ScrnSup.CF_PV1DP;
            update_units();
        }

        /// <summary>
        /// Total decimal point: stored from the index, copied into SS[2], then update_units.
        /// </summary>
        private void cboTotalDP_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            ScrnSup.CF_TotalDP = (byte)cboTotalDP.SelectedIndex;
            ScrnSup.SS[2].CurrentDP = ScrnSup.CF_TotalDP;
            update_units();
        }

        /// <summary>
        /// Grand total decimal point: stored from the index, copied into SS[3], then update_units.
        /// </summary>
        private void cboGTotalDP_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            ScrnSup.CF_GTotalDP = (byte)cboGTotalDP.SelectedIndex;
            ScrnSup.SS[3].CurrentDP = ScrnSup.CF_GTotalDP;
            update_units();
        }

        /// <summary>
        /// Relay 1 sample mode. The relay screen is rebuilt first from the function and alarm
        /// combos, then the index is stored as the mode byte, and then update_units is called.
        /// </summary>
        private void cboRly1SampleMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fix_relay_out_screen(ScrnSup.ROut1FuncMap[cboROutFunction1.SelectedIndex],
                ScrnSup.ROut1AlarmMap[cboROutAlarm1.SelectedIndex], true, false);
            ScrnSup.CF_Rly1SampleMode = (byte)cboRly1SampleMode.SelectedIndex;
            update_units();
        }

        /// <summary>
        /// Relay 2 sample mode: it rebuilds relay 2's screen and stores the index, with no
        /// update_units call.
        /// </summary>
        private void cboRly2SampleMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fix_relay_out_screen(ScrnSup.ROut2FuncMap[cboROutFunction2.SelectedIndex],
                ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex], false, false);
            ScrnSup.CF_Rly2SampleMode = (byte)cboRly2SampleMode.SelectedIndex;
        }

        /// <summary>
        /// Relay 1 sample count, parsed with float.Parse, so a decimal value is accepted if
        /// handle_numeric_entry lets it through.
        /// </summary>
        private void txtRly1SampleCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtRly1SampleCount, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1SampCount = float.Parse(txtRly1SampleCount.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 1's sample count.
        /// </summary>
        private void txtRly1SampleCount_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtRly1SampleCount, '\r') == 0)
            {
                ScrnSup.CF_Rly1SampCount = float.Parse(txtRly1SampleCount.Text);
            }
        }

        /// <summary>
        /// Relay 2 sample count, parsed as a float into CF_Rly2SampCount.
        /// </summary>
        private void txtRly2SampleCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtRly2SampleCount, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2SampCount = float.Parse(txtRly2SampleCount.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's sample count.
        /// </summary>
        private void txtRly2SampleCount_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtRly2SampleCount, '\r') == 0)
            {
                ScrnSup.CF_Rly2SampCount = float.Parse(txtRly2SampleCount.Text);
            }
        }

        /// <summary>
        /// Relay 1 sample time in whole seconds (uint).
        /// </summary>
        private void txtRly1SampleTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtRly1SampleTime, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1SampleTimeSec = uint.Parse(txtRly1SampleTime.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 1's sample time.
        /// </summary>
        private void txtRly1SampleTime_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtRly1SampleTime, '\r') == 0)
            {
                ScrnSup.CF_Rly1SampleTimeSec = uint.Parse(txtRly1SampleTime.Text);
            }
        }

        /// <summary>
        /// Relay 2 sample time in whole seconds (uint).
        /// </summary>
        private void txtRly2SampleTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtRly2SampleTime, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2SampleTimeSec = uint.Parse(txtRly2SampleTime.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's sample time.
        /// </summary>
        private void txtRly2SampleTime_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtRly2SampleTime, '\r') == 0)
            {
                ScrnSup.CF_Rly2SampleTimeSec = uint.Parse(txtRly2SampleTime.Text);
            }
        }

        /// <summary>
        /// Relay 1 timer on time in seconds, stored in CF_Rly1TimerOnSec.
        /// </summary>
        private void txtROutTimerOn1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutTimerOn1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1TimerOnSec = uint.Parse(txtROutTimerOn1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 1's timer on time.
        /// </summary>
        private void txtROutTimerOn1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutTimerOn1, '\r') == 0)
            {
                ScrnSup.CF_Rly1TimerOnSec = uint.Parse(txtROutTimerOn1.Text);
            }
        }

        /// <summary>
        /// Relay 2 timer on time in seconds.
        /// </summary>
        private void txtROutTimerOn2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutTimerOn2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2TimerOnSec = uint.Parse(txtROutTimerOn2.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's timer on time.
        /// </summary>
        private void txtROutTimerOn2_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutTimerOn2, '\r') == 0)
            {
                ScrnSup.CF_Rly2TimerOnSec = uint.Parse(txtROutTimerOn2.Text);
            }
        }

        /// <summary>
        /// Relay 1 timer off time in seconds.
        /// </summary>
        private void txtROutTimerOff1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutTimerOff1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1TimerOffSec = uint.Parse(txtROutTimerOff1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 1's timer off time.
        /// </summary>
        private void txtROutTimerOff1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutTimerOff1, '\r') == 0)
            {
                ScrnSup.CF_Rly1TimerOffSec = uint.Parse(txtROutTimerOff1.Text);
            }
        }

        /// <summary>
        /// Relay 2 timer off time in seconds.
        /// </summary>
        private void txtROutTimerOff2_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtROutTimerOff2, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly2TimerOffSec = uint.Parse(txtROutTimerOff2.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for relay 2's timer off time.
        /// </summary>
        private void txtROutTimerOff2_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtROutTimerOff2, '\r') == 0)
            {
                ScrnSup.CF_Rly2TimerOffSec = uint.Parse(txtROutTimerOff2.Text);
            }
        }

        /// <summary>
        /// Sets both radio buttons of the pair explicitly and records the choice in the single flag
        /// CF_BatchModeAuto, where true means auto and false means manual.
        /// </summary>
        private void radRlyBatchAuto1_Click(object sender, EventArgs e)
        {
            radRlyBatchAuto1.Checked = true;
            radRlyBatchManual1.Checked = false;
            ScrnSup.CF_BatchModeAuto = true;
        }

        private void radRlyBatchManual1_Click(object sender, EventArgs e)
        {
            radRlyBatchAuto1.Checked = false;
            radRlyBatchManual1.Checked = true;
            ScrnSup.CF_BatchModeAuto = false;
        }

        /// <summary>
        /// Count direction pair. Up stores false in CF_BatchModeCountDown; only the down button
        /// stores true.
        /// </summary>
        private void radRlyBatchUp1_Click(object sender, EventArgs e)
        {
            radRlyBatchUp1.Checked = true;
            radRlyBatchDown1.Checked = false;
            ScrnSup.CF_BatchModeCountDown = false;
        }

        private void radRlyBatchDown1_Click(object sender, EventArgs e)
        {
            radRlyBatchUp1.Checked = false;
            radRlyBatchDown1.Checked = true;
            ScrnSup.CF_BatchModeCountDown = true;
        }

        /// <summary>
        /// Relay 2 batch role pair: preclose stores true in CF_BatchModeRly2Preclose, and preset
        /// stores false.
        /// </summary>
        private void radRlyBatchPreclose2_Click(object sender, EventArgs e)
        {
            radRlyBatchPreclose2.Checked = true;
            radRlyBatchPreset2.Checked = false;
            ScrnSup.CF_BatchModeRly2Preclose = true;
        }

        private void radRlyBatchPreset2_Click(object sender, EventArgs e)
        {
            radRlyBatchPreclose2.Checked = false;
            radRlyBatchPreset2.Checked = true;
            ScrnSup.CF_BatchModeRly2Preclose = false;
        }

        /// <summary>
        /// Relay 1 batch preset, parsed as a double into CF_Rly1BatchPreset on commit.
        /// </summary>
        private void txtRlyPreset1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int result = handle_numeric_entry(txtRlyPreset1, e.KeyChar);

            if (result == 0)
            {
                ScrnSup.CF_Rly1BatchPreset = double.Parse(txtRlyPreset1.Text);
                e.Handled = true;
            }
            else if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leave commit for the batch preset, using the same carriage-return check.
        /// </summary>
        private void txtRlyPreset1_Leave(object sender, EventArgs e)
        {
            if (handle_numeric_entry(txtRlyPreset1, '\r') == 0)
            {
                ScrnSup.CF_Rly1BatchPreset = double.Parse(txtRlyPreset1.Text);
            }
        }
        #endregion
    }
}

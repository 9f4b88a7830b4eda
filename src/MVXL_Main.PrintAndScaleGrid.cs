/*
 * Turns the form's current settings into a printed configuration report, and validates the edit
 * boxes of the two scale grids. print_config walks the PrintSup.printMacros table entry by entry.
 * Each entry's Condition is tested against the live state of a named panel, combo box, radio
 * button or check box, and lines that pass are built from the entry's label, control and units
 * fields. The finished text is split into lines in parseStr, and pDoc_PrintPage pages through it
 * using LineCount and StartLine. For dgvScaleData and dgvPV2Scale, key filters are attached to
 * each grid's editing TextBox, and on leaving a cell the text is normalized (plain, mA input, or
 * feet-inches) and passed to the matching ScrnSup setter before being written back to the cell.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using UsbLibrary;
using ExtensionMethods;
using System.Runtime.InteropServices;
using System.Linq;
using System.Drawing.Printing;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        public static readonly byte[] NULL_PW = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// Numbering starts at 1 and each later member is one higher, so HCL_GET_ID is 2 and
        /// HCL_SERIAL_HB is 28. Inserting or reordering a member shifts the value of every member
        /// after it.
        /// </summary>
        public enum HID_CMD_LIST { HCL_STARTUP = 1, HCL_GET_ID, HCL_GET_POLL, HCL_GET_CONFIG, HCL_TEST_PW,
                            HCL_CHANGE_PW, HCL_TRY_PW, HCL_WRITE_CONFIG, HCL_SAVE_CONFIG, HCL_SET_TOTAL,
                            HCL_SET_GTOTAL, HCL_RESET_TOT, HCL_RESET_GTOT, HCL_RESET_MAX, HCL_RESET_MIN,
                            HCL_RESET_RELAY_INFO, HCL_NRRESETGT_SET, HCL_NRRESETGT_CLEAR, HCL_SEND_MODEL, HCL_FACT_DEFS,
                            HCL_PRECHK_PW, HCL_GET_TOTPW, HCL_GET_GTPW, HCL_READ_LOG,
                            HCL_ERASE_LOG, HCL_SET_MTIME, HCL_MANUAL_CTRL, HCL_SERIAL_HB};

        /// <summary>
        /// No explicit values, so PQ_IDLE is 0 and is the default value of a field of this type.
        /// </summary>
        private enum PROC_QUEUE_STATES { PQ_IDLE, PQ_WF_RESPONSE, PQ_DELAY };

        /// <summary>
        /// TPW_IDLE is 0, so an uninitialized field of this type reads as idle.
        /// </summary>
        public enum TRY_PW_FUNCTIONS { TPW_IDLE, TPW_FACTDEFS, TPW_LOG, TPW_ERASE_LOG };

        # region "Print Functions"
        /// <summary>
        /// Builds a header, then appends one formatted line per printable macro entry into outStr,
        /// then asks for a printer. Tabs separate the columns, and those columns line up through
        /// the tab stops set just before printing. The macro table drives both order and content.
        /// Entries can be skipped by their Condition, redirected through "$subr"/"$endsub" jumps,
        /// or dropped after being built through skipThisLine.
        /// </summary>
        public void print_config()
        {
            // outStr accumulates the whole report; mStr holds only the line being built for the
            // current macro entry and is reset each pass.
            string outStr = "";
            string mStr = "";
            string macStr;

            string txtCond = "";
            string Label;
            string ControlName;
            string UnitsLabel;
            string SpecifierName;
            string subrName;
            string specFormat;
            // The initial array is only a placeholder; each Controls.Find call replaces it with
            // the matches for the name being looked up.
            Control[] controls = new Control[10];
            int intCond = 0;
            int i;
            // Only one return index is kept, so a "$subr" reached while already inside a
            // subroutine replaces the earlier return point.
            int subrAddr = 0;
            int saveSubrIndex = 0;
            // Declared outside the loop, so when an OutputClock name matches none of the section
            // keywords it keeps the offset set by an earlier line (0 at first).
            int outSectionIndex = 0;
            bool blnCond = false;
            bool notCond = false;

            // print header
            outStr = string.Format("Meter Configuration\tDate: {0:MM/dd/yyyy}\r\n", DateTime.Now) +
                            cboMeterType.Text + "\tSoftware ID: " + txtSFTNumber.Text + "  Revision: " + txtFWVersion.Text + "\r\n" +
                            "System tag\t" + txtSystemTag.Text + "\r\n" +
                            "Printed by " + MVXL_APP_ID.AppName + "\tVersion " + AssmVersionStr + "\r\n\n";



            // The loop ends at the "$endprint" entry or after 1000 passes; i is also reassigned by
            // the "$subr" and "$endsub" jumps, so passes do not map one-to-one onto table
            // positions.
            for (i = 0; i < 1000; i++)
            {
                // Set by the output-clock and SafeTouch branches when the built text should not
                // appear; checked only at the end, after LF padding has been added.
                bool skipThisLine = false;
                mStr = "";
                macStr = PrintSup.printMacros[i].SeqCtrl;
                if (macStr == "$endprint")
                    break;

                // An entry's Condition is a control name, optionally followed by "=value" or
                // "!=value"; the SFT125 and SFT133 names are tested against the meter's software
                // ID first.
                SpecifierName = PrintSup.printMacros[i].Condition;

                // An empty Condition lets the entry through unconditionally.
                if (SpecifierName.Length > 0)
                {
                    // A firmware-specific entry is dropped when ScrnSup.ID_SFT is not that
                    // firmware; when it matches, the name still goes through setup_condition and
                    // the control lookup below.
                    if ((SpecifierName == "SFT133" && ScrnSup.ID_SFT != 133) || (SpecifierName == "SFT125" && ScrnSup.ID_SFT != 125))
                        continue;

                    // Strips the comparison off the name; for example "chkELOC1=true" returns
                    // "chkELOC1" with blnCond true, and "cboROutAlarm1!=clock" returns
                    // "cboROutAlarm1" with txtCond "clock" and notCond true.
                    SpecifierName = setup_condition(SpecifierName, out intCond, out blnCond, out txtCond, out notCond);
                    // Searches all nested containers. When no control has that name, the condition
                    // does not filter and the entry proceeds.
                    controls = this.Controls.Find(SpecifierName, true);
                    if (controls.Length != 0)
                    {
                        // The bar-graph panel is skipped outright when UseBarGraph is false,
                        // whatever its condition says.
                        if (SpecifierName == "panDispBG" && UseBarGraph == false)
                            continue;

                        // The name prefix selects the control type to cast to; a name with another
                        // prefix does not filter the entry.
                        if (SpecifierName.StartsWith("pan"))
                        {
                            // Panel visibility is read from Tag rather than Visible; the unboxing
                            // cast needs Tag to hold a bool. Conditions other than "_Visible" do
                            // not filter panels.
                            Panel pan = (Panel)controls[0];
                            if (!notCond)
                            {
                                if ((txtCond == "_Visible") && ((bool)pan.Tag == false))
                                    continue;
                            }
                            else
                            {
                                if ((txtCond == "_Visible") && ((bool)pan.Tag == true))
                                    continue;
                            }
                        }
                        else if (SpecifierName.StartsWith("cbo"))
                        {
                            // For combo boxes, "_Visible" tests the Visible property, and any
                            // other value is an exact, case-sensitive match against the displayed
                            // Text.
                            ComboBox cbo = (ComboBox)controls[0];

                            if (txtCond != "_Visible")
                            {
                                if (!notCond)
                                {
                                    if (cbo.Text != txtCond)
                                        continue;
                                }
                                else if (cbo.Text == txtCond)
                                    continue;
                            }
                            else if (cbo.Visible == false)
                                continue;

                            // Entries whose SeqCtrl is SkipOCReset or SkipRlyReset are dropped
                            // when the combo's text contains "total", even though the condition
                            // itself passed.
                            if (((macStr == "SkipOCReset") && (cbo.Text.Contains("total"))) || ((macStr == "SkipRlyReset") && (cbo.Text.Contains("total"))))
                                continue;
                        }
                        else if (SpecifierName.StartsWith("rad"))
                        {
                            // Radio buttons and check boxes compare Checked with the parsed
                            // boolean: "radX=true" prints only when checked, and "radX!=true"
                            // prints only when unchecked.
                            RadioButton rad = (RadioButton)controls[0];
                            if (!notCond)
                            {
                                if (rad.Checked != blnCond)
                                    continue;
                            }
                            else if (rad.Checked == blnCond)
                                continue;
                        }
                        else if (SpecifierName.StartsWith("chk"))
                        {
                            CheckBox chk = (CheckBox)controls[0];
                            if (!notCond)
                            {
                                if (chk.Checked != blnCond)
                                    continue;
                            }
                            else if (chk.Checked == blnCond)
                                continue;
                        }
                    }
                }

                // Any SeqCtrl containing "$subr" is a jump, not a printed line; it passes the same
                // condition filtering first, so a failed condition skips the whole subroutine
                // call.
                if (macStr.Contains("$subr"))
                {
                    switch (macStr)
                    {
                        // The generic alarm subroutines are retargeted by the alarm mode combo:
                        // "clock" and "interval" select a mode-specific subroutine, and any other
                        // text keeps the generic name.
                        case "$subr R1Alarm":
                            if (cboROutAlarm1.Text == "clock")
                                macStr = "$subr R1AlarmClock";
                            else if (cboROutAlarm1.Text == "interval")
                                macStr = "$subr R1AlarmInterval";
                            break;
                        case "$subr R2Alarm":
                            if (cboROutAlarm2.Text == "clock")
                                macStr = "$subr R2AlarmClock";
                            else if (cboROutAlarm2.Text == "interval")
                                macStr = "$subr R2AlarmInterval";
                            break;
                        case "$subr OC1Alarm":
                            if (cboPOutAlarm1.Text == "clock")
                                macStr = "$subr OC1AlarmClock";
                            else if (cboPOutAlarm1.Text == "interval")
                                macStr = "$subr OC1AlarmInterval";
                            break;
                        case "$subr OC2Alarm":
                            if (cboPOutAlarm2.Text == "clock")
                                macStr = "$subr OC2AlarmClock";
                            else if (cboPOutAlarm2.Text == "interval")
                                macStr = "$subr OC2AlarmInterval";
                            break;
                    }

                    // Removes the six-character "$subr " prefix, so "$subr R1AlarmClock" searches
                    // for an entry whose SeqCtrl is "R1AlarmClock".
                    subrName = macStr.Substring(6);
                    // The search starts at the calling entry and runs forward, so a subroutine
                    // label must appear later in the table than its call.
                    for (subrAddr = i; subrAddr < PrintSup.printMacros.Length; subrAddr++)
                    {
                        if (PrintSup.printMacros[subrAddr].SeqCtrl == subrName)
                            break;
                    }

                    // When no label matches, the call is ignored and printing continues with the
                    // next entry.
                    if (subrAddr < PrintSup.printMacros.Length)
                    {
                        // The for-loop increment then moves execution to the entry after the
                        // label. A later "$endsub" sets i back to the calling entry, and the
                        // increment resumes just after the call.
                        saveSubrIndex = i;
                        i = subrAddr;
                    }
                }
                else if (macStr.Contains("$endsub"))
                    i = saveSubrIndex;
                else
                {
                    // Ordinary entry: Label, ControlName and UnitsLabel fill the first, second and
                    // third tab columns.
                    Label = PrintSup.printMacros[i].Label;
                    ControlName = PrintSup.printMacros[i].ControlName;
                    UnitsLabel = PrintSup.printMacros[i].UnitsLabel;
                    // When all three fields are empty, mStr stays empty and the entry produces
                    // only its LF padding and a line end, that is, a blank line.
                    if (Label.Length > 0 || ControlName.Length > 0 || UnitsLabel.Length > 0)
                    {
                        mStr = Label + "\t";

                        if (ControlName.Length > 0)
                        {
                            controls = this.Controls.Find(ControlName, true);
                            // No control carries this name, so the name is matched against the
                            // composite sections below; an unknown name prints "??".
                            if (controls.Length == 0)
                            {
                                // Prints a two-row table of mA output points, each row with a
                                // display value and an output value, under a column heading.
                                if (ControlName.StartsWith("spec1"))
                                {
                                    mStr += "display\toutput\r\n";
                                    mStr += "\t" + txtmAOutDisp1.Text + "\t" + txtmAOutOutput1.Text + "\r\n";
                                    mStr += "\t" + txtmAOutDisp2.Text + "\t" + txtmAOutOutput2.Text;
                                }
                                else if (ControlName.StartsWith("LogSetup"))
                                {
                                    // Replaces the label-and-tab start so the log section prints
                                    // its label as a heading line of its own, followed by one line
                                    // per log setting.
                                    mStr = ("\r\n" + Label + "\r\n");
                                    mStr += "log wrap\t" + (radLogContinuous.Checked == true ? "on" : "off") + "\r\n";

                                    mStr += "log time\r\n";
                                    // The four log-time rows come from indexes 0 to 3 of the combo
                                    // and picker arrays, each printing a day choice and a time.
                                    mStr += "  log time 1\t" + cboLogSetTime[0].Text + "\t" + dtpLogSetTime[0].Text + "\r\n";
                                    mStr += "  log time 2\t" + cboLogSetTime[1].Text + "\t" + dtpLogSetTime[1].Text + "\r\n";
                                    mStr += "  log time 3\t" + cboLogSetTime[2].Text + "\t" + dtpLogSetTime[2].Text + "\r\n";
                                    mStr += "  log time 4\t" + cboLogSetTime[3].Text + "\t" + dtpLogSetTime[3].Text + "\r\n";

                                    mStr += "events\r\n";
                                    mStr += "  total reset\t" + (chkELTotReset.Checked == true ? "on" : "off") + "\r\n";
                                    mStr += "  grand total reset\t" + (chkELGTotReset.Checked == true ? "on" : "off") + "\r\n";
                                    mStr += "  hold / unhold\t" + (chkELHoldUnhold.Checked == true ? "on" : "off") + "\r\n";
                                    mStr += "  open copllector 1\t" + (chkELOC1.Checked == true ? "on" : "off") + "\r\n";
                                    mStr += "  open copllector 2\t" + (chkELOC2.Checked == true ? "on" : "off") + "\r\n";
                                    mStr += "  relay 1\t" + (chkELRelay1.Checked == true ? "on" : "off") + "\r\n";
                                    mStr += "  relay 2\t" + (chkELRelay2.Checked == true ? "on" : "off") + "\r\n";

                                    // The interval time is printed only when the interval check
                                    // box is set; otherwise the line reads "off".
                                    if (chkTimeInterval.Checked == true)
                                        mStr += "log interval\ton\t" + dtpLogInterval.Text + "   hh:mm\r\n";
                                    else
                                        mStr += "log interval\toff\r\n";

                                    mStr += "schedule\t";
                                    // The two schedule check boxes give four cases: both, hourly
                                    // only, daily only, or none.
                                    if ((chkSLHourly.Checked == true) && (chkSLDaily.Checked == true))
                                        mStr += "houly\tdaily\r\n";
                                    else if ((chkSLHourly.Checked == true) && (chkSLDaily.Checked == false))
                                        mStr += "houly\r\n";
                                    else if ((chkSLHourly.Checked == false) && (chkSLDaily.Checked == true))
                                        mStr += "daily\r\n";
                                    else
                                        mStr += "none\r\n";
                                }
                                else if (ControlName.Contains("OutputClock"))
                                {
                                    bool outputClockEnbFlag = false;

                                    // Each output section owns four consecutive slots of the clock
                                    // arrays: OC1 uses 0 to 3, OC2 uses 4 to 7, Rly1 8 to 11, Rly2
                                    // 12 to 15, TotR 16 to 19 and GTR 20 to 23.
                                    if (ControlName.Contains("OC1"))
                                        outSectionIndex = 0;
                                    else if (ControlName.Contains("OC2"))
                                        outSectionIndex = 4;
                                    else if (ControlName.Contains("Rly1"))
                                        outSectionIndex = 8;
                                    else if (ControlName.Contains("Rly2"))
                                        outSectionIndex = 12;
                                    else if (ControlName.Contains("TotR"))
                                        outSectionIndex = 16;
                                    else if (ControlName.Contains("GTR"))
                                        outSectionIndex = 20;

                                    mStr += "day\ttime\r\n";
                                    for (int j = 0; j < 4; j++)
                                    {
                                        // Only enabled clock slots are listed; for Rly1, slot j
                                        // reads index 8 + j.
                                        if (chkOutputClock[j + outSectionIndex].Checked == true)
                                        {
                                            mStr += "\t" + cboOutputClock[j + outSectionIndex].Text + "\t" + dtpOutputClock[j + outSectionIndex].Text + "  hh:mm\r\n";
                                            outputClockEnbFlag = true;
                                        }
                                    }

                                    // Only the four output sections have a duration box; the shift
                                    // divides the offset by four, so Rly1 (8) reads
                                    // txtClockDuration[2]. The reset sections (16 and 20) print no
                                    // duration.
                                    if (outSectionIndex < 16)
                                        mStr += "clock duratioin\t" + txtClockDuration[outSectionIndex >> 2].Text + "  sec\r\n";

                                    // A clock section with no enabled slot is left out of the
                                    // report entirely, not printed empty.
                                    if (outputClockEnbFlag == false)
                                        skipThisLine = true;
                                }
                                else
                                    mStr += "??";
                            }
                            else
                            {
                                // The control exists, so its value is appended after the label's
                                // tab according to the control type implied by the prefix.
                                if (ControlName.StartsWith("cbo"))
                                {
                                    ComboBox cbo = (ComboBox)controls[0];
                                    mStr += cbo.Text;
                                }
                                else if (ControlName.StartsWith("dtp"))
                                {
                                    DateTimePicker dtp = (DateTimePicker)controls[0];
                                    mStr += dtp.Text;
                                }
                                else if (ControlName.StartsWith("txt"))
                                {
                                    TextBox txt = (TextBox)controls[0];
                                    mStr += txt.Text;
                                }
                                else if (ControlName.StartsWith("rad"))
                                {
                                    RadioButton rad = (RadioButton)controls[0];
                                    // These radio buttons belong to two-choice groups, so an
                                    // unchecked button prints the opposite choice instead of
                                    // "disable".
                                    if (rad.Name == "radRlyBatchAuto1")
                                    {
                                        if (rad.Checked == true)
                                            mStr += "auto";
                                        else
                                            mStr += "manual";
                                    }
                                    else if (rad.Name == "radRlyBatchUp1")
                                    {
                                        if (rad.Checked == true)
                                            mStr += "up";
                                        else
                                            mStr += "down";
                                    }
                                    else if (rad.Name == "radRlyBatchPreclose2")
                                    {
                                        if (rad.Checked == true)
                                            mStr += "preclose";
                                        else
                                            mStr += "preset";
                                    }
                                    else if (rad.Name == "radGTotalResetEnb")
                                    {
                                        // The non-resettable radio button takes precedence over
                                        // the enable and disable state of the grand-total reset
                                        // button.
                                        if (radNonResetGT.Checked == true)
                                            mStr += "non-resettable";
                                        else if (rad.Checked == true)
                                            mStr += "enable";
                                        else
                                            mStr += "disable";
                                    }
                                    else if (rad.Name == "radRS485Always")
                                    {
                                        // When neither RS485 button is checked, nothing follows
                                        // the label's tab.
                                        if (rad.Checked == true)
                                            mStr += "always";
                                        else if (radRS485Interval.Checked == true)
                                            mStr += "interval " + dtpRS485Interval.Text + " hh:mm:ss";
                                    }
                                    else if (rad.Name.Contains("radPOutManOn") || rad.Name.Contains("radROutManOn"))
                                    {
                                        if (rad.Checked == true)
                                            mStr += "On";
                                        else
                                            mStr += "Off";
                                    }
                                    else
                                    {
                                        if (rad.Checked == true)
                                            mStr += "enable";
                                        else
                                            mStr += "disable";
                                    }
                                }
                                else if (ControlName.StartsWith("chk"))
                                {
                                    CheckBox chk = (CheckBox)controls[0];
                                    // The same check box means different things by firmware:
                                    // on/off for SFT 133, delayed/normal for SFT 125, and for any
                                    // other ID the line is dropped.
                                    if (chk.Name == "chkSafeTouch")
                                    {
                                        if (ScrnSup.ID_SFT == 133)
                                        {
                                            if (chk.Checked == true)
                                                mStr += "on";
                                            else
                                                mStr += "off";
                                        }
                                        else if (ScrnSup.ID_SFT == 125)
                                        {
                                            if (chk.Checked == true)
                                                mStr += "delayed";
                                            else
                                                mStr += "normal";
                                        }
                                        else
                                            skipThisLine = true;
                                    }
                                    else
                                    {
                                        // These three check boxes print on/off; every other check
                                        // box prints enable/disable.
                                        if ((chk.Name == "chkBacklight") || (chk.Name == "chkBatInd") || (chk.Name == "chkSensorPwr"))
                                        {
                                            if (chk.Checked == true)
                                                mStr += "on";
                                            else
                                                mStr += "off";
                                        }
                                        else
                                        {
                                            if (chk.Checked == true)
                                                mStr += "enable";
                                            else
                                                mStr += "disable";
                                        }
                                    }
                                }
                                else if (ControlName.StartsWith("dgv"))
                                {
                                    // Starts a small table with column headings; the rows follow
                                    // on later lines.
                                    mStr += "input\tdisplay\r\n";
                                    // Each grid prints its own point count. A null cell prints
                                    // as an empty column.
                                    for (int k = 0; k < (ControlName == "dgvScaleData" ? ScrnSup.CF_PV1ScaleCount : ScrnSup.CF_PV2ScaleCount); k++)
                                    {
                                        if (k > 0)
                                            mStr += "\r\n";
                                        if (ControlName == "dgvScaleData")
                                        {
                                            mStr += "\t" + (dgvScaleData.Rows[k].Cells[1].Value?.ToString()); // Input scale value
                                            mStr += "\t" + (dgvScaleData.Rows[k].Cells[2].Value?.ToString()); // Display scale value
                                        }
                                        else
                                        {
                                            mStr += "\t" + (dgvPV2Scale.Rows[k].Cells[1].Value?.ToString()); // Input scale value
                                            mStr += "\t" + (dgvPV2Scale.Rows[k].Cells[2].Value?.ToString()); // Display scale value
                                        }
                                    }
                                }
                            }
                        }
                        // When a label control of that name exists its current text is printed;
                        // otherwise UnitsLabel itself is printed as literal text.
                        if (UnitsLabel.Length > 0)
                        {
                            controls = this.Controls.Find(UnitsLabel, true);
                            if (controls.Length == 0)
                                mStr += "\t" + UnitsLabel;
                            else
                            {
                                Label unitsLabel = (Label)controls[0];
                                mStr += "\t" + unitsLabel.Text;
                            }
                        }

                        // Message entries pick the first or second output's message text by
                        // looking for "OC1" or "relay 1" in the label; any other label gets the
                        // second message.
                        if (macStr == "OCMessage")
                        {
                            if (Label.Contains("OC1"))
                                mStr += "\t" + txtPOutMessage1.Text;
                            else
                                mStr += "\t" + txtPOutMessage2.Text;
                        }
                        if (macStr == "RMessage")
                        {
                            if (Label.Contains("relay 1"))
                                mStr += "\t" + txtROutMessage1.Text;
                            else
                                mStr += "\t" + txtROutMessage2.Text;
                        }
                    }

                    // LF padding applies even to entries with no label fields, so an entry whose
                    // SpecFormat is "LF2" and whose other fields are empty adds two extra blank
                    // lines.
                    specFormat = PrintSup.printMacros[i].SpecFormat;
                    if (specFormat.Contains("LF"))
                    {
                        // The count follows the two letters, so "LF3" gives 3; int.Parse throws
                        // when the rest of SpecFormat is not a whole number.
                        int lineCnt = int.Parse(specFormat.Substring(2));
                        for (int j = 0; j < lineCnt; j++)
                        {
                            mStr += ("\n");
                        }
                    }

                    // A dropped line loses its LF padding too, because the padding is part of
                    // mStr.
                    if (skipThisLine == false)
                    {
                        mStr += ("\r\n");
                        outStr += mStr;
                    }
                }
            }

            // Nothing is printed unless the user confirms the dialog; the chosen printer is copied
            // onto pDoc before printing.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                pDoc.PrinterSettings.PrinterName = printDialog.PrinterSettings.PrinterName;
                // Splitting on '\n' alone leaves each piece's '\r' in place and turns every bare
                // LF into an empty line. parseStr, LineCount and StartLine must be set before
                // Print, because pDoc_PrintPage reads them for each page.
                parseStr = outStr.Split('\n');
                LineCount = parseStr.Length;
                StartLine = 0;
                // The first tab stop sits 350 units from the left edge and the next ones 100 units
                // apart, which lines up the label, value and units columns.
                float[] tabArray = new float[] { 350F, 100F, 100F, 100F };
                fmt.SetTabStops(0F, tabArray);
                try
                {
                    pDoc.Print();
                    ShowStatus.show_status("printer Done", "Status", 3);
                }
                catch (Exception ex)
                {
                    // Any printing failure is rethrown with the original exception as its inner
                    // exception, so the "printer Done" status is shown only after Print returns
                    // normally.
                    throw new Exception("Exception Occured While Printing", ex);
                }
            }
            else
                ShowStatus.show_status("No printer selected", "Error", 3);
        }

        private void pDoc_PrintPage(object sender, PrintPageEventArgs e1)
        {
            string str = "";
            int j;

            // The loop ends early on the last line; otherwise j ends one past the page, which is
            // exactly where the next page begins.
            for (j = StartLine; j < StartLine + PageSizeLines; j++)
            {
                str += (parseStr[j] + "\n");
                if (j == LineCount - 1)
                    break;
            }

            StartLine = (j);
            // The page text is drawn from 100,100 in a rectangle the size of the printable area,
            // using the tab stops set in print_config so tabbed columns line up.
            e1.Graphics.DrawString(str, new Font("Times New Roman", 12.0f), new SolidBrush(Color.Black), new RectangleF(new PointF(100F, 100F), pDoc.DefaultPageSettings.PrintableArea.Size), fmt);

            // More pages are requested until StartLine lands on the last line index.
            if (StartLine != (LineCount - 1))
                e1.HasMorePages = true;
            else
                e1.HasMorePages = false;
        }

        // returns condition keyword according to the delimeter
        private string setup_condition(string inStr, out int intCond, out bool blnCond, out string txtCond, out bool not)
        {
            string ss;
            string retStr = inStr;

            intCond = 0;
            blnCond = false;
            txtCond = "";
            not = false;

            if ((retStr.Length > 0) && (retStr.Contains("=")))
            {
                // "!=" must be checked first because it also contains "=", which would otherwise
                // leave a trailing "!" on the returned name.
                if (inStr.Contains("!="))
                {
                    retStr = inStr.Substring(0, retStr.IndexOf("!="));
                    ss = inStr.Substring((inStr.IndexOf("!=")) + 2);
                    not = true;
                }
                else
                {
                    retStr = inStr.Substring(0, retStr.IndexOf("="));
                    ss = inStr.Substring((inStr.IndexOf("=")) + 1);
                }

                // "true" and "false" set only blnCond and leave txtCond empty; any other value is
                // stored as txtCond, and also as intCond when it parses as an integer, for example
                // "3" gives intCond 3.
                switch (ss)
                {
                    case "true":
                        blnCond = true;
                        break;
                    case "false":
                        blnCond = false;
                        break;
                    default:
                        if (!int.TryParse(ss, out intCond))
                            intCond = 0;

                        txtCond = ss;
                        break;
                }
            }

            return retStr;
        }
        #endregion

        #region "For CF_FlowAdjust"
        /// <summary>
        /// Per the code below, a result of 0 means the entry was accepted: the exponent is stored
        /// and the key consumed. A negative result rejects the key, and a positive result lets it
        /// through to the text box.
        /// </summary>
        void txtScaleExpo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int checkResult = handle_numeric_entry(txtScaleExpo, e.KeyChar);

            if (checkResult == 0)
            {
                ScrnSup.CF_PV1Exponent = float.Parse(txtScaleExpo.Text);
                e.Handled = true;
            }
            else if (checkResult < 0)
                e.Handled = true;
        }
        void txtScaleExpo_Leave(object sender, System.EventArgs e)
        {
            // Leaving the box runs the same check as if Enter had been pressed, so a value typed
            // without Enter is still stored.
            int checkResult = handle_numeric_entry(txtScaleExpo, '\r');

            if (checkResult == 0)
                ScrnSup.CF_PV1Exponent = float.Parse(txtScaleExpo.Text);
        }

        /// <summary>
        /// DataGridView reuses its editing TextBox between cells, so the handlers are removed from
        /// the previous box before being added to the new one. This keeps each key from being
        /// handled twice.
        /// </summary>
        void PV1Scale_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvScaleData.CurrentCell != null)
            {
                // Editors that are not TextBox controls come back null from the cast and get no
                // handlers.
                TextBox scaleTextBox = e.Control as TextBox;
                if (scaleTextBox != null)
                {
                    //// remove an existing event-handler, if present, to avoid 
                    //// adding multiple handlers when the editing control is reused...
                    if (scalePV1TextBox != null)
                    {
                        scalePV1TextBox.KeyPress -= new KeyPressEventHandler(ScalePV1TextBox_KeyPress);
                        scalePV1TextBox.Leave -= new System.EventHandler(ScalePV1TextBox_Leave);
                        scalePV1TextBox = null;
                    }
                    //// now attach the KeyPress event-handler to the editing control
                    scalePV1TextBox = scaleTextBox;
                    scalePV1TextBox.KeyPress += new KeyPressEventHandler(ScalePV1TextBox_KeyPress);
                    scalePV1TextBox.Leave += new System.EventHandler(ScalePV1TextBox_Leave);
                }
            }
        }

        void PV2Scale_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvPV2Scale.CurrentCell != null)
            {
                TextBox scaleTextBox = e.Control as TextBox;
                if (scaleTextBox != null)
                {
                    //// remove an existing event-handler, if present, to avoid 
                    //// adding multiple handlers when the editing control is reused...
                    if (scalePV2TextBox != null)
                    {
                        scalePV2TextBox.KeyPress -= new KeyPressEventHandler(ScalePV2TextBox_KeyPress);
                        scalePV2TextBox.Leave -= new System.EventHandler(ScalePV2TextBox_Leave);
                        scalePV2TextBox = null;
                    }
                    //// now attach the KeyPress event-handler to the editing control
                    scalePV2TextBox = scaleTextBox;
                    scalePV2TextBox.KeyPress += new KeyPressEventHandler(ScalePV2TextBox_KeyPress);
                    scalePV2TextBox.Leave += new System.EventHandler(ScalePV2TextBox_Leave);
                }
            }
        }
        /// <summary>
        /// Commits the edited text through PV1_dgvTextBox_OnLeave and then detaches the handlers.
        /// It does nothing while DataLoadFlag is set or when no editor is attached.
        /// </summary>
        void PV1Scale_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((!DataLoadFlag) & (scalePV1TextBox != null))
            {
                PV1_dgvTextBox_OnLeave();
                scalePV1TextBox.KeyPress -= new KeyPressEventHandler(ScalePV1TextBox_KeyPress);
                scalePV1TextBox.Leave -= new System.EventHandler(ScalePV1TextBox_Leave);
                scalePV1TextBox = null;
            }
        }

        /// <summary>
        /// PV2 counterpart of PV1Scale_CellLeave, committing through PV2_dgvTextBox_OnLeave under
        /// the same DataLoadFlag and attached-editor checks.
        /// </summary>
        void dgvPV2Scale_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((!DataLoadFlag) & (scalePV2TextBox != null))
            {
                PV2_dgvTextBox_OnLeave();
                scalePV2TextBox.KeyPress -= new KeyPressEventHandler(ScalePV2TextBox_KeyPress);
                scalePV2TextBox.Leave -= new System.EventHandler(ScalePV2TextBox_Leave);
                scalePV2TextBox = null;
            }
        }

        /// <summary>
        /// Setting Handled to true discards the key, so a keystroke reaches the cell only when
        /// IsNumericKeyDownValid accepts it.
        /// </summary>
        void ScalePV1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !IsNumericKeyDownValid(e.KeyChar, scalePV1TextBox, IsPV1_dgvTextBox_FtIn());
        }

        void ScalePV2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !IsNumericKeyDownValid(e.KeyChar, scalePV2TextBox, IsPV2_dgvTextBox_FtIn());
        }

        void ScalePV1TextBox_Leave(object sender, System.EventArgs e)
        {
            PV1_dgvTextBox_OnLeave();
        }

        void ScalePV2TextBox_Leave(object sender, System.EventArgs e)
        {
            PV2_dgvTextBox_OnLeave();
        }

        /// <summary>
        /// True only when editing the display column (2) while PV1 is set to feet-inches units with
        /// the positive-only feet-inches scale type; in that case entries are parsed as
        /// feet-inches.
        /// </summary>
        private bool IsPV1_dgvTextBox_FtIn()
        {
            return ((dgvScaleData.CurrentCell.ColumnIndex == 2) &&
                    (ScrnSup.CF_PV1UnitsType == (int)UNITS_TYPE.ftIn) &&
                    (ScrnSup.CF_PV1ScaleUnits == (int)POINT_XY_UNITS.POSITIVE_ONLY_FtIn));
        }

        /// <summary>
        /// Feet-inches input applies to two cases. Column 1 applies when PV2 takes its input from
        /// scale 1 and PV1's display is feet-inches. Column 2 applies when PV2's own display
        /// settings are feet-inches.
        /// </summary>
        private bool IsPV2_dgvTextBox_FtIn()
        {
            if ((dgvPV2Scale.CurrentCell.ColumnIndex == 1) &&
                    (ScrnSup.CF_PV2Source == (int)PV2_SOURCE.SCALE1) &&
                    (ScrnSup.CF_PV1UnitsType == (int)UNITS_TYPE.ftIn) &&
                    (ScrnSup.CF_PV1ScaleUnits == (int)POINT_XY_UNITS.POSITIVE_ONLY_FtIn))
            {
                return (true);
            }

            if ((dgvPV2Scale.CurrentCell.ColumnIndex == 2) &&
                (ScrnSup.CF_PV2UnitsType == (int)UNITS_TYPE.ftIn) &&
                (ScrnSup.CF_PV2ScaleUnits == (int)POINT_XY_UNITS.POSITIVE_ONLY_FtIn))
            {
                return (true);
            }

            return false;
        }

        /// <summary>
        /// Normalizes the edited text for the current cell, stores the value through the matching
        /// ScrnSup setter for that row, and writes the normalized text back into the cell. The row
        /// index is cast to byte, so it is meant for rows 0 to 255.
        /// </summary>
        private void PV1_dgvTextBox_OnLeave()
        {
            // An empty entry is treated as zero, so the parsers below always get text.
            if (string.IsNullOrEmpty(scalePV1TextBox.Text))
                scalePV1TextBox.Text = "0";

            switch (dgvScaleData.CurrentCell.ColumnIndex)
            {
                case 1: //Input Value
                        // PV1 Scrn Scalings stored in system   
                    if (ScrnSup.ID_SFT != 133)
                    {
                        float inputVal;
                        if (float.TryParse(scalePV1TextBox.Text, out inputVal))
                        {
                            // The input is passed through Clamp with 1.0 and mAInputMax, then
                            // shown with three decimals. For example, 4.5 becomes "4.500" and
                            // 12.34567 becomes "12.346".
                            inputVal = inputVal.Clamp(1.0f, mAInputMax);
                            scalePV1TextBox.Text = inputVal.ToString("#0.000");
                            // coonvert to float for write nticd function
                            inputVal = (float.Parse(scalePV1TextBox.Text));
                            ScrnSup.CF_ScaleSetInputPV1(inputVal, (byte)dgvScaleData.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV1TextBox.Text = "0.000";
                            ScrnSup.CF_ScaleSetInputPV1(0.0f, (byte)dgvScaleData.CurrentCell.RowIndex);
                        }
                    }
                    // Used for NTI-CD only
                    else if (ScrnSup.ID_SFT == 133)
                    {
                        // For SFT 133 the input is stored as typed, with no Clamp step and no
                        // fixed decimal count.
                        float inputVal;
                        if (float.TryParse(scalePV1TextBox.Text, out inputVal))
                        {
                            scalePV1TextBox.Text = inputVal.ToString();
                            ScrnSup.CF_ScaleSetInputPV1(inputVal, (byte)dgvScaleData.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV1TextBox.Text = "0";
                            ScrnSup.CF_ScaleSetInputPV1(0.0f, (byte)dgvScaleData.CurrentCell.RowIndex);
                        }
                    }
                    break;

                case 2: // Display Value
                    if (!IsPV1_dgvTextBox_FtIn())
                    {
                        float dispVal;
                        if (float.TryParse(scalePV1TextBox.Text, out dispVal))
                        {
                            scalePV1TextBox.Text = dispVal.ToString();
                            ScrnSup.CF_ScaleSetDisplayPV1(dispVal, (byte)dgvScaleData.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV1TextBox.Text = "0";
                            ScrnSup.CF_ScaleSetDisplayPV1(0.0f, (byte)dgvScaleData.CurrentCell.RowIndex);
                        }
                    }
                    else if (IsPV1_dgvTextBox_FtIn())
                    {
                        float dispVal;
                        // Feet-inches text is stored in inches: "5-6" is stored as 66 and
                        // redisplayed as "5-6". Unparsable text becomes "0-0" and 0.
                        if (FtIn_TryParse(scalePV1TextBox.Text, out dispVal))
                        {
                            scalePV1TextBox.Text = Float_ToFtInString(dispVal);
                            ScrnSup.CF_ScaleSetDispPV1Base(dispVal, (byte)dgvScaleData.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV1TextBox.Text = "0-0";
                            ScrnSup.CF_ScaleSetDispPV1Base(0.0f, (byte)dgvScaleData.CurrentCell.RowIndex);
                        }
                    }
                    break;

            }
            // The cell value is set from the editor text even when no branch above matched.
            dgvScaleData.CurrentCell.Value = scalePV1TextBox.Text;
        }
        /// <summary>
        /// Same flow as PV1_dgvTextBox_OnLeave, but the column 1 handling depends on CF_PV2Source.
        /// Source 0 treats the input as mA, and source 1 treats it as a scale-1 value, plain or
        /// feet-inches. For any other source the text is written to the cell without being stored.
        /// </summary>
        private void PV2_dgvTextBox_OnLeave()
        {
            if (string.IsNullOrEmpty(scalePV2TextBox.Text))
                scalePV2TextBox.Text = "0";

            switch (dgvPV2Scale.CurrentCell.ColumnIndex)
            {
                case 1: //Input Value
                    if (ScrnSup.CF_PV2Source == 0)
                    {
                        // PV2 Meg Source so use mA Input
                        float inputVal;
                        // Same Clamp, three-decimal rounding and re-parse as PV1's mA input, so
                        // the stored value matches the displayed text.
                        if (float.TryParse(scalePV2TextBox.Text, out inputVal))
                        {
                            inputVal = inputVal.Clamp(1.0f, mAInputMax);
                            scalePV2TextBox.Text = inputVal.ToString("#0.000");
                            // convert back to float for sw_ticd function in nticd
                            inputVal = (float.Parse(scalePV2TextBox.Text));
                            ScrnSup.CF_ScaleSetInputPV2(inputVal, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV2TextBox.Text = "0.000";
                            ScrnSup.CF_ScaleSetInputPV2(0.0f, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                    }
                    else if ((ScrnSup.CF_PV2Source == 1) && (!IsPV2_dgvTextBox_FtIn()))
                    {
                        // PV2 Scale1 Source so input is inc/dec
                        float inputVal;
                        // A plain scale-1 input is reformatted with the default float format, then
                        // parsed back before being stored.
                        if (float.TryParse(scalePV2TextBox.Text, out inputVal))
                        {
                            scalePV2TextBox.Text = inputVal.ToString();
                            inputVal = (float.Parse(scalePV2TextBox.Text));
                            ScrnSup.CF_ScaleSetInputPV2S1(inputVal, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV2TextBox.Text = "0.0";
                            ScrnSup.CF_ScaleSetInputPV2S1(0.0f, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                    }
                    else if ((ScrnSup.CF_PV2Source == 1) && (IsPV2_dgvTextBox_FtIn()))
                    {
                        // PV2 Scale1 Source so input is inc/dec
                        float inputVal;
                        // Scale-1 inputs in feet-inches are stored in inches through the same
                        // setter as plain scale-1 inputs.
                        if (FtIn_TryParse(scalePV2TextBox.Text, out inputVal))
                        {
                            scalePV2TextBox.Text = Float_ToFtInString(inputVal);
                            ScrnSup.CF_ScaleSetInputPV2S1(inputVal, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV2TextBox.Text = "0-0";
                            ScrnSup.CF_ScaleSetInputPV2S1(0.0f, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                    }
                    break;

                case 2: // Display Value
                    // The display column picks feet-inches or plain parsing from
                    // IsPV2_dgvTextBox_FtIn, storing through CF_ScaleSetDispPV2Base or
                    // CF_ScaleSetDisplayPV2 respectively.
                    if (IsPV2_dgvTextBox_FtIn())
                    {
                        float dispVal;
                        if (FtIn_TryParse(scalePV2TextBox.Text, out dispVal))
                        {
                            scalePV2TextBox.Text = Float_ToFtInString(dispVal);
                            ScrnSup.CF_ScaleSetDispPV2Base(dispVal, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV2TextBox.Text = "0-0";
                            ScrnSup.CF_ScaleSetDispPV2Base(0.0f, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                    }
                    else if (!IsPV2_dgvTextBox_FtIn())
                    {
                        float dispVal;
                        if (float.TryParse(scalePV2TextBox.Text, out dispVal))
                        {
                            scalePV2TextBox.Text = dispVal.ToString();
                            dispVal = (float.Parse(scalePV2TextBox.Text));
                            ScrnSup.CF_ScaleSetDisplayPV2(dispVal, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                        else
                        {
                            scalePV2TextBox.Text = "0.0";
                            ScrnSup.CF_ScaleSetDisplayPV2(0.0f, (byte)dgvPV2Scale.CurrentCell.RowIndex);
                        }
                    }

                    break;
            }

            // As with PV1, the grid cell ends up holding the normalized text.
            dgvPV2Scale.CurrentCell.Value = scalePV2TextBox.Text;
        }

        /// <summary>
        /// Accepts control keys, digits, '.' and '-' and rejects every other character. For
        /// feet-inches entries that is the only check, since '-' separates feet from inches.
        /// </summary>
        private bool IsNumericKeyDownValid(Char keyChar, TextBox textBox, bool isFTIN)
        {
            if (!char.IsControl(keyChar) && !char.IsDigit(keyChar) && (keyChar != '.') && (keyChar != '-'))
                return false;

            // for ft-in, having or no decimal isn't an error
            if (!isFTIN)
            {
                // only allow one decimal point
                if ((keyChar == '.') && textBox.Text.Contains(".") && !textBox.SelectedText.Contains("."))
                {
                    return false;
                }
                else if (keyChar == '-')
                {
                    // A minus sign is only accepted at the start, and only when no other '-'
                    // remains outside the selection.
                    if (textBox.SelectionStart != 0)
                        return false;
                    if (textBox.Text.Contains("-") && !textBox.SelectedText.Contains("-"))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The TryParse method is similar to int/float.TryParse, but accepts "feet-inches" styles of input
        /// </summary>
        /// <param name="s">text in feet or feet-inches form</param>
        /// <param name="result">value in inches, 0 when parsing fails</param>
        /// <returns>true when the text was parsed</returns>
        private bool FtIn_TryParse(String s, out float result)
        {
            // result is zeroed first so every false return leaves it at 0.
            result = 0.0f;

            // if input empty, return error
            if (string.IsNullOrEmpty(s))
                return false;

            bool convertSuccess;
            bool isNeg = false;
            string strValueCheck = s;

            // if '-' found at start of string, remove it to not interfere with # format checking
            if (strValueCheck.StartsWith("-"))
            {
                isNeg = true;
                // TrimStart removes every leading '-', so "--5" is also read as negative.
                strValueCheck = strValueCheck.TrimStart(new Char[] { '-' });
            }
            // if '-' found at end of string, remove it to not interfere with # format checking
            strValueCheck = strValueCheck.TrimEnd(new Char[] { '-' });
            // if string is empty return with error
            if (string.IsNullOrEmpty(strValueCheck))
                return false;

            float totalVal;
            float convertedVal;
            // At most two parts are accepted, feet then inches; for example "1-2-3" gives three
            // parts and fails.
            string[] parseStrArray = strValueCheck.Split(new Char[] { '-' });
            if (parseStrArray.Length == 1)
            {
                // Attempt to convert str to float in Ft-only
                convertSuccess = float.TryParse(parseStrArray[0], out convertedVal);
                if (convertSuccess)
                {
                    // A single number is feet, converted to inches: "5" gives 60.
                    totalVal = convertedVal * 12.0f;
                }
                else
                {
                    return false;
                }
            }
            else if (parseStrArray.Length == 2)
            {
                // Attempt to convert str to float in Ft only
                convertSuccess = float.TryParse(parseStrArray[0], out convertedVal);
                if (convertSuccess)
                {
                    // With two parts the inches are added to the feet in inches: "5-6" gives 60 +
                    // 6 = 66, and "5-6.5" gives 66.5.
                    totalVal = convertedVal * 12.0f; // ft
                }
                else
                {
                    return false;
                }

                // Attempt to convert str to float in +In only
                convertSuccess = float.TryParse(parseStrArray[1], out convertedVal);
                if (convertSuccess)
                {
                    // + since inch val will always be pos even in neg case        
                    totalVal += convertedVal; // in
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // More than two parts is rejected.
                return false;
            }

            // if neg, adjust negative since only inches are set in negative for all cases
            if (isNeg)
                totalVal *= -1.0f;

            result = totalVal;
            return true;
        }

        /// <summary>
        /// Inverse of FtIn_TryParse: formats an inch count as feet-inches, so the cell text parses
        /// back to the same value.
        /// </summary>
        public string Float_ToFtInString(float inValue)
        {
            bool isNeg = false;

            // if negative, convert to positive
            if (inValue < 0)
            {
                isNeg = true;
                inValue *= -1.0f;
            }

            // Whole feet come from truncating the inch count divided by 12, and the remainder
            // becomes the inches. For example, 66.5 gives 5 feet and 6.5 inches, formatted as
            // "5-6.5".
            int ft = (int)Math.Truncate(inValue / 12d);
            float inStr = inValue - (ft * 12);

            // The sign goes in front of the feet only, matching how FtIn_TryParse reads it, so -66
            // prints as "-5-6".
            return string.Format("{0}{1}-{2}", isNeg ? "-" : "", ft, inStr);
        }

        // Viewer only
        /// <summary>
        /// Thread Safe way to access controls on the form.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="text"></param>
        public delegate void SetTextCallback(Control target, string text);
        /// <summary>
        /// Callback signature pairing a control with a bool state.
        /// </summary>
        public delegate void SetEnableCallback(Control target, bool state);
        /// <summary>
        /// Callback signature pairing a combo box with the index to select.
        /// </summary>
        public delegate void SetSelectedIndexCallback(ComboBox target, int sIndex);

        #endregion
    }
}

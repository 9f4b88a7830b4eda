/*
 * Loads the scale, units, tank, logging and output-clock settings held in ScrnSup into the form's
 * WinForms controls, and writes some unit codes back into ScrnSup. init_scale fills the two
 * scale-point grids, and get_scale_data turns those grids into CSV lines. The unit helpers rebuild
 * combobox lists from "code|text" string tables through cbo_selects and store the chosen code back
 * in ScrnSup. force_custom, fix_custom and fix_custom_fact_label switch each channel between
 * listed units and custom-named units. set_PV1_panel and set_PV2_panel pick and place panels, with
 * the PV2 path running set_RHT_scale and fix_scale_labels once its unit codes are settled.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        /// <summary>
        /// Rebuilds one scale grid from the points stored in ScrnSup. A whichScale of 112 fills
        /// dgvScaleData and 368 fills dgvPV2Scale. Any other value returns true and changes
        /// nothing. It returns false only when the PV2 grid is asked for while ID_SFT is 133. Each
        /// call clears the target grid first, so calling it again replaces the rows rather than
        /// adding to them.
        /// </summary>
        public bool init_scale(int whichScale)
        {
            // Both out values from CF_ScaleGetPV1/PV2 land here on each pass and are used as the
            // fallback text when no feet-inches formatting applies.
            float locInputScale;
            float locDispScale;
            if (whichScale == 112)
            {
                dgvScaleData.Rows.Clear();
                // The input column header depends on ID_SFT: 133 gets "Input Hz" and every other
                // value gets "Input mA". The same test at the row-add step picks the input number
                // format.
                if (ScrnSup.ID_SFT != 133)
                    dgvScaleData.Columns[1].HeaderText = "Input mA";
                else
                    dgvScaleData.Columns[1].HeaderText = "Input Hz";
                dgvScaleData.Columns[2].HeaderText = "Display " + ScrnSup.PV1ScaleUnits;
                // The loop counter is a byte compared with a byte count, so it always ends. Point
                // numbers in the first column are 1-based, for example index 0 shows as 1.
                for (byte locInd1 = 0; (int)locInd1 < (int)ScrnSup.CF_PV1ScaleCount; ++locInd1)
                {
                    ScrnSup.CF_ScaleGetPV1(locInd1, out locInputScale, out locDispScale);
                    string str1;
                    // Unit type 1 with scale unit code 2 is the only case that shows the display
                    // value as a feet-inches string, built from CF_ScalePV1Disp instead of the
                    // locDispScale read above.
                    if (ScrnSup.CF_PV1UnitsType == (byte)1 && (int)ScrnSup.CF_PV1ScaleUnits == 2)
                        str1 = Float_ToFtInString(ScrnSup.CF_ScalePV1Disp(locInd1));
                    else
                        str1 = locDispScale.ToString();
                    // Except when ID_SFT is 133, the input value is formatted with the pattern
                    // from get_DP_format(3). With 133 it uses plain ToString.
                    if (ScrnSup.ID_SFT != 133)
                        dgvScaleData.Rows.Add((object)(locInd1 + 1), (object)locInputScale.ToString(ScrnSup.get_DP_format((byte)3)), (object)str1);
                    else
                        dgvScaleData.Rows.Add((object)(locInd1 + 1), (object)locInputScale.ToString(), (object)str1);
                }
            }
            else
            {
                if (whichScale != 368)
                    return true;
                // The PV2 grid is never built when ID_SFT is 133. The false return lets a caller
                // tell this case apart.
                if (ScrnSup.ID_SFT == 133)
                    return false;
                dgvPV2Scale.Rows.Clear();
                dgvPV2Scale.Columns[1].HeaderText = "Input";
                // fix_scale_labels sets both PV2 column headers, overwriting the "Input" placed
                // just above.
                fix_scale_labels();
                for (byte locInd1 = 0; (int)locInd1 < (int)ScrnSup.CF_PV2ScaleCount; ++locInd1)
                {
                    ScrnSup.CF_ScaleGetPV2(locInd1, out locInputScale, out locDispScale);
                    string str1;
                    // With source 0 the input column shows the raw input value. With any other
                    // source the input comes from PV1's scale, so PV1's unit type and code decide
                    // the feet-inches format. This matches fix_scale_labels, which then heads the
                    // column with PV1's scale units.
                    if (ScrnSup.CF_PV2Source == (byte)0)
                        str1 = locInputScale.ToString(ScrnSup.get_DP_format((byte)3));
                    else if (ScrnSup.CF_PV1UnitsType == (byte)1 && (int)ScrnSup.CF_PV1ScaleUnits == 2)
                        str1 = Float_ToFtInString(ScrnSup.CF_ScalePV2In(locInd1));
                    else
                        str1 = ScrnSup.CF_ScalePV2S1In(locInd1).ToString();
                    string str2;
                    // The display column uses PV2's own unit type and code for the same
                    // feet-inches rule as PV1.
                    if (ScrnSup.CF_PV2UnitsType == (byte)1 && (int)ScrnSup.CF_PV2ScaleUnits == 2)
                    {
                        str2 = Float_ToFtInString(ScrnSup.CF_ScalePV2Disp(locInd1));
                    }
                    else
                    {
                        str2 = locDispScale.ToString();
                    }
                    dgvPV2Scale.Rows.Add((object)(locInd1 + 1), (object)str1, (object)str2);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns one CSV line for a scale grid: the header line for any negative locIndex,
        /// otherwise the row at locIndex. A true whichScale reads dgvScaleData and false reads
        /// dgvPV2Scale. Every line ends in CRLF.
        /// </summary>
        public string get_scale_data(int locIndex, bool whichScale)
        {
            string str = "";
            if (locIndex < 0)
            {
                string str1 = str + "Pt,";
                string str2;
                if (whichScale)
                {
                    str2 = str1 + dgvScaleData.Columns[1].HeaderText + ",";
                    str = str2 + dgvScaleData.Columns[2].HeaderText;
                }
                else
                {
                    str2 = str1 + dgvPV2Scale.Columns[1].HeaderText + ",";
                    str = str2 + dgvPV2Scale.Columns[2].HeaderText;
                }
                // A header text that holds "Display" followed by a line break and "(" is flattened
                // to "Display (" so the CSV header stays on one line.
                if (str.Contains("Display\n("))
                    str = str.Replace("Display\n(", "Display (");
                str = str + "\r\n";
            }
            else
            {
                // Data rows print a 1-based point number. For example locIndex 0 with cells
                // "4.000" and "100" gives "1,4.000,100\r\n".
                string str1 = (locIndex + 1).ToString() + ",";
                if (whichScale)
                {
                    // The cells are read with Value.ToString(), so the row must exist and both
                    // cells must hold values, as init_scale leaves them. A row past the end or an
                    // empty cell throws.
                    string str2 = str1 + dgvScaleData.Rows[locIndex].Cells[1].Value.ToString() + ",";
                    str = str2 + dgvScaleData.Rows[locIndex].Cells[2].Value.ToString() + "\r\n";
                }
                else
                {
                    string str2 = str1 + dgvPV2Scale.Rows[locIndex].Cells[1].Value.ToString() + ",";
                    str = str2 + dgvPV2Scale.Rows[locIndex].Cells[2].Value.ToString() + "\r\n";
                }
            }
            return str;
        }

        /// <summary>
        /// Refills locControl with the unit list for the family code unitsType and returns the unit
        /// code to store. Codes 0 and 5 both use VolumeUnits. Code 1 uses HeightNoCustUnits when
        /// UseFtInMeter is set, otherwise HeightUnits. Code 6 returns 6 and leaves the control
        /// unchanged. Any other code returns 0, also without touching the control.
        /// </summary>
        private byte cbo_units_select(
          byte unitsType,
          byte[] locMap,
          ComboBox locControl,
          byte inValue)
        {
            byte invalue = 0;
            switch (unitsType)
            {
                case 0:
                    invalue = this.cbo_selects(this.ScrnSup.VolumeUnits, locMap, locControl, inValue);
                    break;
                case 1:
                    if (!this.UseFtInMeter)
                    {
                        invalue = this.cbo_selects(this.ScrnSup.HeightUnits, locMap, locControl, inValue);
                        break;
                    }
                    invalue = this.cbo_selects(this.ScrnSup.HeightNoCustUnits, locMap, locControl, inValue);
                    break;
                case 2:
                    invalue = this.cbo_selects(this.ScrnSup.TempUnits, locMap, locControl, inValue);
                    break;
                case 3:
                    invalue = this.cbo_selects(this.ScrnSup.PressureUnits, locMap, locControl, inValue);
                    break;
                case 4:
                    invalue = this.cbo_selects(this.ScrnSup.WeightUnits, locMap, locControl, inValue);
                    break;
                case 5:
                    invalue = this.cbo_selects(this.ScrnSup.VolumeUnits, locMap, locControl, inValue);
                    break;
                case 6:
                    invalue = (byte)6;
                    break;
            }
            return invalue;
        }

        /// <summary>
        /// Fills locControl from locList, whose entries take the form "code|text", and records each
        /// code in locMap at the same index. It returns locValue when some entry's code equals it,
        /// otherwise 0, with the first entry selected. For example, an entry "7|ABC" stores 7 in
        /// locMap and shows "ABC".
        /// </summary>
        private byte cbo_selects(string[] locList, byte[] locMap, ComboBox locControl, byte locValue)
        {
            byte invalue2 = locValue;

            locControl.Items.Clear();
            // Setting SelectedIndex to -1 here is what lets the check after the loop detect that
            // no entry matched.
            locControl.SelectedIndex = -1;

            for (int index = 0; index < locList.Length; ++index)
            {
                // An empty entry ends the list, so later entries are never loaded.
                if (locList[index].Length == 0)
                    break;
                // Each non-empty entry needs a "|" after a number that fits in a byte. Without the
                // "|", Substring gets length -1 and throws, and a non-numeric or too-large prefix
                // makes byte.Parse throw.
                byte locValue1 = byte.Parse(locList[index].Substring(0, locList[index].IndexOf("|")));
                locMap[index] = locValue1;
                // Writing byte.MaxValue one slot past the newest code marks the end of the map.
                // locMap must therefore be at least one element longer than the number of entries
                // loaded.
                locMap[index + 1] = byte.MaxValue;
                locControl.Items.Add((object)locList[index].Substring(locList[index].IndexOf("|") + 1));

                // The match is on the numeric code, but the selection uses its list position. If
                // two entries share a code, the later one is selected last.
                if ((int)locValue == (int)locValue1)
                    this.set_cbo_index(locControl, index);
            }

            // No entry matched locValue, so 0 is returned in place of the stored code and the
            // first item is shown.
            if (locControl.SelectedIndex == -1)
            {
                invalue2 = (byte)0;
                this.set_cbo_index(locControl, 0);
            }
            return invalue2;
        }

        /// <summary>
        /// Builds the derived-unit captions shown when a display-rate combobox is set to CUSTOM.
        /// For PV1, a family whose text contains "rate" shows scale units over time base, for
        /// example "GAL / MIN". Otherwise it shows the typed rate name over either the typed unit
        /// name or the scale units.
        /// </summary>
        private void fix_custom_fact_label()
        {
            if (this.cboDispRateUnits.Text == "CUSTOM")
            {
                if (this.cboUnitsFamily.Text.Contains("rate"))
                    this.lblDispRateCustUnits.Text = this.cboScaleUnits.Text + " / " + this.cboScaleTimeBase.Text;
                else if (this.cboScaleUnits.Text == "CUSTOM")
                    this.lblDispRateCustUnits.Text = this.txtDispRateName.Text + "/" + this.txtUnitName.Text;
                else
                    this.lblDispRateCustUnits.Text = this.txtDispRateName.Text + "/" + this.cboScaleUnits.Text;
            }
            // This only ever makes the rate-name box visible. Hiding it is left to force_custom.
            if (this.cboScaleUnits.Text != "CUSTOM" && this.cboDispRateUnits.Text == "CUSTOM")
            {
                this.txtDispRateName.Visible = true;
                this.lblDispRateName.Visible = true;
            }
            if (!(this.cboDispPV2Units.Text == "CUSTOM"))
                return;
            if (this.cboPV2UnitsFamily.Text.Contains("rate"))
                this.lblPV2DispRateCustUnits.Text = this.cboPV2ScaleUnits.Text + " / " + this.cboDispPV2Time.Text;
            else if (this.cboPV2ScaleUnits.Text == "CUSTOM")
                this.lblPV2DispRateCustUnits.Text = this.txtDispPV2Name.Text + "/" + this.txtPV2UnitName.Text;
            else
                this.lblPV2DispRateCustUnits.Text = this.txtDispPV2Name.Text + "/" + this.cboPV2ScaleUnits.Text;
            // Returns unless PV2's scale units are a listed unit and its display units are CUSTOM.
            // This mirrors the PV1 test above.
            if (!(this.cboPV2ScaleUnits.Text != "CUSTOM") || !(this.cboDispPV2Units.Text == "CUSTOM"))
                return;
            this.txtDispPV2Name.Visible = true;
            this.lblDispPV2Name.Visible = true;
        }

        /// <summary>
        /// Sets the custom/listed state of both channels and then the enable state of the total and
        /// grand-total display units. For each channel, unit type 6 forces CUSTOM from the family,
        /// a scale units combobox reading CUSTOM forces only the display to CUSTOM, and anything
        /// else rebuilds the listed choices.
        /// </summary>
        private void fix_custom()
        {
            bool chan2;
            if (this.ScrnSup.CF_PV1UnitsType == (byte)6)
            {
                chan2 = true;
                this.force_custom(true, true, true);
            }
            else if (this.cboScaleUnits.Text == "CUSTOM")
            {
                chan2 = true;
                this.force_custom(true, false, true);
            }
            else
            {
                chan2 = false;
                this.force_custom(true, false, false);
            }
            bool chan1;
            if (this.ScrnSup.CF_PV2UnitsType == (byte)6)
            {
                chan1 = true;
                this.force_custom(false, true, true);
            }
            else if (this.cboPV2ScaleUnits.Text == "CUSTOM")
            {
                chan1 = true;
                this.force_custom(false, false, true);
            }
            else
            {
                chan1 = false;
                this.force_custom(false, false, false);
            }
            // The display-units enable call runs only for a channel left in listed mode, because
            // force_custom has already set the enable state for a custom channel.
            if (!chan2)
            {
                if (this.cboDispRateUnits.Text == "CUSTOM")
                    this.enable_DispRateUnits(true);
                else
                    this.enable_DispRateUnits(false);
            }
            if (!chan1)
            {
                if (this.cboDispPV2Units.Text == "CUSTOM")
                    this.enable_DispPV2Units(true);
                else
                    this.enable_DispPV2Units(false);
            }
            // The total and grand-total display units are refreshed on every call, whatever the
            // channel modes are.
            if (this.cboDispTotalUnits.Text == "CUSTOM")
                this.enable_DispTotalUnits(true);
            else
                this.enable_DispTotalUnits(false);
            if (this.cboDispGTotalUnits.Text == "CUSTOM")
                this.enable_DispGTotalUnits(true);
            else
                this.enable_DispGTotalUnits(false);
        }

        /// <summary>
        /// Switches one channel's unit controls: a true whichChan means PV1 and false means PV2.
        /// With locEnable, the display combobox is reduced to a single disabled CUSTOM entry and
        /// the custom factor resets to 1. With fromFamily as well, the scale and display codes
        /// reset to 0 and the scale combobox is locked to CUSTOM. Without locEnable, the listed
        /// choices are rebuilt and the returned codes are stored back in ScrnSup.
        /// </summary>
        private void force_custom(bool whichChan, bool fromFamily, bool locEnable)
        {
            if (whichChan)
            {
                if (locEnable)
                {
                    if (fromFamily)
                    {
                        this.ScrnSup.CF_PV1DispUnits = (byte)0;
                        this.ScrnSup.CF_PV1ScaleUnits = (byte)0;
                        this.cboScaleUnits.Items.Clear();
                        this.cboScaleUnits.Items.Add((object)"CUSTOM");
                        this.cboScaleUnits.SelectedIndex = 0;
                        this.cboScaleUnits.Enabled = false;
                    }
                    else
                        this.cboScaleUnits.Enabled = true;
                    this.ScrnSup.CF_PV1FactorCustomUnits = 1f;
                    this.cboDispRateUnits.Items.Clear();
                    this.cboDispRateUnits.Items.Add((object)"CUSTOM");
                    this.cboDispRateUnits.SelectedIndex = 0;
                }
                else
                {
                    // In feet-inches mode the display combobox holds the FtInFracSel fraction
                    // choices instead of display units. CF_PV1DispUnits is left as it was, and the
                    // scale list narrows to HeightFtInOnly.
                    if (!this.UseFtInMeter)
                        this.ScrnSup.CF_PV1DispUnits = this.cbo_units_select(this.ScrnSup.CF_PV1UnitsType, this.ScrnSup.DispUnitsMap, this.cboDispRateUnits, this.ScrnSup.CF_PV1DispUnits);
                    else
                    {
                        this.ScrnSup.CF_FtInFractionSel = this.cbo_selects(this.ScrnSup.FtInFracSel, this.ScrnSup.DispUnitsMap, this.cboDispRateUnits, this.ScrnSup.CF_FtInFractionSel);
                        this.ScrnSup.CF_PV1ScaleUnits = this.cbo_selects(this.ScrnSup.HeightFtInOnly, this.ScrnSup.ScaleUnitsMap, this.cboScaleUnits, this.ScrnSup.CF_PV1ScaleUnits);
                    }
                    this.cboScaleUnits.Enabled = true;
                }
                this.panUnitName.Visible = locEnable;
                // The Tag keeps the boxed custom-mode flag next to the panel's visibility.
                // set_PV2_panel also writes the PV2 panel's Tag directly.
                this.panUnitName.Tag = (object)locEnable;
                this.cboDispRateUnits.Enabled = !locEnable;
                this.txtDispRateName.Visible = locEnable;
                this.lblDispRateName.Visible = locEnable;
            }
            else
            {
                if (locEnable)
                {
                    if (fromFamily)
                    {
                        this.ScrnSup.CF_PV2DispUnits = (byte)0;
                        this.ScrnSup.CF_PV2ScaleUnits = (byte)0;
                        this.cboPV2ScaleUnits.Items.Clear();
                        this.cboPV2ScaleUnits.Items.Add((object)"CUSTOM");
                        this.cboPV2ScaleUnits.SelectedIndex = 0;
                        this.cboPV2ScaleUnits.Enabled = false;
                    }
                    else
                        this.cboPV2ScaleUnits.Enabled = true;
                    this.cboDispPV2Units.Items.Clear();
                    this.cboDispPV2Units.Items.Add((object)"CUSTOM");
                    this.cboDispPV2Units.SelectedIndex = 0;
                    this.ScrnSup.CF_PV2FactorCustomUnits = 1f;
                }
                else
                {
                    // The PV2 scale list depends on CF_PV2Function. Function 0 uses the family
                    // list and stores the result in CF_PV2ScaleUnits. Any other function uses the
                    // HeightRHTUnits list and stores the result in CF_RhtUnits instead.
                    this.ScrnSup.CF_PV2DispUnits = this.cbo_units_select(this.ScrnSup.CF_PV2UnitsType, this.ScrnSup.DispUnitsMap2, this.cboDispPV2Units, this.ScrnSup.CF_PV2DispUnits);
                    if (this.ScrnSup.CF_PV2Function == (byte)0)
                        this.ScrnSup.CF_PV2ScaleUnits = this.cbo_units_select(this.ScrnSup.CF_PV2UnitsType, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_PV2ScaleUnits);
                    else
                        this.ScrnSup.CF_RhtUnits = this.cbo_selects(this.ScrnSup.HeightRHTUnits, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_RhtUnits);
                    this.cboPV2ScaleUnits.Enabled = true;
                }
                this.panPV2UnitName.Visible = locEnable;
                this.panPV2UnitName.Tag = (object)locEnable;
                this.cboDispPV2Units.Enabled = !locEnable;
                this.txtDispPV2Name.Visible = locEnable;
                this.lblDispPV2Name.Visible = locEnable;
            }
        }

        /// <summary>
        /// Shows or hides the time-base controls for PV1 (true) or PV2 (false). When ID_SFT is 133,
        /// PV1 always shows them and its family combobox is disabled, while PV2 is left as it is.
        /// Otherwise unit type 5 shows the controls and other types hide them.
        /// </summary>
        private void set_time_base(bool whichPV)
        {
            if (whichPV)
            {
                if (this.ScrnSup.ID_SFT == 133)
                {
                    this.lblTimeSlash.Visible = true;
                    this.cboDispRateTime.Visible = true;
                    this.lblScaleTB.Visible = true;
                    this.cboScaleTimeBase.Visible = true;
                    this.cboUnitsFamily.Enabled = false;
                }
                else if (this.ScrnSup.CF_PV1UnitsType == (byte)5)
                {
                    this.lblTimeSlash.Visible = true;
                    this.cboDispRateTime.Visible = true;
                    this.lblScaleTB.Visible = true;
                    this.cboScaleTimeBase.Visible = true;
                    this.cboUnitsFamily.Enabled = true;
                }
                else
                {
                    this.lblTimeSlash.Visible = false;
                    this.cboDispRateTime.Visible = false;
                    this.lblScaleTB.Visible = false;
                    this.cboScaleTimeBase.Visible = false;
                    this.cboUnitsFamily.Enabled = true;
                }
            }
            else
            {
                if (this.ScrnSup.ID_SFT == 133)
                    return;
                if (this.ScrnSup.CF_PV2UnitsType == (byte)5)
                {
                    this.lblTimeSlash2.Visible = true;
                    this.cboDispPV2Time.Visible = true;
                }
                else
                {
                    this.lblTimeSlash2.Visible = false;
                    this.cboDispPV2Time.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows either the exponent panel (function 2) or the scale-points panel (any other
        /// function) at a spot scaled by the form's size factors. For example, a HeightFactor of
        /// 1.25 gives Top = (int)206.25 = 206, because the cast truncates.
        /// </summary>
        private void set_PV1_panel()
        {
            if (this.ScrnSup.CF_PV1Function == (byte)2)
            {
                this.panScaleExpo.Top = (int)(165.0 * (double)this.HeightFactor);
                this.panScaleExpo.Left = (int)(190.0 * (double)this.WidthFactor);
                this.panScaleExpo.Visible = true;
                this.panScalePoints.Visible = false;
            }
            else
            {
                this.panScalePoints.Top = (int)(165.0 * (double)this.HeightFactor);
                this.panScalePoints.Left = (int)(190.0 * (double)this.WidthFactor);
                this.panScalePoints.Visible = true;
                this.panScaleExpo.Visible = false;
                // Function 1 allows only two points. A larger count is cut to 2, the point-count
                // combobox goes back to index 0 and the grid is rebuilt, so it shows only the kept
                // points. The panel is then disabled so the count cannot be raised again.
                if (this.ScrnSup.CF_PV1Function == (byte)1)
                {
                    if ((int)this.ScrnSup.CF_PV1ScaleCount > 2)
                    {
                        this.ScrnSup.CF_PV1ScaleCount = (byte)2;
                        this.cboNumPoints.SelectedIndex = 0;
                        this.init_scale(112);
                    }
                    this.panScalePoints.Enabled = false;
                }
                else
                    this.panScalePoints.Enabled = true;
            }
        }

        /// <summary>
        /// Lays out the PV2 section and settles PV2's unit codes. Nothing happens when ID_SFT is
        /// 133. Function 0 shows the editable scale grid. Any other function shows the tank panel,
        /// sets the tank and volume units from PV2's source and PV1's unit type, and then runs
        /// set_RHT_scale and fix_scale_labels.
        /// </summary>
        private void set_PV2_panel()
        {
            if (this.ScrnSup.ID_SFT == 133)
                return;
            if (this.ScrnSup.CF_PV2Function == (byte)0)
            {
                if (this.ScrnSup.CF_PV2Source == (byte)0)
                {
                    this.ScrnSup.CF_PV2ScaleUnits = this.cbo_units_select(this.ScrnSup.CF_PV2UnitsType, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_PV2ScaleUnits);
                    this.cboPV2UnitsFamily.Visible = true;
                    this.cboPV2UnitsFamily.Enabled = true;
                    this.cboPV2ScaleUnits.Enabled = true;
                    // init_scale(368) runs after the scale code is stored, so the rebuilt grid
                    // uses the new units.
                    this.init_scale(368);
                }
                else
                {
                    this.ScrnSup.CF_PV2ScaleUnits = this.cbo_units_select(this.ScrnSup.CF_PV2UnitsType, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_PV2ScaleUnits);
                    this.cboPV2UnitsFamily.Enabled = true;
                    this.cboPV2ScaleUnits.Enabled = true;
                    this.init_scale(368);
                }
                this.panPV2Grid.Top = (int)(229.0 * (double)this.HeightFactor);
                this.panPV2Grid.Left = (int)(14.0 * (double)this.WidthFactor);
                this.panPV2Grid.Visible = true;
                this.panPV2RHT.Visible = false;
                this.panPV2RHT.Tag = (object)false;
                this.dgvPV2Scale.Enabled = true;
                this.panPV2ScalePoints.Visible = true;
                this.lblPV2ScaleUnits.Text = "scale unit";
                this.lblPV2UnitsFamily.Text = "PV2 unit family";
                this.cboPV2FamDum.Visible = false;
                this.cboPV2UnitsFamily.Visible = true;
            }
            else
            {
                // Tank mode starts from family code 0 and family index 0. The branches below may
                // replace the code with PV1's family.
                this.ScrnSup.CF_PV2UnitsType = (byte)0;
                this.cboPV2UnitsFamily.SelectedIndex = 0;
                this.panPV2RHT.Top = (int)(267.0 * (double)this.HeightFactor);
                this.panPV2RHT.Left = (int)(14.0 * (double)this.WidthFactor);
                this.panPV2RHT.Visible = true;
                this.panPV2RHT.Tag = (object)true;
                this.panPV2UnitName.Tag = (object)false;
                this.cboPV2UnitsFamily.Visible = false;
                this.cboPV2FamDum.Top = (int)(130.0 * (double)this.HeightFactor);
                this.cboPV2FamDum.Left = (int)(190.0 * (double)this.WidthFactor);
                this.cboPV2FamDum.Visible = true;
                // With source 0, the tank units come from HeightRHTUnits and are copied into
                // CF_RhtUnits, and the display uses the volume list (family 0). The dummy family
                // shows 0 for tank units code 0 and 1 for any other code.
                if (this.ScrnSup.CF_PV2Source == (byte)0)
                {
                    this.ScrnSup.CF_PV2ScaleUnits = this.cbo_selects(this.ScrnSup.HeightRHTUnits, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_PV2ScaleUnits);
                    this.ScrnSup.CF_RhtUnits = this.ScrnSup.CF_PV2ScaleUnits;
                    this.ScrnSup.CF_PV2DispUnits = this.cbo_units_select((byte)0, this.ScrnSup.DispUnitsMap2, this.cboDispPV2Units, this.ScrnSup.CF_PV2DispUnits);
                    if (this.ScrnSup.CF_RhtUnits == (byte)0)
                        this.cboPV2FamDum.SelectedIndex = 0;
                    else
                        this.cboPV2FamDum.SelectedIndex = 1;
                    this.cboPV2ScaleUnits.Enabled = true;
                }
                else if (this.ScrnSup.CF_PV1UnitsType == (byte)1 || this.ScrnSup.CF_PV1UnitsType == (byte)3 || this.ScrnSup.CF_PV1UnitsType == (byte)6)
                {
                    // CF_PV2UnitsType is 0 here, so cbo_selects returns 0 whether or not the list
                    // has code 0.
                    this.ScrnSup.CF_PV2UnitsType = this.cbo_selects(this.ScrnSup.UnitsFamilyPV, this.ScrnSup.UFMap2, this.cboPV2UnitsFamily, this.ScrnSup.CF_PV2UnitsType);
                    this.ScrnSup.CF_PV2DispUnits = this.cbo_units_select(this.ScrnSup.CF_PV2UnitsType, this.ScrnSup.DispUnitsMap2, this.cboDispPV2Units, this.ScrnSup.CF_PV2DispUnits);
                    this.ScrnSup.CF_PV2ScaleUnits = this.ScrnSup.CF_PV1ScaleUnits;
                    // For PV1 type 3, PV1 scale codes below 3 give tank units code 0 and codes 3
                    // to 11 give 4, with the tank unit selector left disabled. Codes 12 and up
                    // keep the current CF_RhtUnits and enable the selector. The cbo_selects call
                    // then returns 0 if that code is not in HeightRHTUnits.
                    if (this.ScrnSup.CF_PV1UnitsType == (byte)3)
                    {
                        this.cboPV2ScaleUnits.Enabled = false;
                        if ((int)this.ScrnSup.CF_PV1ScaleUnits < 3)
                        {
                            this.ScrnSup.CF_RhtUnits = (byte)0;
                            this.cboPV2FamDum.SelectedIndex = 0;
                        }
                        else if ((int)this.ScrnSup.CF_PV1ScaleUnits < 12)
                        {
                            this.ScrnSup.CF_RhtUnits = (byte)4;
                            this.cboPV2FamDum.SelectedIndex = 1;
                        }
                        else
                            this.cboPV2ScaleUnits.Enabled = true;
                        this.ScrnSup.CF_RhtUnits = this.cbo_selects(this.ScrnSup.HeightRHTUnits, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_RhtUnits);
                    }
                    else if (this.ScrnSup.CF_PV1UnitsType == (byte)6)
                    {
                        this.ScrnSup.CF_RhtUnits = this.cbo_selects(this.ScrnSup.HeightRHTUnits, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_RhtUnits);
                        this.cboPV2ScaleUnits.Enabled = true;
                    }
                    else
                    {
                        this.cboPV2ScaleUnits.Enabled = false;
                        if (this.ScrnSup.CF_PV1ScaleUnits == (byte)6)
                        {
                            this.ScrnSup.CF_RhtUnits = this.cbo_selects(this.ScrnSup.HeightRHTUnits, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_RhtUnits);
                            this.cboPV2ScaleUnits.Enabled = true;
                        }
                        else
                        {
                            // The PV1 scale code copied into CF_PV2ScaleUnits also becomes the
                            // tank units code, and the dummy family index follows it: below 4
                            // gives index 0, otherwise 1.
                            this.ScrnSup.CF_RhtUnits = this.ScrnSup.CF_PV2ScaleUnits;
                            this.ScrnSup.CF_PV2ScaleUnits = this.cbo_units_select(this.ScrnSup.CF_PV1UnitsType, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_PV2ScaleUnits);
                            if (this.ScrnSup.CF_RhtUnits < (byte)4)
                                this.cboPV2FamDum.SelectedIndex = 0;
                            else
                                this.cboPV2FamDum.SelectedIndex = 1;
                        }
                    }
                    // The first two input cells of the PV2 grid take PV1's first two display
                    // values. Both grids must already have at least two rows, or the indexer
                    // throws.
                    this.dgvPV2Scale[1, 0].Value = this.dgvScaleData[2, 0].Value;
                    this.dgvPV2Scale[1, 1].Value = this.dgvScaleData[2, 1].Value;
                }
                else
                {
                    this.ScrnSup.CF_PV2UnitsType = this.ScrnSup.CF_PV1UnitsType;
                    this.ScrnSup.CF_PV2UnitsType = this.cbo_selects(this.ScrnSup.UnitsFamilyPV, this.ScrnSup.UFMap2, this.cboPV2UnitsFamily, this.ScrnSup.CF_PV2UnitsType);
                    this.ScrnSup.CF_PV2ScaleUnits = this.ScrnSup.CF_PV1ScaleUnits;
                    this.ScrnSup.CF_PV2ScaleUnits = this.cbo_units_select(this.ScrnSup.CF_PV2UnitsType, this.ScrnSup.ScaleUnitsMap2, this.cboPV2ScaleUnits, this.ScrnSup.CF_PV2ScaleUnits);
                    this.cboPV2ScaleUnits.Enabled = false;
                }
                // set_RHT_scale and fix_scale_labels both read CF_RhtUnits, so they run only after
                // every branch above has settled it.
                this.set_RHT_scale();
                this.fix_scale_labels();
                this.panPV2Grid.Visible = false;
                this.cboPV2UnitsFamily.Enabled = false;
                this.panPV2RHT.Visible = true;
                this.panPV2RHT.Tag = (object)true;
                this.panPV2ScalePoints.Visible = false;
                this.dgvPV2Scale.Enabled = false;
                this.lblPV2ScaleUnits.Text = "tank unit";
                this.lblPV2UnitsFamily.Text = "volume unit";
            }
        }

        /// <summary>
        /// Shows the tank dimensions and a capacity computed by RHTTankCapacity. Tank units codes
        /// below 4 divide the capacity by 231 and label it "GAL". Any other code divides by
        /// 61.023743 and labels it "L".
        /// </summary>
        private void set_RHT_scale()
        {
            // "#0.00" keeps at least one integer digit and rounds to two decimals, for example
            // 3.456 shows as "3.46".
            this.txtRHTDiameter.Text = this.ScrnSup.CF_RhtDiam.ToString("#0.00");
            this.txtRHTLength.Text = this.ScrnSup.CF_RhtLen.ToString("#0.00");
            this.RHTTankCapacity();
            if (this.ScrnSup.CF_RhtUnits < (byte)4)
            {
                // The division changes the TankCapacity field in place. The value therefore
                // depends on RHTTankCapacity having just run.
                this.TankCapacity /= 231f;
                this.lblCapUnits.Text = "GAL";
                this.cboPV2FamDum.SelectedIndex = 0;
            }
            else
            {
                this.TankCapacity /= 61.023743f;
                this.lblCapUnits.Text = "L";
                this.cboPV2FamDum.SelectedIndex = 1;
            }
            // "#.###" rounds to at most three decimals with no forced leading zero. For example
            // 1234.5678 shows as "1234.568" and 0.25 as ".25".
            this.txtRHTCapacity.Text = this.TankCapacity.ToString("#.###");
            this.dgvPV2Scale.Enabled = false;
        }

        private void fix_scale_labels()
        {
            // Volume headers ("Display Gal" or "Display L" by tank units code) are used when PV2's
            // function is non-zero and either its source is 0, or its source is non-zero while
            // PV1's unit type is 1, 3 or 6. Every other case uses PV2's scale units.
            if ((this.ScrnSup.CF_PV1UnitsType == (byte)1 || this.ScrnSup.CF_PV1UnitsType == (byte)3 || this.ScrnSup.CF_PV1UnitsType == (byte)6) && (this.ScrnSup.CF_PV2Source != (byte)0 && this.ScrnSup.CF_PV2Function != (byte)0) || this.ScrnSup.CF_PV2Function != (byte)0 && this.ScrnSup.CF_PV2Source == (byte)0)
            {
                if (this.ScrnSup.CF_RhtUnits < (byte)4)
                    this.dgvPV2Scale.Columns[2].HeaderText = "Display Gal";
                else
                    this.dgvPV2Scale.Columns[2].HeaderText = "Display L";
            }
            else
                this.dgvPV2Scale.Columns[2].HeaderText = "Display " + this.ScrnSup.PV2ScaleUnits;
            // A non-zero source means PV2's input is PV1's scaled value, so the header names PV1's
            // scale units. Source 0 reads "Input mA".
            if (this.ScrnSup.CF_PV2Source != (byte)0)
                this.dgvPV2Scale.Columns[1].HeaderText = "Input " + this.ScrnSup.PV1ScaleUnits;
            else
                this.dgvPV2Scale.Columns[1].HeaderText = "Input mA";
        }

        /// <summary>
        /// Loads the four scheduled log times from the register addresses 771, 774, 777 and 780
        /// (step 3). A weekday of 9 shows the entry unchecked and disabled, and any other value
        /// checks and enables it. The loop then loads the interval, the full-memory mode and the
        /// event-log flags.
        /// </summary>
        private void set_log_time()
        {
            ushort locRegAddr = 771;
            byte index1 = 0;
            do
            {
                byte locWeekDay;
                string locTimeString;
                this.ScrnSup.CF_GetDayTime(locRegAddr, out locWeekDay, out locTimeString);
                // The weekday value is used directly as the combobox index, so the combobox needs
                // at least ten items to accept 9.
                this.cboLogSetTime[(int)index1].SelectedIndex = (int)locWeekDay;
                this.dtpLogSetTime[(int)index1].Text = locTimeString;
                if ((int)locWeekDay == 9)
                {
                    this.enable_one_log_time(false, index1);
                    this.chkLogSetTime[(int)index1].Checked = false;
                }
                else
                {
                    this.enable_one_log_time(true, index1);
                    this.chkLogSetTime[(int)index1].Checked = true;
                }
                locRegAddr += (ushort)3;
                ++index1;
            }
            while (index1 < (byte)4);
            this.enable_interval_mode(this.ScrnSup.CF_LogInterval);
            // The log interval comes from register 768, just below the first scheduled time at
            // 771.
            this.dtpLogInterval.Text = this.ScrnSup.CF_GetTime((ushort)768);
            if (this.ScrnSup.CF_StopFull)
            {
                this.radLogContinuous.Checked = false;
                this.radLogStopFull.Checked = true;
            }
            else
            {
                this.radLogContinuous.Checked = true;
                this.radLogStopFull.Checked = false;
            }
            this.chkELTotReset.Checked = this.ScrnSup.CF_ELTotalReset;
            this.chkELGTotReset.Checked = this.ScrnSup.CF_ELGTotalReset;
            this.chkELOC1.Checked = this.ScrnSup.CF_ELOC1;
            this.chkELOC2.Checked = this.ScrnSup.CF_ELOC2;
            this.chkELRelay1.Checked = this.ScrnSup.CF_ELRelay1;
            this.chkELRelay2.Checked = this.ScrnSup.CF_ELRelay2;
            this.chkELHoldUnhold.Checked = this.ScrnSup.CF_ELHold;
            this.chkSLHourly.Checked = this.ScrnSup.CF_SLHourly;
            this.chkSLDaily.Checked = this.ScrnSup.CF_SLDaily;
        }

        /// <summary>
        /// Loads 24 output clock entries and 4 interval times from registers, then the delay-off
        /// durations. A weekday of 9 shows a clock entry unchecked, with its combobox and time
        /// picker disabled.
        /// </summary>
        private void set_output_clocks()
        {
            // Sixteen steps of 3 from 784 end at 832, which is where the interval loop below
            // starts.
            ushort locRegAddr1 = 784;
            byte index1 = 0;
            do
            {
                string locTimeString;
                byte locWeekDay;
                this.ScrnSup.CF_GetDayTime(locRegAddr1, out locWeekDay, out locTimeString);
                this.set_cbo_index(this.cboOutputClock[(int)index1], (int)locWeekDay);
                this.dtpOutputClock[(int)index1].Text = locTimeString;
                if ((int)locWeekDay == 9)
                {
                    this.chkOutputClock[(int)index1].Checked = false;
                    this.cboOutputClock[(int)index1].Enabled = false;
                    this.dtpOutputClock[(int)index1].Enabled = false;
                }
                else
                {
                    this.chkOutputClock[(int)index1].Checked = true;
                    this.cboOutputClock[(int)index1].Enabled = true;
                    this.dtpOutputClock[(int)index1].Enabled = true;
                }
                locRegAddr1 += (ushort)3;
                ++index1;
            }
            while (index1 < (byte)16);
            ushort locRegAddr2 = 832;
            byte index2 = 0;
            do
            {
                this.dtpOutputInterval[(int)index2].Text = this.ScrnSup.CF_GetTime(locRegAddr2);
                locRegAddr2 += (ushort)3;
                ++index2;
            }
            while (index2 < (byte)4);
            // Entries 16 to 23 come from a separate block at 672 to 693. They continue the same
            // control arrays, so each array needs at least 24 elements.
            ushort locRegAddr3 = 672;
            byte index3 = 16;
            do
            {
                string locTimeString;
                byte locWeekDay;
                this.ScrnSup.CF_GetDayTime(locRegAddr3, out locWeekDay, out locTimeString);
                this.cboOutputClock[(int)index3].SelectedIndex = (int)locWeekDay;
                this.dtpOutputClock[(int)index3].Text = locTimeString;
                if ((int)locWeekDay == 9)
                {
                    this.chkOutputClock[(int)index3].Checked = false;
                    this.cboOutputClock[(int)index3].Enabled = false;
                    this.dtpOutputClock[(int)index3].Enabled = false;
                }
                else
                {
                    this.chkOutputClock[(int)index3].Checked = true;
                    this.cboOutputClock[(int)index3].Enabled = true;
                    this.dtpOutputClock[(int)index3].Enabled = true;
                }
                locRegAddr3 += (ushort)3;
                ++index3;
            }
            while (index3 < (byte)24);
            // The clock and interval duration boxes at each index show the same delay-off value:
            // OC1, OC2, relay 1 and relay 2 in order.
            this.txtClockDuration[0].Text = this.ScrnSup.CF_OC1DelayOffSec.ToString();
            this.txtClockDuration[1].Text = this.ScrnSup.CF_OC2DelayOffSec.ToString();
            this.txtClockDuration[2].Text = this.ScrnSup.CF_Rly1DelayOffSec.ToString();
            this.txtClockDuration[3].Text = this.ScrnSup.CF_Rly2DelayOffSec.ToString();
            this.txtIntervalDuration[0].Text = this.ScrnSup.CF_OC1DelayOffSec.ToString();
            this.txtIntervalDuration[1].Text = this.ScrnSup.CF_OC2DelayOffSec.ToString();
            this.txtIntervalDuration[2].Text = this.ScrnSup.CF_Rly1DelayOffSec.ToString();
            this.txtIntervalDuration[3].Text = this.ScrnSup.CF_Rly2DelayOffSec.ToString();
        }
    }
}

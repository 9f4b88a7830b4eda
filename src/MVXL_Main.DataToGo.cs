/*
 * Copies the operator's edits from the form's text boxes into the ScrnSup configuration fields,
 * builds the factory-only model check boxes for the current SFT type, maps stored byte codes to
 * combo box indexes, and refreshes the unit-dependent displays. update_data_togo raises
 * NoEnteryMesg, then walks every field in a fixed order and writes a value only when
 * handle_text_entry or handle_numeric_entry returns 0 for that control. Which fields it visits
 * depends on ScrnSup.ID_SFT and, for the off-delay fields, on each output's alarm mode.
 * factory_use_setup and update_units read the same ScrnSup state to rebuild and relabel controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UsbLibrary;

namespace MeterView_XL
{
	public partial class MVXL_Main : Form
	{
		/// <summary>
		/// Each field is committed independently, so a field whose handler does not return 0 keeps
		/// its old ScrnSup value while the rest are still saved. NoEnteryMesg stays true for the
		/// whole pass and is cleared only after the last field.
		/// </summary>
		private void update_data_togo()
		{
			NoEnteryMesg = true;
			if (handle_text_entry(txtDispRateName, '\r') == 0)
				ScrnSup.CF_PV1CustomUnits = pad_text_to_meter(txtDispRateName);
			// Runs after the txtDispRateName check, so when the scale units are CUSTOM, a valid
			// unit name overwrites CF_PV1CustomUnits. The padded result is copied back into
			// txtDispRateName so that both boxes show the same text.
			if (cboScaleUnits.Text == "CUSTOM" && handle_text_entry(txtUnitName, '\r') == 0)
			{
				ScrnSup.CF_PV1CustomUnits = pad_text_to_meter(txtUnitName);
				txtDispRateName.Text = ScrnSup.CF_PV1CustomUnits;
			}

			if (handle_text_entry(txtDispTotalName, '\r') == 0)
				ScrnSup.CF_TotalCustomUnits = pad_text_to_meter(txtDispTotalName);
			if (handle_text_entry(txtDispGTotalName, '\r') == 0)
				ScrnSup.CF_GTotalCustomUnits = pad_text_to_meter(txtDispGTotalName);
			if (handle_numeric_entry(txtDispRateConvFactor, '\r') == 0)
			{
				// The factor typed by the operator is passed through MeterUnits.ConvertFromBase
				// with the PV1 units type and scale units before it is stored, so the stored
				// number can differ from the text shown.
				ScrnSup.CF_PV1FactorCustomUnits = (float) MeterUnits.ConvertFromBase(
					double.Parse(txtDispRateConvFactor.Text), ScrnSup.CF_PV1UnitsType, ScrnSup.CF_PV1ScaleUnits, 0, 1f);
			}

			if (handle_numeric_entry(txtDispTotalConvFactor, '\r') == 0)
				ScrnSup.CF_TotalFactorCustomUnits = float.Parse(txtDispTotalConvFactor.Text);
			if (handle_numeric_entry(txtDispGTotalConvFactor, '\r') == 0)
				ScrnSup.CF_GTotalFactorCustomUnits = float.Parse(txtDispGTotalConvFactor.Text);
			if (handle_numeric_entry(txtPOutCount1, '\r') == 0)
				set_OC_factor(float.Parse(txtPOutCount1.Text), true);
			if (handle_numeric_entry(txtPOutCount2, '\r') == 0)
				set_OC_factor(float.Parse(txtPOutCount2.Text), false);
			if (handle_numeric_entry(txtPOutSet1, '\r') == 0)
				ScrnSup.CF_OC1Setpoint = double.Parse(txtPOutSet1.Text);
			if (handle_numeric_entry(txtPOutSet2, '\r') == 0)
				ScrnSup.CF_OC2Setpoint = double.Parse(txtPOutSet2.Text);
			if (handle_numeric_entry(txtPOutReset1, '\r') == 0)
				ScrnSup.CF_OC1Resetpoint = double.Parse(txtPOutReset1.Text);
			if (handle_numeric_entry(txtPOutReset2, '\r') == 0)
				ScrnSup.CF_OC2Resetpoint = double.Parse(txtPOutReset2.Text);
			if (handle_numeric_entry(txtmAOutDisp1, '\r') == 0)
				ScrnSup.CF_DACDisp1 = float.Parse(txtmAOutDisp1.Text);
			if (handle_numeric_entry(txtmAOutOutput1, '\r') == 0)
				ScrnSup.CF_DACOut1 = float.Parse(txtmAOutOutput1.Text);
			if (handle_numeric_entry(txtmAOutDisp2, '\r') == 0)
				ScrnSup.CF_DACDisp2 = float.Parse(txtmAOutDisp2.Text);
			if (handle_numeric_entry(txtmAOutOutput2, '\r') == 0)
				ScrnSup.CF_DACOut2 = float.Parse(txtmAOutOutput2.Text);
			if (handle_numeric_entry(txtCutoff, '\r') == 0)
				ScrnSup.CF_Cutoff = float.Parse(txtCutoff.Text);
			// Stored in tenths of a percent, so 2.5 becomes 25. The value is rounded to the
			// nearest tenth.
			if (handle_numeric_entry(txtBypass, '\r') == 0)
				ScrnSup.CF_FilterTenthPercent = (ushort) Math.Round(float.Parse(txtBypass.Text) * 10.0);
			if (handle_text_entry(txtTopCustTag, '\r') == 0)
				ScrnSup.CF_Tag = pad_text_to_meter(txtTopCustTag);
			// Both bar graph scale boxes trigger the same recalculation, so calc_BG_settings runs
			// twice when both have been edited.
			if (handle_numeric_entry(txtBGScale0, '\r') == 0)
				calc_BG_settings();
			if (handle_numeric_entry(txtBGScale100, '\r') == 0)
				calc_BG_settings();
			if (handle_numeric_entry(txtPOutOnDelay1, '\r') == 0)
				ScrnSup.CF_OC1DelayOnSec = uint.Parse(txtPOutOnDelay1.Text);
			// On SFT 133, when OC1 is in CLOCK or INTERVAL mode, its off time comes from slot 0 of
			// the clock or interval duration boxes. Otherwise it comes from the ordinary off-delay
			// box. Slots 1, 2 and 3 serve OC2, relay 1 and relay 2 in the blocks below.
			if (ScrnSup.CF_OC1AlarmMode == (byte) AlarmMode.CLOCK && ScrnSup.ID_SFT == 133)
			{
				if (handle_numeric_entry(txtClockDuration[0], '\r') == 0)
					ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtClockDuration[0].Text);
			}
			else if (ScrnSup.CF_OC1AlarmMode == (byte) AlarmMode.INTERVAL && ScrnSup.ID_SFT == 133)
			{
				if (handle_numeric_entry(txtIntervalDuration[0], '\r') == 0)
					ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtIntervalDuration[0].Text);
			}
			else if (handle_numeric_entry(txtPOutOffDelay1, '\r') == 0)
				ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtPOutOffDelay1.Text);
			if (handle_numeric_entry(txtPOutOnDelay2, '\r') == 0)
				ScrnSup.CF_OC2DelayOnSec = uint.Parse(txtPOutOnDelay2.Text);
			if (ScrnSup.CF_OC2AlarmMode == (byte) AlarmMode.CLOCK && ScrnSup.ID_SFT == 133)
			{
				if (handle_numeric_entry(txtClockDuration[1], '\r') == 0)
					ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtClockDuration[1].Text);
			}
			else if (ScrnSup.CF_OC2AlarmMode == (byte) AlarmMode.INTERVAL && ScrnSup.ID_SFT == 133)
			{
				if (handle_numeric_entry(txtIntervalDuration[1], '\r') == 0)
					ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtIntervalDuration[1].Text);
			}
			else if (handle_numeric_entry(txtPOutOffDelay2, '\r') == 0)
				ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtPOutOffDelay2.Text);
			if (handle_text_entry(txtPOutMessage1, '\r') == 0)
				ScrnSup.CF_OC1AlarmMessage = pad_text_to_meter(txtPOutMessage1);
			if (handle_text_entry(txtPOutMessage2, '\r') == 0)
				ScrnSup.CF_OC2AlarmMessage = pad_text_to_meter(txtPOutMessage2);
			if (handle_text_entry(txtROutMessage1, '\r') == 0)
				ScrnSup.CF_Rly1AlarmMessage = pad_text_to_meter(txtROutMessage1);
			if (handle_text_entry(txtROutMessage2, '\r') == 0)
				ScrnSup.CF_Rly2AlarmMessage = pad_text_to_meter(txtROutMessage2);
			if (handle_numeric_entry(txtROutAltTime1, '\r') == 0)
				ScrnSup.CF_PumpAltSec = uint.Parse(txtROutAltTime1.Text);
			if (handle_numeric_entry(txtPOutTimerOn1, '\r') == 0)
				ScrnSup.CF_OC1TimerOnSec = uint.Parse(txtPOutTimerOn1.Text);
			if (handle_numeric_entry(txtPOutTimerOff1, '\r') == 0)
				ScrnSup.CF_OC1TimerOffSec = uint.Parse(txtPOutTimerOff1.Text);
			if (handle_numeric_entry(txtPOutTimerOn2, '\r') == 0)
				ScrnSup.CF_OC2TimerOnSec = uint.Parse(txtPOutTimerOn2.Text);
			if (handle_numeric_entry(txtPOutTimerOff2, '\r') == 0)
				ScrnSup.CF_OC2TimerOffSec = uint.Parse(txtPOutTimerOff2.Text);
			if (handle_numeric_entry(txtROutSet1, '\r') == 0)
				ScrnSup.CF_Rly1Setpoint = double.Parse(txtROutSet1.Text);
			if (handle_numeric_entry(txtROutReset1, '\r') == 0)
				ScrnSup.CF_Rly1Resetpoint = double.Parse(txtROutReset1.Text);
			if (handle_numeric_entry(txtROutSet2, '\r') == 0)
				ScrnSup.CF_Rly2Setpoint = double.Parse(txtROutSet2.Text);
			if (handle_numeric_entry(txtROutReset2, '\r') == 0)
				ScrnSup.CF_Rly2Resetpoint = double.Parse(txtROutReset2.Text);
			if (handle_numeric_entry(txtROutOnDelay1, '\r') == 0)
				ScrnSup.CF_Rly1DelayOnSec = uint.Parse(txtROutOnDelay1.Text);
			if (ScrnSup.CF_Rly1AlarmMode == (byte) AlarmMode.CLOCK && ScrnSup.ID_SFT == 133)
			{
				if (handle_numeric_entry(txtClockDuration[2], '\r') == 0)
					ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtClockDuration[2].Text);
			}
			else if (ScrnSup.CF_Rly1AlarmMode == (byte) AlarmMode.INTERVAL && ScrnSup.ID_SFT == 133)
			{
				if (handle_numeric_entry(txtIntervalDuration[2], '\r') == 0)
					ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtIntervalDuration[2].Text);
			}
			else if (handle_numeric_entry(txtROutOffDelay1, '\r') == 0)
				ScrnSup.CF_Rly1DelayOffSec = uint.Parse(txtROutOffDelay1.Text);
			if (handle_numeric_entry(txtROutOnDelay2, '\r') == 0)
				ScrnSup.CF_Rly2DelayOnSec = uint.Parse(txtROutOnDelay2.Text);
			if (ScrnSup.CF_Rly2AlarmMode == (byte) AlarmMode.CLOCK && ScrnSup.ID_SFT == 133)
			{
				if (handle_numeric_entry(txtClockDuration[3], '\r') == 0)
					ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtClockDuration[3].Text);
			}
			else if (ScrnSup.CF_Rly2AlarmMode == (byte) AlarmMode.INTERVAL && ScrnSup.ID_SFT == 133)
			{
				if (handle_numeric_entry(txtIntervalDuration[3], '\r') == 0)
					ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtIntervalDuration[3].Text);
			}
			else if (handle_numeric_entry(txtROutOffDelay2, '\r') == 0)
				ScrnSup.CF_Rly2DelayOffSec = uint.Parse(txtROutOffDelay2.Text);
			if (handle_numeric_entry(txtRly1SampleCount, '\r') == 0)
				ScrnSup.CF_Rly1SampCount = float.Parse(txtRly1SampleCount.Text);
			if (handle_numeric_entry(txtRly2SampleCount, '\r') == 0)
				ScrnSup.CF_Rly2SampCount = float.Parse(txtRly2SampleCount.Text);
			if (handle_numeric_entry(txtRly1SampleTime, '\r') == 0)
				ScrnSup.CF_Rly1SampleTimeSec = uint.Parse(txtRly1SampleTime.Text);
			if (handle_numeric_entry(txtRly2SampleTime, '\r') == 0)
				ScrnSup.CF_Rly2SampleTimeSec = uint.Parse(txtRly2SampleTime.Text);
			if (handle_numeric_entry(txtROutTimerOn1, '\r') == 0)
				ScrnSup.CF_Rly1TimerOnSec = uint.Parse(txtROutTimerOn1.Text);
			if (handle_numeric_entry(txtROutTimerOn2, '\r') == 0)
				ScrnSup.CF_Rly2TimerOnSec = uint.Parse(txtROutTimerOn2.Text);
			if (handle_numeric_entry(txtROutTimerOff1, '\r') == 0)
				ScrnSup.CF_Rly1TimerOffSec = uint.Parse(txtROutTimerOff1.Text);
			if (handle_numeric_entry(txtROutTimerOff2, '\r') == 0)
				ScrnSup.CF_Rly2TimerOffSec = uint.Parse(txtROutTimerOff2.Text);
			if (handle_numeric_entry(txtRlyPreset1, '\r') == 0)
				ScrnSup.CF_Rly1BatchPreset = double.Parse(txtRlyPreset1.Text);
			if (handle_numeric_entry(txtRlyMaxPreset1, '\r') == 0)
				ScrnSup.CF_BatchPresetMax = double.Parse(txtRlyMaxPreset1.Text);
			if (handle_numeric_entry(txtRlyPreclose2, '\r') == 0)
				ScrnSup.CF_Rly2BatchPreset = double.Parse(txtRlyPreclose2.Text);
			if (handle_numeric_entry(txtBatchDelay1, '\r') == 0)
				ScrnSup.CF_BatchAutoDelaySec = uint.Parse(txtBatchDelay1.Text);
			if (handle_text_entry(txtSystemTag, '\r') == 0)
				ScrnSup.CF_SysTag = pad_text_to_meter(txtSystemTag);
			// Ends any edit still open in the scale grid, so a cell the operator is typing in is
			// committed together with the text fields.
			dgvScaleData.EndEdit();
			// Only one branch runs. Models other than SFT 133 take the PV2 units, the scale
			// exponent and the RHT dimensions. SFT 133 takes the pulse gates, the K factor and the
			// Modbus settings.
			if (ScrnSup.ID_SFT != 133)
			{
				if (handle_text_entry(txtDispPV2Name, '\r') == 0)
					ScrnSup.CF_PV2CustomUnits = pad_text_to_meter(txtDispPV2Name);
				if (handle_numeric_entry(txtPV2DispRateConvFactor, '\r') == 0)
				{
					ScrnSup.CF_PV2FactorCustomUnits = (float) MeterUnits.ConvertFromBase(
						double.Parse(txtPV2DispRateConvFactor.Text), ScrnSup.CF_PV2UnitsType, ScrnSup.CF_PV2ScaleUnits,
						0, 1f);
				}

				// As with PV1, this check follows the txtDispPV2Name check, so a valid CUSTOM unit
				// name wins and is echoed back into the PV2 display name box.
				if (cboPV2ScaleUnits.Text == "CUSTOM" && handle_text_entry(txtPV2UnitName, '\r') == 0)
				{
					ScrnSup.CF_PV2CustomUnits = pad_text_to_meter(txtPV2UnitName);
					txtDispPV2Name.Text = ScrnSup.CF_PV2CustomUnits;
				}

				if (handle_numeric_entry(txtScaleExpo, '\r') == 0)
					ScrnSup.CF_PV1Exponent = float.Parse(txtScaleExpo.Text);
				if (handle_numeric_entry(txtRHTDiameter, '\r') == 0)
					ScrnSup.CF_RhtDiam = float.Parse(txtRHTDiameter.Text);
				if (handle_numeric_entry(txtRHTLength, '\r') == 0)
					ScrnSup.CF_RhtLen = float.Parse(txtRHTLength.Text);
				dgvPV2Scale.EndEdit();
			}
			else
			{
				if (handle_numeric_entry(txtLowGate, '\r') == 0)
				{
					ScrnSup.CF_PulseLowGate = short.Parse(txtLowGate.Text);
					// Keeps the high gate at least one above the low gate. For example, with low
					// set to 50 and high at 40, high becomes 51 and its text box is updated to
					// match.
					if (ScrnSup.CF_PulseHighGate < ScrnSup.CF_PulseLowGate + 1)
					{
						ScrnSup.CF_PulseHighGate = (short) (ScrnSup.CF_PulseLowGate + 1);
						txtHighGate.Text = ScrnSup.CF_PulseHighGate.ToString();
					}
				}

				// Editing the high gate is checked against the same rule, so an entry of 30 with
				// low 50 is raised to 51.
				if (handle_numeric_entry(txtHighGate, '\r') == 0)
				{
					ScrnSup.CF_PulseHighGate = short.Parse(txtHighGate.Text);
					if (ScrnSup.CF_PulseHighGate < ScrnSup.CF_PulseLowGate + 1)
					{
						ScrnSup.CF_PulseHighGate = (short) (ScrnSup.CF_PulseLowGate + 1);
						txtHighGate.Text = ScrnSup.CF_PulseHighGate.ToString();
					}
				}

				// The K factor is converted with a fixed units type of 5, and the scale is taken
				// from the position currently selected in cboKFactUnit, cast to a byte.
				if (handle_numeric_entry(txtKFactor, '\r') == 0)
					ScrnSup.CF_PulseKFactor = (float) MeterUnits.ConvertFromBase(double.Parse(txtKFactor.Text), 5,
						(byte) cboKFactUnit.SelectedIndex, 0, 1f);
				if (handle_text_entry(txtModbusTag, '\r') == 0)
					ScrnSup.CF_ModbusTag = pad_text_to_meter(txtModbusTag);
				if (handle_numeric_entry(txtXmitDelay, '\r') == 0)
					ScrnSup.CF_ModbusDelay = byte.Parse(txtXmitDelay.Text);
			}

			NoEnteryMesg = false;
		}

		/// <summary>
		/// Rebuilds the column of model check boxes on the factory panel for SFT 124, 125 or 133,
		/// with one box per entry in that model list. The boxes are stacked 25 units apart starting
		/// at y = 80, then scaled by HeightFactor, so the third box sits at 130 × HeightFactor.
		/// AutoCheck is off, so a click does not toggle a box by itself, and MModels_Click receives
		/// it. For any other ID_SFT nothing is built and ModelCount, lblSFT and panel visibility
		/// are left unchanged. MModels must hold at least as many slots as the longest model list.
		/// </summary>
		public void factory_use_setup()
		{
			int index;
			float locY;
			float xloc;
			// The dispose loop uses the previous ModelCount, so it must run before any case below
			// assigns the new count. Slot 0 being null marks the first call, when nothing has been
			// built yet.
			if (MModels[0] != null)
			{
				for (index = 0; index < ModelCount; ++index)
					MModels[index].Dispose();
			}

			xloc = 15f;
			locY = 80f;
			switch ((int) ScrnSup.ID_SFT)
			{
				case 124:
					lblSFT.Text = "SFT124";
					ModelCount = ScrnSup.Model_SFT124.Length;
					for (index = 0; index < ScrnSup.Model_SFT124.Length; ++index)
					{
						MModels[index] = new CheckBox()
						{
							Name = "chk" + ScrnSup.Model_SFT124[index].modelString,
							Text = ScrnSup.Model_SFT124[index].modelString,
							Tag = (object) index,
							AutoCheck = false,
							Height = (int) ((double) HeightFactor * 25.0),
							Width = (int) ((double) WidthFactor * 130.0),
							ForeColor = Color.FromArgb(0, 82, 186),
							Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0),
							Location = new Point((int) (xloc * WidthFactor),
								(int) (locY * HeightFactor))
						};
						MModels[index].Click += MModels_Click;
						panFactoryUseOnly.Controls.Add(MModels[index]);
						locY += 25f;
					}

					// The power option panel and chkMMod are hidden for SFT 124 and 125 and shown
					// only for SFT 133.
					panPowerOption.Visible = false;
					chkMMod.Visible = false;
					break;
				case 125:
					lblSFT.Text = "SFT125";
					ModelCount = ScrnSup.Model_SFT125.Length;
					for (index = 0; index < ScrnSup.Model_SFT125.Length; ++index)
					{
						MModels[index] = new CheckBox()
						{
							Name = "chk" + ScrnSup.Model_SFT125[index].modelString,
							Text = ScrnSup.Model_SFT125[index].modelString,
							Tag = (object) index,
							AutoCheck = false,
							Height = (int) ((double) HeightFactor * 25.0),
							Width = (int) ((double) WidthFactor * 130.0),
							ForeColor = Color.FromArgb(0, 82, 186),
							Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0),
							Location = new Point((int) (xloc * WidthFactor),
								(int) (locY * HeightFactor))
						};
						MModels[index].Click += MModels_Click;
						panFactoryUseOnly.Controls.Add(MModels[index]);
						locY += 25f;
					}

					panPowerOption.Visible = false;
					chkMMod.Visible = false;
					break;
				case 133:
					lblSFT.Text = "SFT133";
					ModelCount = ScrnSup.Model_SFT133.Length;
					for (index = 0; index < ScrnSup.Model_SFT133.Length; ++index)
					{
						MModels[index] = new CheckBox()
						{
							Name = "chk" + ScrnSup.Model_SFT133[index].modelString,
							Text = ScrnSup.Model_SFT133[index].modelString,
							Tag = (object) index,
							AutoCheck = false,
							Height = (int) ((double) HeightFactor * 25.0),
							Width = (int) ((double) WidthFactor * 130.0),
							ForeColor = Color.FromArgb(0, 82, 186),
							Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0),
							Location = new Point((int) (xloc * WidthFactor),
								(int) (locY * HeightFactor))
						};
						MModels[index].Click += MModels_Click;
						panFactoryUseOnly.Controls.Add(MModels[index]);
						locY += 25f;
					}

					panPowerOption.Visible = true;
					chkMMod.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Returns the position of locTarget in locMap, and reads at most 100 entries. A 0xFF entry
		/// ends the list and yields 0, and so does a miss within 100 entries. For example, with {3,
		/// 7, 255}, a target of 7 returns 1 and a target of 9 returns 0. A result of 0 therefore
		/// cannot tell a match in the first slot from a miss. The map needs a 0xFF entry or at
		/// least 100 entries, otherwise indexing runs past its end and throws.
		/// </summary>
		private byte find_cbo_value(byte[] locMap, byte locTarget)
		{
			byte mapIndex;
			for (mapIndex = 0; mapIndex < (byte) 100; ++mapIndex)
			{
				if ((int) locMap[(int) mapIndex] == (int) locTarget)
					return mapIndex;
				if ((int) locMap[(int) mapIndex] == (int) byte.MaxValue)
					return 0;
			}

			return 0;
		}

		/// <summary>
		/// Scans the whole array with no terminator and returns the first matching position, so
		/// with duplicate codes the earliest one wins. A miss returns 0.
		/// </summary>
		private int find_cbo_from_map(byte[] locMap, byte locValue)
		{
			for (int arrayIndex = 0; arrayIndex < locMap.Length; ++arrayIndex)
			{
				if ((int) locValue == (int) locMap[arrayIndex])
					return arrayIndex;
			}

			return 0;
		}

		/// <summary>
		/// If the index is rejected, the catch selects the first item, or -1 when the list is
		/// empty. For example, asking for index 5 in a three-item list leaves item 0 selected.
		/// </summary>
		public void set_cbo_index(ComboBox tstControl, int cboIndex)
		{
			try
			{
				tstControl.SelectedIndex = cboIndex;
			}
			catch (Exception)
			{
				if (tstControl.Items.Count != 0)
					tstControl.SelectedIndex = 0;
				else
					tstControl.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Same fallback as the two-argument version, but reports the outcome: true when the
		/// requested index was applied, false when the fallback selection was used instead.
		/// </summary>
		public bool set_cbo_index(ComboBox tstControl, int cboIndex, bool noMessage)
		{
			try
			{
				tstControl.SelectedIndex = cboIndex;
				return true;
			}
			catch (Exception)
			{
				if (tstControl.Items.Count != 0)
					tstControl.SelectedIndex = 0;
				else
					tstControl.SelectedIndex = -1;
				return false;
			}
		}

		/// <summary>
		/// Redraws the pulse and relay output screens for both channels, passing true for the first
		/// channel of each pair. It then refreshes the mA display values, the cutoff, the bar graph
		/// settings and the custom factor label.
		/// </summary>
		public void update_units()
		{
			fix_pulse_out_screen(ScrnSup.CF_OC1PulseMode, ScrnSup.CF_OC1AlarmMode, true, true);
			fix_pulse_out_screen(ScrnSup.CF_OC2PulseMode, ScrnSup.CF_OC2AlarmMode, false, true);
			fix_relay_out_screen(ScrnSup.CF_Rly1Mode, ScrnSup.CF_Rly1AlarmMode, true, true);
			fix_relay_out_screen(ScrnSup.CF_Rly2Mode, ScrnSup.CF_Rly2AlarmMode, false, true);
			// The mA display values and their unit labels are refreshed only when CF_DacMode is
			// below 3. Both labels take their units from the same mADispSrc.
			if (ScrnSup.CF_DacMode < (byte) 3)
			{
				txtmAOutDisp1.Text = ScrnSup.CF_DACDisp1.ToString();
				lblmAOutDispU1.Text = ScrnSup.get_units(ScrnSup.mADispSrc);
				txtmAOutDisp2.Text = ScrnSup.CF_DACDisp2.ToString();
				lblmAOutDispU2.Text = ScrnSup.get_units(ScrnSup.mADispSrc);
			}

			// The cutoff is formatted with the decimal places chosen by formatDP for its box, and
			// its unit label comes from cutoffSrc.
			txtCutoff.Text = ScrnSup.CF_Cutoff.ToString(formatDP(txtCutoff));
			lblCutoffU.Text = ScrnSup.get_units(ScrnSup.cutoffSrc);
			fill_BG_settings();
			fix_custom_fact_label();
		}
	}
}

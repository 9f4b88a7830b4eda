/*
 * Refreshes the relay-output page of the main form for one of two relays, and gives small helpers
 * that reset command flags and their button images. fix_relay_out_screen binds local names to one
 * relay's controls, gets that relay's output type from the raw mode or from its type combo box,
 * and keeps relay 2's type list in step with relay 1's batch choice. It then hides every optional
 * panel and shows and positions only those the type and alarm choice need, loading set points and
 * units from ScrnSup. It writes shared ScrnSup fields such as relay sources and relay 2's mode and
 * alarm mode, and its return value tells the caller when relay 2's settings were overwritten. Each
 * clear_ method sets one flag field to false and puts back its picture box's normal image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Resources;

namespace MeterView_XL
{
    public partial class MVXL_Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns true when this refresh overwrote relay 2's mode or alarm mode to keep the two
		/// relays consistent. relayMode and alarmMode are raw mode bytes, whichRly true picks relay
		/// 1's controls and false relay 2's, and findType true means the screen is built from
		/// stored modes rather than from the current combo box choices.
		/// </summary>
		private bool fix_relay_out_screen(byte relayMode, byte alarmMode, bool whichRly, bool findType)
		{
			TextBox setpoint, resetpoint, sampleCount;
			// These start as null because only one relay has each of them: preset and maxPreset
			// exist for relay 1 and preclose for relay 2. Code further down reads each one only on
			// its own relay's path.
			TextBox preset = null;
			TextBox maxPreset = null;
			TextBox preclose = null;
			ComboBox outType, outFunction, outAlarm;
			Label outReset, alarmUnits, outFunc, outSet, setUnits;
			Label preMaxPreset = null;
			Label lblPreset, pumpFunc, batchFunc, sampleCountUnits;
			Panel pnlAlarm, pnlTimer, pnlDelay, pnlAlarmFlags, pumpCtrl, pnlSample, pnlBatch;
			Panel altPumpTime = null;
			Panel pnlReset, pnlBatchCount, pnlClock, pnlInterval, pnlManual; 
			byte rOutType, rOutFunc, rOutAlarm, rOutSource;
			bool alarmErr = false;

			// Binds the shared local names to one relay's controls, so the rest of the method can
			// serve both relays through the same variables.
			if (whichRly)
			{
				outType = cboROutType1;
				outFunction = cboROutFunction1;
				outAlarm = cboROutAlarm1;
				outFunc = lblROutFunction1;
				pnlAlarm = panRly1Alarm;
				pnlReset = panRly1ResetAction;

				outSet = lblROutSet1;
				outReset = lblROutReset1;
				alarmUnits = lblROutResetU1;
				setUnits = lblROutSetU1;

				setpoint = txtROutSet1;
				resetpoint = txtROutReset1;

				pnlDelay = panRly1Delay;
				pnlAlarmFlags = panRly1AlarmFlags;
				pnlTimer = panRly1Timer;
				pnlSample = panRly1Sample;
				sampleCount = txtRly1SampleCount;
				sampleCountUnits = lblRly1SCU;
				pumpCtrl = panRly1PumpCtrl;
				pnlBatch = panRly1Batch;
				lblPreset = lblPresetU1;
				preMaxPreset = lblMaxPresetU1;
				preset = txtRlyPreset1;
				maxPreset = txtRlyMaxPreset1;
				batchFunc = lblBatchFunc1;
				pnlBatchCount = panBatchCount1;
				pumpFunc = lblPumpFunc1;
				altPumpTime = panPumpAltTime1;
				pnlClock = panRly1Clock;
				pnlInterval = panRly1Interval;
				pnlManual = panRly1Manual;
			}
			else
			{
				outType = cboROutType2;
				outFunction = cboROutFunction2;
				outAlarm = cboROutAlarm2;
				outFunc = lblROutFunction2;
				pnlAlarm = panRly2Alarm;
				pnlReset = panRly2ResetAction;

				outSet = lblROutSet2;
				outReset = lblROutReset2;
				alarmUnits = lblROutResetU2;
				setUnits = lblROutSetU2;

				setpoint = txtROutSet2;
				resetpoint = txtROutReset2;

				pnlDelay = panRly2Delay;
				pnlAlarmFlags = panRly2AlarmFlags;
				pnlTimer = panRly2Timer;
				pnlSample = panRly2Sample;
				sampleCount = txtRly2SampleCount;
				sampleCountUnits = lblRly2SCU;
				pumpCtrl = panRly2PumpCtrl;
				pnlBatch = panRly2Batch;
				lblPreset = lblPresetU2;
				preclose = txtRlyPreclose2;
				batchFunc = lblBatchFunc2;
				pnlBatchCount = panBatchCount2;
				pumpFunc = lblPumpFunc2;
				pnlClock = panRly2Clock;
				pnlInterval = panRly2Interval;
				pnlManual = panRly2Manual;
			}

			// With findType, the output type comes from the raw relayMode through a table chosen
			// by ScrnSup.ID_SFT, and the type combo box is refilled to match. Without findType,
			// the type is read back from the item the user selected, through that relay's type
			// map.
			if (findType)
			{
				if (ScrnSup.ID_SFT == 133)
				{
					rOutType = RelayMode133[relayMode];
				}
				else
				{
					rOutType = RelayMode124[relayMode];
				}

				if (whichRly)
				{
					cbo_selects(ScrnSup.ROutType, ScrnSup.ROut1TypeMap, outType, rOutType);
				}
				else
				{
					cbo_selects(ScrnSup.ROutType, ScrnSup.ROut2TypeMap, outType, rOutType);
				}
			}
			else
			{
				if (whichRly) 
				{
					rOutType = ScrnSup.ROut1TypeMap[outType.SelectedIndex];
				}
				else 
				{
					rOutType = ScrnSup.ROut2TypeMap[outType.SelectedIndex];
				}
			}

			// Only relay 2's type list may offer "batch", and only while relay 1 is on batch (type
			// 5). holdType keeps relay 2's visible choice so that it can be selected again after
			// its list is rebuilt.
			string holdType;

			if (whichRly)
			{
				holdType = cboROutType2.Text;
				// Relay 1 has just become batch but relay 2's list has no "batch" entry. The list
				// is refilled with the full type set and relay 2's earlier choice is restored.
				if ((rOutType == 5) && (cboROutType2.FindStringExact("batch") == -1))
				{
					if (ScrnSup.ID_SFT == 133) 
					{ 
						cbo_selects(ScrnSup.ROutTypePulse, ScrnSup.ROut2TypeMap, cboROutType2, 0);
					}
					else 
					{
						cbo_selects(ScrnSup.ROutTypeRate, ScrnSup.ROut2TypeMap, cboROutType2, 0);
					}

					cboROutType2.SelectedIndex = cboROutType2.FindStringExact(holdType);
				}
				else if ((rOutType != 5) && (cboROutType2.FindStringExact("batch") != -1))
				{
					if (cboROutType2.Text == "batch") 
					{ 
						holdType = "disable";
						ScrnSup.CF_Rly2Mode = 0;
						alarmErr = true;
					}

					if (ScrnSup.ID_SFT == 133)
					{
						cbo_selects(ScrnSup.ROutTypePulse2NB, ScrnSup.ROut2TypeMap, cboROutType2, 0);
					}
					else
					{
						cbo_selects(ScrnSup.ROutTypeRate2NB, ScrnSup.ROut2TypeMap, cboROutType2, 0);
					}
					cboROutType2.SelectedIndex = cboROutType2.FindStringExact(holdType);
				}
			}
			else
			{
				// Relay 2's own refresh applies the same rule: if relay 1's text is not "batch",
				// relay 2 loses the batch entry. A relay 2 still set to batch falls back to type 0
				// and "disable".
				holdType = cboROutType2.Text;

				if ((cboROutType1.Text != "batch") && (cboROutType2.FindStringExact("batch") != -1))
				{
					if (cboROutType2.Text == "batch")
					{
						rOutType = 0;
						holdType = "disable";
						ScrnSup.CF_Rly2Mode = 0;
					}
					if (ScrnSup.ID_SFT == 133)
					{
						cbo_selects(ScrnSup.ROutTypePulse2NB, ScrnSup.ROut2TypeMap, outType, rOutType);
					}
					else
					{
						cbo_selects(ScrnSup.ROutTypeRate2NB, ScrnSup.ROut2TypeMap, outType, rOutType);
					}
					cboROutType2.SelectedIndex = cboROutType2.FindStringExact(holdType);
				}
			}

			// These first function and alarm selections are provisional. Each case in the switch
			// below fills the lists again with the entries that suit its output type.
			rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncOff, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);

			// An alarmMode of 5 on non-133 units, or 6 on 133 units, is given the "off" alarm list
			// instead of the normal alarm type list.
			if ((ScrnSup.ID_SFT != 133) && (alarmMode == 5))
			{
				rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAlarmOff, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, 5, whichRly);
			}
			else if ((ScrnSup.ID_SFT == 133) && (alarmMode == 6))
			{
				rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAlarmOffPulse, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, 6, whichRly);
			}
			else
			{
				rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAlarmType, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, alarmMode, whichRly);
			}


			// Every optional control is hidden first, so each case only has to show what it uses,
			// and nothing from the previous type stays on screen.
			outFunction.Visible = false;
			outAlarm.Visible = false;
			outAlarm.Enabled = true;
			outFunc.Visible = false;
			outReset.Visible = false;
			alarmUnits.Visible = false;
			resetpoint.Visible = false;
			pnlAlarm.Visible = false;
			pnlDelay.Visible = false;
			pnlAlarmFlags.Visible = false;
			pnlTimer.Visible = false;
			pumpCtrl.Visible = false;
			pnlReset.Visible = false;
			pnlSample.Visible = false;
			pnlBatch.Visible = false;
			pnlBatchCount.Visible = false;
			batchFunc.Visible = false;
			pumpFunc.Visible = false;

			// Only relay 1 has an alternate pump time panel. altPumpTime is left null for relay 2.
			if (whichRly)
			{
				panPumpAltTime1.Visible = false;
			}

			pnlClock.Visible = false;
			pnlInterval.Visible = false;
			pnlManual.Visible = false;
			if (whichRly)
			{
				if (rOutType == 5)
				{
					txtBatchWarnning1.Visible = true;
				}
				else
				{
					txtBatchWarnning1.Visible = false;
				}
			}

			// Positions are design coordinates scaled by HeightFactor and WidthFactor and then
			// truncated to int. For example, a Top of 66 with a HeightFactor of 1.5 gives 99.
			switch (rOutType)
			{ 

			  case 0:
					rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncOff, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					// This call is made again just below with the list that matches the unit type,
					// and that second result is the one kept.
					rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAlarmOff, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, 0, whichRly);
					if (ScrnSup.ID_SFT != 133)
					{
						rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAlarmOff, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, 0, whichRly);
					}
					else
					{
						rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAlarmOffPulse, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, 0, whichRly);
					}

				break;

			  case 1:
					rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncAlarm, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAlarmType, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, alarmMode, whichRly);
					outFunc.Text = "alarm function";
					outFunc.Visible = true;

					outAlarm.Top = (int)(66 * HeightFactor);
					outAlarm.Left = (int)(279 * WidthFactor);
					outAlarm.Visible = true;

					// Alarm codes are numbered differently on 133 units, so each threshold is one
					// lower there. Codes below 4 (non-133) or below 3 (133) are level alarms and
					// use the set point panels. The lowest two (or the lowest one on 133) also
					// have a separate reset point.
					if (((ScrnSup.ID_SFT != 133) && (rOutAlarm < 4)) || ((ScrnSup.ID_SFT == 133) && (rOutAlarm < 3)))
					{
						pnlDelay.Top = (int)(256 * HeightFactor);
						pnlDelay.Left = (int)(290 * WidthFactor);
						pnlDelay.Visible = true;

						pnlReset.Top = (int)(99 * HeightFactor);
						pnlReset.Left = (int)(290 * WidthFactor);
						pnlReset.Visible = true;

						pnlAlarm.Top = (int)(155 * HeightFactor);
						pnlAlarm.Left = (int)(290 * WidthFactor);
						pnlAlarm.Visible = true;

						pnlAlarmFlags.Top = (int)(375 * HeightFactor);
						pnlAlarmFlags.Left = (int)(290 * WidthFactor);
						pnlAlarmFlags.Visible = true;

						outSet.Text = "set point";

						outReset.Text = "reset point";

						if (((ScrnSup.ID_SFT != 133) && (rOutAlarm < 2)) || ((ScrnSup.ID_SFT == 133) && (rOutAlarm < 1)))
						{
							outReset.Visible = true;
							resetpoint.Visible = true;
							alarmUnits.Visible = true;
						}

						// The measurement source is worked out from the alarm's display text. It
						// is stored as the relay's source and picks the units shown beside both
						// points.
						rOutSource = get_source_from_name(outAlarm.Text);
						if (whichRly)
						{
							ScrnSup.Rly1Src = rOutSource;
							setpoint.Text = ScrnSup.CF_Rly1Setpoint.ToString(formatDP(setpoint));
							resetpoint.Text = ScrnSup.CF_Rly1Resetpoint.ToString(formatDP(resetpoint));

							// When relay 1's function code is 3 and relay 2's mode is 2, relay 2
							// is made to copy relay 1's alarm choice. Its stored alarm mode is
							// updated and the change is reported to the caller.
							if ((ScrnSup.ID_SFT != 133) && (rOutFunc == 3))
							{
								if (ScrnSup.CF_Rly2Mode == 2)
								{
								cboROutAlarm2.SelectedIndex = cboROutAlarm1.SelectedIndex;
								ScrnSup.CF_Rly2AlarmMode = ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex];
								alarmErr = true;
								}
							}
						}
						else
						{
							ScrnSup.Rly2Src = rOutSource;
							setpoint.Text = ScrnSup.CF_Rly2Setpoint.ToString(formatDP(setpoint));
							resetpoint.Text = ScrnSup.CF_Rly2Resetpoint.ToString(formatDP(resetpoint));
						}

						setUnits.Text = ScrnSup.get_units(rOutSource);
						alarmUnits.Text = ScrnSup.get_units(rOutSource);
					}
					else
					{
						// The remaining alarm codes have no set point. Code 4 (or 3 on 133) uses
						// reset, delay and flag panels, while on 133 units codes 4 and 5 use the
						// clock and interval panels.
						if (((ScrnSup.ID_SFT != 133) && (rOutAlarm == 4)) || ((ScrnSup.ID_SFT == 133) && (rOutAlarm == 3)))
						{
							pnlReset.Top = (int)(99 * HeightFactor);
							pnlReset.Left = (int)(290 * WidthFactor);
							pnlReset.Visible = true;

							pnlDelay.Top = (int)(256 * HeightFactor);
							pnlDelay.Left = (int)(290 * WidthFactor);
							pnlDelay.Visible = true;

							pnlAlarmFlags.Top = (int)(375 * HeightFactor);
							pnlAlarmFlags.Left = (int)(290 * WidthFactor);
							pnlAlarmFlags.Visible = true;
						}
						else if ((ScrnSup.ID_SFT == 133) && (rOutAlarm == 4))
						{
							pnlClock.Top = (int)(100 * HeightFactor);
							pnlClock.Left = (int)(93 * WidthFactor);
							pnlClock.Visible = true;

							pnlAlarmFlags.Top = (int)(375 * HeightFactor);
							pnlAlarmFlags.Left = (int)(290 * WidthFactor);
							pnlAlarmFlags.Visible = true;
						}
						else if ((ScrnSup.ID_SFT == 133) && (rOutAlarm == 5))
						{
							pnlInterval.Top = (int)(100 * HeightFactor);
							pnlInterval.Left = (int)(290 * WidthFactor);
							pnlInterval.Visible = true;

							pnlAlarmFlags.Top = (int)(375 * HeightFactor);
							pnlAlarmFlags.Left = (int)(290 * WidthFactor);
							pnlAlarmFlags.Visible = true;
						}
					}

				break;

			  case 2:

					// For relay 2, while relay 1's mode is 3, relay 2's alarm box is locked and
					// its function is forced to the first map entry. Its stored mode is set to
					// match.
					if (whichRly)
					{
						rOutFunc = cbo_selects(ScrnSup.ROutFuncPump1, ScrnSup.ROut1FuncMap, outFunction, relayMode);
					}
					else
					{
						rOutFunc = cbo_selects(ScrnSup.ROutFuncPump2, ScrnSup.ROut2FuncMap, outFunction, relayMode);
						if (ScrnSup.CF_Rly1Mode == 3)
						{ 
							outAlarm.Enabled = false;
							cboROutFunction2.SelectedIndex = 0;
							ScrnSup.CF_Rly2Mode = ScrnSup.ROut2FuncMap[0];
						}
						else
						{
							outAlarm.Enabled = true;
						}	
					}

					// A function code of 0 is treated as 2 so that a pump relay always gets a
					// valid pump function.
					if (rOutFunc == 0)
					{
						rOutFunc = 2;
					}

					outFunc.Text = "source";
					outFunc.Visible = true;

					if (whichRly)
					{
						pumpFunc.Visible = true;

						outFunction.Top = (int)(121 * HeightFactor);
						outFunction.Left = (int)(28 * WidthFactor);
						outFunction.Visible = true;
					
					}

					outAlarm.Top = (int)(66 * HeightFactor);
					outAlarm.Left = (int)(279 * WidthFactor);
					outAlarm.Visible = true;

					outSet.Text = "pump on";
					outReset.Text = "pump off";

					if (rOutFunc == 2)
					{
						rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutPumpType, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, alarmMode, whichRly);
						// For relay 2 in function 2, if relay 1's mode is 3, relay 2 takes relay
						// 1's alarm selection. That selection becomes the rOutAlarm used in the
						// rest of this case.
						if (!whichRly)
						{
							if ((ScrnSup.CF_Rly1Mode == 3) && (rOutFunc == 2))
							{
								cboROutAlarm2.SelectedIndex = cboROutAlarm1.SelectedIndex;
								ScrnSup.CF_Rly2AlarmMode = ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex];
								rOutAlarm = ScrnSup.CF_Rly2AlarmMode;
							}
						}
					}
					else if (rOutFunc == 3)
					{
						// Function 3 uses the alternate pump list and shows the alternate time
						// panel. If relay 2's mode is 2, relay 2's alarm is copied from relay 1
						// and the change is reported.
						rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAltPumpType, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, alarmMode, whichRly);
						altPumpTime.Visible = true;
						if (ScrnSup.CF_Rly2Mode == 2)
						{
							cboROutAlarm2.SelectedIndex = cboROutAlarm1.SelectedIndex;
							ScrnSup.CF_Rly2AlarmMode = ScrnSup.ROut2AlarmMap[cboROutAlarm2.SelectedIndex];
							alarmErr = true;
						}

					}
					else
					{
						rOutAlarm = cbo_selects_wrapper(ScrnSup.ROutAlarmOff, ScrnSup.ROut1AlarmMap, ScrnSup.ROut2AlarmMap, outAlarm, alarmMode, whichRly);
					}

					// Pump alarm codes below 2 have both on and off points. Their units come from
					// the source recorded on each text box, not from the alarm text.
					if (rOutAlarm < 2)
					{
						pnlDelay.Visible = true;
						pnlDelay.Top = (int)(256 * HeightFactor);
						pnlDelay.Left = (int)(290 * WidthFactor);

						pnlAlarm.Top = (int)(99 * HeightFactor);
						pnlAlarm.Left = (int)(290 * WidthFactor);
						pnlAlarm.Visible = true;
	
						outReset.Visible = true;
						resetpoint.Visible = true;
						alarmUnits.Visible = true;

						rOutSource = get_source_from_name(outAlarm.Text);
						if (whichRly)
						{
							ScrnSup.Rly1Src = rOutSource;
							setpoint.Text = ScrnSup.CF_Rly1Setpoint.ToString(formatDP(setpoint));
							resetpoint.Text = ScrnSup.CF_Rly1Resetpoint.ToString(formatDP(resetpoint));
						}
						else
						{
							ScrnSup.Rly2Src = rOutSource;
							setpoint.Text = ScrnSup.CF_Rly2Setpoint.ToString(formatDP(setpoint));
							resetpoint.Text = ScrnSup.CF_Rly2Resetpoint.ToString(formatDP(resetpoint));
						}

						setUnits.Text = ScrnSup.get_units(get_source(setpoint));
						alarmUnits.Text = ScrnSup.get_units(get_source(resetpoint));
					}

				break;

			  case 3:
					if (ScrnSup.ID_SFT != 133) 
					{ 
						rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncSample, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					}
					else 
					{
						rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncPulseSample, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					}


					// Output types 3 to 7 do not use the alarm selection, so its mode is turned
					// off before their panels are shown.
					set_alaram_mode_off(whichRly, false);


					pnlSample.Top = (int)(45 * HeightFactor);
					pnlSample.Left = (int)(277 * WidthFactor);
					pnlSample.Visible = true;

					if (whichRly)
					{
						// The sample source is the sample-mode index plus 2. For example, index 0
						// gives source 2 and index 1 gives source 3, and this source sets the
						// units label.
						ScrnSup.Samp1Src = (byte)(cboRly1SampleMode.SelectedIndex + 2);
						sampleCount.Text = ScrnSup.CF_Rly1SampCount.ToString(formatDP(sampleCount));
						sampleCountUnits.Text = ScrnSup.get_units(ScrnSup.Samp1Src);
					}
					else
					{
						ScrnSup.Samp2Src = (byte)(cboRly2SampleMode.SelectedIndex + 2);
						sampleCount.Text = ScrnSup.CF_Rly2SampCount.ToString(formatDP(sampleCount));
						sampleCountUnits.Text = ScrnSup.get_units(ScrnSup.Samp2Src);
					}

				break;

			  case 4:
					if (ScrnSup.ID_SFT != 133) 
					{ 
						rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncTimer, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					}
					else 
					{
						rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncPulseTimer, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					}


					set_alaram_mode_off(whichRly, false);


					outFunc.Text = "timer function";
					outFunc.Visible = true;
					outFunction.Top = (int)(66 * HeightFactor);
					outFunction.Left = (int)(279 * WidthFactor);
					outFunction.Visible = true;

					pnlTimer.Visible = true;
					pnlTimer.Top = (int)(99 * HeightFactor);
					pnlTimer.Left = (int)(290 * WidthFactor);

				break;

			  // Batch output fixes the relay source at 2. Relay 1 shows its preset and maximum
			  // preset units, with the delay panel lower down. Relay 2 shows only preclose units,
			  // with the delay panel at 192.
			  case 5:
					if (ScrnSup.ID_SFT != 133) 
					{ 
						rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncBatch, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					}
					else 
					{
						rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncPulseBatch, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					}


					set_alaram_mode_off(whichRly, false);

					batchFunc.Visible = true;

					pnlBatchCount.Top = (int)(137 * HeightFactor);
					pnlBatchCount.Left = (int)(28 * WidthFactor);
					pnlBatchCount.Visible = true;

					pnlBatch.Top = (int)(135 * HeightFactor);
					pnlBatch.Left = (int)(310 * WidthFactor);
					pnlBatch.Visible = true;

					if (whichRly)
					{
						ScrnSup.Rly1Src = 2;
						pnlDelay.Visible = true;
						pnlDelay.Top = (int)(288 * HeightFactor);
						pnlDelay.Left = (int)(310 * WidthFactor);
						lblPreset.Text = ScrnSup.get_units(get_source(preset));
						preMaxPreset.Text = ScrnSup.get_units(get_source(maxPreset));
					}
					else
					{
						ScrnSup.Rly2Src = 2;
						pnlDelay.Visible = true;
						pnlDelay.Top = (int)(192 * HeightFactor);
						pnlDelay.Left = (int)(310 * WidthFactor);
						lblPreset.Text = ScrnSup.get_units(get_source(preclose));
					}

				break;
			
			  case 6:
					if (ScrnSup.ID_SFT != 133) 
					{ 
						rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncStopW, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					}
					else 
					{
						rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncPulseStopW, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);
					}


					set_alaram_mode_off(whichRly, false);
				break;

			  case 7:
					rOutFunc = cbo_selects_wrapper(ScrnSup.ROutFuncPulseManual, ScrnSup.ROut1FuncMap, ScrnSup.ROut2FuncMap, outFunction, relayMode, whichRly);

					set_alaram_mode_off(whichRly, false);

					pnlManual.Visible = true;
					pnlManual.Top = (int)(104 * HeightFactor);
					pnlManual.Left = (int)(52 * WidthFactor);

					// The manual on/off radio buttons follow bit 0 of the relay bits. For example,
					// bits 0x05 give 1, so "on" is checked, while 0x04 gives 0, so "off" is
					// checked.
					if (whichRly)
					{
						radROutManOn1.Checked = Convert.ToBoolean((ScrnSup.PL_Rly1Bits & 0x01));
						radROutManOff1.Checked = !Convert.ToBoolean((ScrnSup.PL_Rly1Bits & 0x01));
					}
					else
					{
						radROutManOn2.Checked = Convert.ToBoolean((ScrnSup.PL_Rly2Bits & 0x01));
						radROutManOff2.Checked = !Convert.ToBoolean((ScrnSup.PL_Rly2Bits & 0x01));
					}
				break;


			}

		// When the screen is built from stored modes, the final function and alarm codes are
		// turned back into combo box indices through the relay's maps. This happens after the
		// switch has refilled those lists.
		if (findType)
		{
			if (whichRly)
			{
				outFunction.SelectedIndex = (int)find_cbo_value(ScrnSup.ROut1FuncMap, rOutFunc);
				outAlarm.SelectedIndex = (int)find_cbo_value(ScrnSup.ROut1AlarmMap, rOutAlarm);
			}
			else
			{
				outFunction.SelectedIndex = (int)find_cbo_value(ScrnSup.ROut2FuncMap, rOutFunc);
				outAlarm.SelectedIndex = (int)find_cbo_value(ScrnSup.ROut2AlarmMap, rOutAlarm);
			}
		}
		else
		{
			// On a user-driven refresh, relay 2's alarm box is unlocked again whenever relay 1's
			// selected function code is not 3.
			if (ScrnSup.ROut1FuncMap[cboROutFunction1.SelectedIndex] != 3) cboROutAlarm2.Enabled = true;
		}


		return(alarmErr);
		}


		/// <summary>
		/// Enables or disables the initial total text box together with its set button, so the
		/// value cannot be sent while it cannot be edited.
		/// </summary>
		public void enabble_initial_Total(bool locEnb)
		{
			txtInitialTotal.Enabled = locEnb;
			picInitTotalSet.Enabled = locEnb;
		}


		public void enabble_initial_GTotal(bool locEnb)
		{
			txtInitialGTotal.Enabled = locEnb;
			picInitGTotalSet.Enabled = locEnb;
		}


		/// <summary>
		/// Clears the pending main reset command and returns all four reset buttons to their idle
		/// image.
		/// </summary>
		public void clear_main_reset()
		{
			MainResetCmd = false;
			picResetTotal.Image = global::MeterView_XL.Properties.Resources.ResetImage;
			picResetGTotal.Image = global::MeterView_XL.Properties.Resources.ResetImage;
			picResetMax.Image = global::MeterView_XL.Properties.Resources.ResetImage;
			picResetMin.Image = global::MeterView_XL.Properties.Resources.ResetImage;
		}


		/// <summary>
		/// Clears the password change flag and returns all three password buttons to their normal
		/// image.
		/// </summary>
		public void clear_PW_image()
		{
			PWChangeFlag = false;
			picPWMain.Image = global::MeterView_XL.Properties.Resources.ChangeImage;
			picPWTotal.Image = global::MeterView_XL.Properties.Resources.ChangeImage;
			picPWGTotal.Image = global::MeterView_XL.Properties.Resources.ChangeImage;
		}

		/// <summary>
		/// Clears the pending relay 1 clear request and restores its button image.
		/// </summary>
		public void clear_R1_flag()
		{
			ClearR1Flag = false;
			picClearR1.Image = global::MeterView_XL.Properties.Resources.ClearRelayImage;
		}


		/// <summary>
		/// Clears the pending set-meter-time request and restores its normal button image.
		/// </summary>
		public void clear_mtime_flag()
		{
			SetMeterTimeFlag = false;
			picSetMeterTime.Image = global::MeterView_XL.Properties.Resources.SetMeterTimeNorm;
		}


		/// <summary>
		/// Clears the pending initial total request and restores the set total button image.
		/// </summary>
		public void clear_init_total()
		{
			SetTotalInitFlag = false;
			picInitTotalSet.Image = global::MeterView_XL.Properties.Resources.SetTotalImage;
		}


		/// <summary>
		/// Clears the pending initial grand total request and restores its button image.
		/// </summary>
		public void clear_init_Gtotal()
		{
			SetGTotalInitFlag = false;
			picInitGTotalSet.Image = global::MeterView_XL.Properties.Resources.SetGTotalImage;
		}


		/// <summary>
		/// Clears the pending apply flag and restores both send buttons to their normal image.
		/// </summary>
		public void clear_send_flag()
		{
			ApplyClickFlag = false;
		    picApply.Image = global::MeterView_XL.Properties.Resources.SendImage;
			picSendLR.Image = global::MeterView_XL.Properties.Resources.SendLRImage;
		}
	}
}

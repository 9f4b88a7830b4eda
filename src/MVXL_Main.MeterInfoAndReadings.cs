/*
 * Turns meter identity, poll data and downloaded log blocks into screen text and CSV log lines,
 * and picks a default configuration file when no meter settings are read. update_ID_info sets
 * capability flags from the SFT number (124, 125 or 133) and the model tables, rebuilds the
 * meter-type and filter lists, then loads model details. load_default_config reads a last-used or
 * model-specific .mve file, then calls update_ID_info and update_config_info in that order.
 * update_poll_info fills the displays, reading labels and bar graph from ScrnSup's PL_ and BASE_
 * values, while update_PC_log and update_log append rows through GPFileIO. calc_BG_settings and
 * fill_BG_settings convert between the bar-graph scale boxes and the stored offset and gain, each
 * undoing the other.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UsbLibrary;

namespace MeterView_XL
{
	public partial class MVXL_Main : Form
	{
		/// <summary>
		/// Refreshes the form from ScrnSup's ID fields. sftMask picks which model tables feed
		/// cboMeterType: bit 1 is SFT124, bit 2 is SFT125, bit 4 is SFT133, and 7 means all three.
		/// For example, a connected meter reporting SFT 125 lists only the SFT125 models.
		/// </summary>
		public void update_ID_info()
		{
			int cnt;
			int sftMask;
			// The flags come from the model table entry at index ID_Model for the reported SFT. An
			// unknown SFT clears the flags and text boxes, and Permlock keeps its earlier value.
			switch (ScrnSup.ID_SFT)
			{
				case 124:
					sftMask = 1;
					UseTotalizer = ScrnSup.Model_SFT124[(int)ScrnSup.ID_Model].supportsTotalizer;
					UseBarGraph = ScrnSup.Model_SFT124[(int)ScrnSup.ID_Model].supportsBarGraph;
					UseFtInMeter = ScrnSup.Model_SFT124[(int)ScrnSup.ID_Model].FtInOnly;
					Permlock = ScrnSup.ID_Permlock;
					txtSFTNumber.Text = "SFT" + ScrnSup.ID_SFT.ToString();
					txtFWVersion.Text = ScrnSup.ID_Version;
					break;
				case 125:
					sftMask = 2;
					UseTotalizer = ScrnSup.Model_SFT125[(int)ScrnSup.ID_Model].supportsTotalizer;
					UseBarGraph = ScrnSup.Model_SFT125[(int)ScrnSup.ID_Model].supportsBarGraph;
					UseFtInMeter = ScrnSup.Model_SFT125[(int)ScrnSup.ID_Model].FtInOnly;
					Permlock = ScrnSup.ID_Permlock;
					txtSFTNumber.Text = "SFT" + ScrnSup.ID_SFT.ToString();
					txtFWVersion.Text = ScrnSup.ID_Version;
					break;
				case 133:
					sftMask = 4;
					UseTotalizer = ScrnSup.Model_SFT133[(int)ScrnSup.ID_Model].supportsTotalizer;
					UseBarGraph = ScrnSup.Model_SFT133[(int)ScrnSup.ID_Model].supportsBarGraph;
					UseFtInMeter = ScrnSup.Model_SFT133[(int)ScrnSup.ID_Model].FtInOnly;
					Permlock = ScrnSup.ID_Permlock;
					txtSFTNumber.Text = "SFT" + ScrnSup.ID_SFT.ToString();
					txtFWVersion.Text = ScrnSup.ID_Version;
					// Only SFT133 sets ManualOCMode and ManualRlyMode; the other cases leave them
					// as they were.
					ManualOCMode = 12;
					ManualRlyMode = 7;
					break;
				default:
					sftMask = 7;
					UseTotalizer = false;
					UseBarGraph = false;
					UseFtInMeter = false;
					txtSFTNumber.Text = "";
					txtFWVersion.Text = "";
					break;
			}
			// The meter map and layout are switched before the readings are blanked, so the new
			// layout starts with "-" in every field.
			ScrnSup.change_meter_map(ScrnSup.ID_SFT);
			update_readings_layout();
			blank_meter_readings();
			// With no meter connected, every table is listed whatever the ID says.
			if (!CommServ.MeterConnected)
				sftMask = 7;
			// The handler is detached while the list is cleared and a selection is set, so these
			// changes do not run cboMeterType_SelectedIndexChanged; it is attached again after the
			// selection is final.
			cboMeterType.SelectedIndexChanged -= new System.EventHandler(cboMeterType_SelectedIndexChanged);
			cboMeterType.Items.Clear();
			cboMeterType.SelectedIndex = -1;
			if ((sftMask & 1) != 0)
			{
				// Index 0 of each table is skipped, and entries with an empty PLModelString are
				// not added. Combo positions therefore differ from table indexes, so a match
				// selects Items.Count - 1, the item just added.
				cnt = 1;
				while (cnt < (int)ScrnSup.Model_SFT124.Length)
				{
					if (ScrnSup.Model_SFT124[cnt].PLModelString.Length > 0)
					{
						cboMeterType.Items.Add(ScrnSup.Model_SFT124[cnt].PLModelString);
						if (ScrnSup.ID_SFT == 124 & (long)ScrnSup.ID_Model == (long)cnt)
						{
							cboMeterType.SelectedIndex = cboMeterType.Items.Count - 1;
						}
					}
					checked { ++cnt; }
				}
			}
			if ((sftMask & 2) != 0)
			{
				cnt = 1;
				while (cnt < (int)ScrnSup.Model_SFT125.Length)
				{
					if (ScrnSup.Model_SFT125[cnt].PLModelString.Length > 0)
					{
						cboMeterType.Items.Add(ScrnSup.Model_SFT125[cnt].PLModelString);
						if (ScrnSup.ID_SFT == 125 & (long)ScrnSup.ID_Model == (long)cnt)
						{
							cboMeterType.SelectedIndex = cboMeterType.Items.Count - 1;
						}
					}
					checked { ++cnt; }
				}
			}
			if ((sftMask & 4) != 0)
			{
				cnt = 1;
				while (cnt < (int)ScrnSup.Model_SFT133.Length)
				{
					if (ScrnSup.Model_SFT133[cnt].PLModelString.Length > 0)
					{
						cboMeterType.Items.Add(ScrnSup.Model_SFT133[cnt].PLModelString);
						if (ScrnSup.ID_SFT == 133 & (long)ScrnSup.ID_Model == (long)cnt)
						{
							cboMeterType.SelectedIndex = cboMeterType.Items.Count - 1;
						}
					}
					checked { ++cnt; }
				}
			}
			// If no entry matched the reported SFT and model, the first listed model is selected.
			if (cboMeterType.SelectedIndex == -1)
				cboMeterType.SelectedIndex = 0;
			cboMeterType.SelectedIndexChanged += new System.EventHandler(cboMeterType_SelectedIndexChanged);
			// The selected combo text becomes PLModelName, which feeds both load_meter_details and
			// the model label.
			PLModelName = cboMeterType.Text;
			load_meter_details(PLModelName);
			lblModelNumber.Text = PLModelName;
			// A permanently locked meter forces grand-total reset off, marks the grand total as
			// non-resettable, and disables every related control along with CF_GTotalResetEnable.
			if (Permlock)
			{
				radGTotalResetEnb.Checked = false;
				radGTotalResetDis.Checked = true;
				panGTResetEnable.Enabled = true;
				radNonResetGT.Checked = true;
				radNonResetGT.Enabled = false;
				ScrnSup.CF_GTotalResetEnable = false;
				panGTResetEnable.Enabled = false;
				chkResetGT.Enabled = false;
				chkResetGT.Checked = false;
				picResetGTotal.Enabled = false;
			}
			else
			{
				panGTResetEnable.Enabled = true;
			}
			// SFT133 gets four named filter levels and the other meters get six time settings; the
			// selection always returns to the first entry.
			cboFilter.Items.Clear();
			if ((long)ScrnSup.ID_SFT == 133)
			{
				cboFilter.Items.AddRange(new object[]
				{
				"disable",
				"fast",
				"medium",
				"slow"
				});
			}
			else
			{
				cboFilter.Items.AddRange(new object[]
				{
				"Off",
				"1.0 Sec",
				"2.0 Sec",
				"4.0 Sec",
				"8.0 Sec",
				"16.0 Sec"
				});
			}
			cboFilter.SelectedIndex = 0;
		}

		/// <summary>
		/// Appends one CSV row to PCLogFile for each call. When NewPCLogHeader is set, a header is
		/// written first and the flag is cleared. In PCLogFlags, bits 1, 2 and 4 choose three value
		/// columns, 8 adds max and min, 16 adds output states, and 32 adds relay counters.
		/// </summary>
		private void update_PC_log()
		{
			lblLogMode.ForeColor = Color.Green;
			if (NewPCLogHeader)
			{
				NewPCLogHeader = false;
				string hdr = "Date & Time";
				// The header names depend on SFT133 or CF_TotalEnable, the same test used for the
				// row values below, so header columns and row columns line up.
				if (ScrnSup.ID_SFT == 133)
				{
					if ((PCLogFlags & 1) != 0)
						hdr = hdr + ",rate,units";
					if ((PCLogFlags & 2) != 0)
						hdr = hdr + ",total,units";
					if ((PCLogFlags & 4) != 0)
						hdr = hdr + ",grand total,units";
				}
				else if (ScrnSup.CF_TotalEnable)
				{
					if ((PCLogFlags & 1) != 0)
						hdr = hdr + ",rate,units";
					if ((PCLogFlags & 2) != 0)
						hdr = hdr + ",total,units";
					if ((PCLogFlags & 4) != 0)
						hdr = hdr + ",grand total,units";
				}
				else
				{
					if ((PCLogFlags & 1) != 0)
						hdr = hdr + ",PV1,units";
					if ((PCLogFlags & 2) != 0)
						hdr = hdr + ",PV2,units";
					if ((PCLogFlags & 4) != 0)
						hdr = hdr + ",PV1 percent,units";
				}
				if ((PCLogFlags & 8) != 0)
					hdr = hdr + ",Max, Min";
				if ((PCLogFlags & 16) != 0)
					hdr = hdr + ",OC1,OC2,Rly1,Rly2";
				if ((PCLogFlags & 32) != 0)
					hdr = hdr + ",Rly1 cycles,Rly1 runtime,Rly2 cycles,Rly2 runtime";
				hdr += "\r\n";
				GPFileIO.write_meter_log(PCLogFile, hdr);
			}
			// Each row starts with a local timestamp in month/day/year 24-hour form.
			string str2 = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
			if ((PCLogFlags & 1) != 0)
				str2 = str2 + "," + ScrnSup.PL_PV1.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP)) + "," + ScrnSup.PV1Units;
			// In total mode, or on SFT133, columns 2 and 4 hold the total and grand total;
			// otherwise they hold PV2 and PV1 percent.
			if (ScrnSup.CF_TotalEnable | (long)ScrnSup.ID_SFT == 133)
			{
				// Totals are divided by the TotalXDiv entry chosen by the units value shifted
				// right by 6, and TotalLabelX is put in front of the units text.
				if ((PCLogFlags & 2) != 0)
					str2 = str2 + "," + (ScrnSup.PL_Total / ScrnSup.TotalXDiv[ScrnSup.CF_TotalDispUnits >> 6]).ToString(ScrnSup.get_DP_format(ScrnSup.CF_TotalDP)) + "," + ScrnSup.TotalLabelX + ScrnSup.TotalUnits;
				if ((PCLogFlags & 4) != 0)
					str2 = str2 + "," + (ScrnSup.PL_GTotal / ScrnSup.TotalXDiv[ScrnSup.CF_GTotalDispUnits >> 6]).ToString(ScrnSup.get_DP_format(ScrnSup.CF_GTotalDP)) + "," + ScrnSup.GTotalLabelX + ScrnSup.GTotalUnits;
			}
			else
			{
				if ((PCLogFlags & 2) != 0)
					str2 = str2 + "," + ScrnSup.PL_PV2.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV2DP)) + "," + ScrnSup.PV2Units;
				if ((PCLogFlags & 4) != 0)
					str2 = str2 + "," + ScrnSup.PL_PV1_Percent.ToString(ScrnSup.get_DP_format(2)) + ",%";
			}
			if ((PCLogFlags & 8) != 0)
				str2 = str2 + "," + ScrnSup.PL_Max.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP)) + "," + ScrnSup.PL_Min.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP));
			if ((PCLogFlags & 16) != 0)
				str2 = str2 + "," + ScrnSup.PL_OC1 + "," + ScrnSup.PL_OC2 + "," + ScrnSup.PL_Relay1 + "," + ScrnSup.PL_Relay2;
			if ((PCLogFlags & 32) != 0)
			{
				// Relay runtimes are divided by 3600 and shown with one decimal; for example, 5400
				// gives "1.5".
				str2 = str2 + "," + ScrnSup.PL_Rly1Cycles.ToString() + "," + ((double)ScrnSup.PL_Rly1Runtime / 3600.0).ToString("#0.0");
				str2 = str2 + "," + ScrnSup.PL_Rly2Cycles.ToString() + "," + ((double)ScrnSup.PL_Rly2Runtime / 3600.0).ToString("#0.0");
			}
			GPFileIO.write_meter_log(PCLogFile, str2);
		}

		/// <summary>
		/// Writes LogBuffer to LogFileName as CSV. When RestartLog is 1, it first writes a preamble
		/// line (model, firmware, app version, download time) and the column headers, then clears
		/// RestartLog. Blocks of LOG_BLOC_SIZE bytes are walked up to LogBlockCount, stopping early
		/// at a block whose byte 2 is zero. Each block is read as: byte 3 a year offset from 2000,
		/// bytes 4–7 seconds into that year, bytes 8–9 a source mask, 10 a float rate, 14 and 22
		/// double totals, and 30–33 output bytes.
		/// </summary>
		private void update_log()
		{
			object dateT;
			string outStr;
			int maskBit;
			int blk;
			int ofset;
			DateTime lastDT = DateTime.Now;
			if (RestartLog == 1)
			{
				outStr = string.Concat(new string[]
				{
					"Meter Model,",
					PLModelName,
					",Firmware Version,",
					ScrnSup.ID_Version,
					",",
					MVXL_APP_ID.AppName,
					" Version,",
					AssmVersionStr,
					",",
					string.Format("Download Time,{0:MMMM dd yyyy  h:mm tt}\r\n", DateTime.Now),
					"Date,Time,Sequence #,Source,Rate,Rate Units,Total,Total Units,Grand Total,Grand Total Units,OC1,OC2,Relay1,Relay2\r\n"
				});
				GPFileIO.write_meter_log(LogFileName, outStr);
			}
			RestartLog = 0;
			ofset = 0;
			blk = 0;
			while (blk < CommServ.LogBlockCount)
			{
				if (LogBuffer[ofset + 2] == 0)
					break;
				int mask = 1;
				// One row is written for each set bit of the mask, with the bit index choosing the
				// LogStatus label, and all rows of a block share its values. For example, mask
				// 0x0005 gives two rows, for statuses 0 and 2.
				ushort maskReg = BitConverter.ToUInt16(LogBuffer, ofset + 8);
				maskBit = 0;
				while (maskBit < 16)
				{
					if ((long)(mask & (int)maskReg) != 0L)
					{
						// The timestamp is January 1 of 2000 plus the year byte, advanced by the
						// stored seconds. For example, year byte 23 with 86400 seconds gives
						// January 2, 2023 at 00:00:00.
						dateT = DateTime.Parse(unchecked((LogBuffer[ofset + 3] + 2000).ToString()) + "-01-01 00:00:00");
						dateT = ((DateTime)dateT).AddSeconds(BitConverter.ToUInt32(LogBuffer, ofset + 4));
						// The first block's time is remembered. A later block with the same time
						// breaks out at its first set bit, so it writes no rows, but the outer
						// loop still moves on to the next block.
						if (ofset == 0)
							lastDT = (DateTime)dateT;
						else if ((DateTime)dateT == lastDT)
							break;
						outStr = ((DateTime)dateT).ToString("MMM/dd/yyyy,");
						outStr += ((DateTime)dateT).ToString("HH:mm:ss,");
						// LogSequence counts blocks, not rows. It is a field, so it carries over
						// between calls, and it increases even for blocks that write nothing.
						outStr = outStr + LogSequence.ToString() + "," + ScrnSup.LogStatus[maskBit] + ",";
						// conv_from_base is given 0 for the rate, 2 for the total and 3 for the
						// grand total, matching each value's unit conversion.
						outStr = outStr + ScrnSup.conv_from_base(BitConverter.ToSingle(LogBuffer, ofset + 10), 0).ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP)) + "," + ScrnSup.PV1Units + ",";
						outStr = outStr + (ScrnSup.conv_from_base(BitConverter.ToDouble(LogBuffer, ofset + 14), 2) / ScrnSup.TotalXDiv[ScrnSup.CF_TotalDispUnits >> 6]).ToString(ScrnSup.get_DP_format(ScrnSup.CF_TotalDP)) + "," + ScrnSup.TotalLabelX + ScrnSup.TotalUnits + ",";
						outStr = outStr + (ScrnSup.conv_from_base(BitConverter.ToDouble(LogBuffer, ofset + 22), 3) / ScrnSup.TotalXDiv[ScrnSup.CF_GTotalDispUnits >> 6]).ToString(ScrnSup.get_DP_format(ScrnSup.CF_GTotalDP)) + "," + ScrnSup.GTotalLabelX + ScrnSup.GTotalUnits + ",";
						// Only the low four bits of each output byte are used, as the index into
						// the Outputstate1, Outputstate2 and Outputstate tables.
						outStr = outStr + Outputstate1[LogBuffer[ofset + 30] & 15] + ",";
						outStr = outStr + Outputstate2[LogBuffer[ofset + 31] & 15] + ",";
						outStr = outStr + Outputstate[LogBuffer[ofset + 32] & 15] + ",";
						outStr += Outputstate[LogBuffer[ofset + 33] & 15];
						GPFileIO.write_meter_log(LogFileName, outStr);
					}
					checked
					{
						mask <<= 1;
						++maskBit;
					}
				}
				LogSequence = checked(LogSequence + 1);
				ofset = checked(ofset + MVXL_Main.LOG_BLOC_SIZE);
				checked { ++blk; }
			}
			// The progress bar and status message are updated only once, after all blocks are
			// processed.
			ShowStatus.update_PB(2072);
			ShowStatus.show_status("Log download complete", "Log", 5);
		}

		/// <summary>
		/// Reloads the last-used file from the Meter Data folder when check_config_lastused_type
		/// accepts the current model and SFT and no default is forced. Otherwise it chooses a
		/// default file from the meter name.
		/// </summary>
		private void load_default_config(bool forceDefault)
		{
			string fileName;
			bool genD = false;
			if (ConfigFileIO.check_config_lastused_type(ScrnSup.ID_Model, ScrnSup.ID_SFT) && !forceDefault)
			{
				ConfigFileIO.read_config_data(Application.StartupPath + "\\Meter Data\\" + LastUseData.LastData.LastUsedConfig);
				update_ID_info();
				update_config_info();
				ShowStatus.show_status(LastUseData.LastData.LastUsedConfig + " configuration file has been loaded", "File Loaded", 5);
			}
			else
			{
				byte typ;
				byte model;
				string autoModel = ScrnSup.get_PDC_model_name(cboMeterType.Text, out typ, out model);
				// The two characters starting four places after "PD" choose the file. For example,
				// a name containing "PD6602" gives "02", which maps to _MeterDefault_6602.mve.
				fileName = Conversions.ToString(autoModel.Substring(checked(autoModel.IndexOf("PD") + 4), 2));
				switch (ScrnSup.ID_SFT)
				{
					case 124:
						// Codes are compared as exact strings, and pairs such as "02" and "06"
						// share one file. Any other code falls back to the generic default and
						// sets genD, which changes the status message.
						if (StringType.StrCmp(fileName, "02", false) == 0 | StringType.StrCmp(fileName, "06", false) == 0)
							fileName = "_MeterDefault_6602.mve";
						else if (StringType.StrCmp(fileName, "04", false) == 0 | StringType.StrCmp(fileName, "08", false) == 0)
							fileName = "_MeterDefault_6604.mve";
						else if (StringType.StrCmp(fileName, "22", false) == 0 | StringType.StrCmp(fileName, "26", false) == 0)
							fileName = "_MeterDefault_6622.mve";
						else if (StringType.StrCmp(fileName, "24", false) == 0 | StringType.StrCmp(fileName, "28", false) == 0)
							fileName = "_MeterDefault_6624.mve";
						else if (StringType.StrCmp(fileName, "03", false) == 0 | StringType.StrCmp(fileName, "07", false) == 0)
							fileName = "_MeterDefault_6603.mve";
						else
						{
							genD = true;
							fileName = "_MeterDefault.mve";
						}
						break;
					case 125:
						if (StringType.StrCmp(fileName, "07", false) == 0)
							fileName = "_MeterDefault_6907.mve";
						else if (StringType.StrCmp(fileName, "08", false) == 0)
							fileName = "_MeterDefault_6908.mve";
						else if (StringType.StrCmp(fileName, "28", false) == 0)
							fileName = "_MeterDefault_6928.mve";
						else
						{
							genD = true;
							fileName = "_MeterDefault.mve";
						}
						break;
					case 133:
						if (StringType.StrCmp(fileName, "38", false) == 0)
							fileName = "_MeterDefault_6938.mve";
						else
						{
							genD = true;
							fileName = "_MeterDefault.mve";
						}
						break;
					default:
						break;
				}
				// ID_Model is saved before the read and put back only when the specific file was
				// found. On the generic fallback path it is left as the read leaves it.
				model = ScrnSup.ID_Model;
				bool defFound = ConfigFileIO.read_config_data(Application.StartupPath + "\\Meter Data\\" + fileName);
				if (!defFound)
				{
					// No SFT/Model specific default found, load generic
					fileName = "_MeterDefault.mve";
					ConfigFileIO.read_config_data(Application.StartupPath + "\\Meter Data\\" + fileName);
				}
				else
				{
					ScrnSup.ID_Model = model;
				}
				// The form is refreshed in the same order as on the last-used path: ID info first,
				// then the configuration.
				update_ID_info();
				update_config_info();
				if (genD)
				{
					ShowStatus.show_status("Meter type NOT defined. Loading generic default " + fileName, "File Loaded", 5);
				}
				else
				{
					ShowStatus.show_status(fileName + " default configuration file has been loaded", "File Loaded", 5);
				}
				// Saves the combo text and the loaded file name as the last-used meter type and
				// configuration.
				LastUseData.LastData.MeterType = cboMeterType.Text;
				LastUseData.LastData.LastUsedConfig = fileName;
				LastUseData.write_LastUsed_data();
			}
		}


		/// <summary>
		/// After a meter read, true shows the main screen and queues a poll command followed by a
		/// config command. False loads a default configuration, and a matching last-used file may
		/// be taken.
		/// </summary>
		public void finish_read_meter(bool locReadMeter)
		{
			if (locReadMeter)
			{
				turn_on_MainScreen();
				cmd_queue(HID_CMD_LIST.HCL_GET_POLL);
				cmd_queue(HID_CMD_LIST.HCL_GET_CONFIG);
			}
			else
			{
				load_default_config(false);
			}
		}

		/// <summary>
		/// Only a true argument does anything: it forces the model default and skips the last-used
		/// check.
		/// </summary>
		public void finish_read_meter_2(bool locReadMeter)
		{
			if (locReadMeter)
			{
				load_default_config(true);
			}
		}
		/// <summary>
		/// Resets every reading to "-" and hides the feet display and bar graph. reading_values is
		/// cleared from index 1 to MainReadingListSize - 1, and index 0 is left alone.
		/// </summary>
		public void blank_meter_readings()
		{
			panTopFeet.Visible = false;
			txtTopDisplay.Text = "";
			txtBottomDisplay.Text = "";
			panBarGraph.Visible = false;
			lblModelNumber.Text = "-";
			int cnt = 1;
			while (cnt < MainReadingListSize)
			{
				reading_values[cnt].Text = "-";
				checked { ++cnt; }
			}
			lblMAIn.Text = "-";
			lblMAOut.Text = "-";
			lblOpenCollect_1.Text = "-";
			lblOpenCollect_2.Text = "-";
			lblRelay_1.Text = "-";
			lblRelay_2.Text = "-";
			lblRunTimeR1.Text = "-";
			lblCyclesR1.Text = "-";
			lblRunTimeR2.Text = "-";
			lblCyclesR2.Text = "-";
			lblPasswordState.Text = "-";
			all_screens_off();
		}

		/// <summary>
		/// Fills the two displays, the reading list, the analog values, the relay data and the bar
		/// graph from the latest poll. A feet-and-inches top display is used when CF_PV1UnitsType
		/// is 1 and CF_PV1ScaleUnits is 2; otherwise the text displays follow cboUpperDisp and
		/// cboLowerDisp.
		/// </summary>
		public void update_poll_info()
		{
			int icnt = checked(ScrnSup.MeterConfig.Length);
			if (ScrnSup.CF_PV1UnitsType == 1 && ScrnSup.CF_PV1ScaleUnits == 2)
			{
				txtTopDisplay.Visible = false;
				panTopFeet.Visible = true;
				panTopFeet.Location = new Point((int)Math.Round(unchecked(1.0 * WidthFactor)), (int)Math.Round(unchecked(5.0 * HeightFactor)));
				string flg;
				try
				{
					// BASE_PV1 is split as inches into feet, inches and a fraction, with the sign
					// kept in flg. For example, -40.3 at 1/16 gives "-3" feet, 4 inches and 4/16.
					double val = ScrnSup.BASE_PV1;
					flg = "";
					if (val < 0.0)
					{
						val = Math.Abs(val);
						flg = "-";
					}
					double Feet = Math.Truncate(val / 12.0);
					// Only the shown feet are capped at 999; the inch and fraction parts are still
					// computed from the full feet count.
					if (Feet > 999.0)
					{
						txtFeet.Text = flg + "999";
					}
					else
					{
						txtFeet.Text = flg + Feet.ToString("#0");
					}
					val -= Feet * 12.0;
					double Inches = Math.Truncate(val);
					txtInch.Text = Inches.ToString("#0");
					val -= Inches;
					// Selection 1 tries FtInFractions[2] to [4] and stops at the first one whose
					// count of steps in the remainder is odd. If none is odd, the loop ends with i
					// at 5 and FtInFractions[5] is used.
					FtInFract = ScrnSup.FtInFractions[(int)ScrnSup.CF_FtInFractionSel];
					if (ScrnSup.CF_FtInFractionSel == 1)
					{
						int i;
						for (i = 2; i < 5; i = checked(i + 1))
						{
							double temp = Math.Truncate(val / (1.0 / ScrnSup.FtInFractions[i]));
							if (((int)temp & 1) != 0)
							{
								break;
							}
						}
						FtInFract = ScrnSup.FtInFractions[i];
					}
					// Dividing by 1/FtInFract is the same as multiplying by it, so 0.3 inch at 16
					// truncates to 4.
					double Fract = Math.Truncate(val / (1.0 / FtInFract));
					// A fraction of 1.0 means whole inches, so the numerator, denominator and dash
					// are hidden.
					if (FtInFract == 1.0)
					{
						lblNumerator.Visible = false;
						lblDenominator.Visible = false;
						panDash.Visible = false;
					}
					else
					{
						lblNumerator.Visible = true;
						lblDenominator.Visible = true;
						panDash.Visible = true;
						lblNumerator.Text = Fract.ToString("#0");
						lblDenominator.Text = FtInFract.ToString("#0");
					}
					txtBottomDisplay.Text = ScrnSup.get_disp_value(cboLowerDisp.Text, 8, false, out flg);
				}
				catch (Exception exception)
				{
					flg = exception.Message;
				}
			}
			else
			{
				txtTopDisplay.Visible = true;
				panTopFeet.Visible = false;
				string Flag;
				// When both displays show the same total, the value spans them: the call with true
				// fills the bottom, and its out string fills the top, cut to its last 7
				// characters.
				if (Operators.CompareString(cboUpperDisp.Text, "TOTAL", false) == 0 && Operators.CompareString(cboLowerDisp.Text, "TOTAL", false) == 0)
				{
					txtBottomDisplay.Text = ScrnSup.get_disp_value(cboUpperDisp.Text, 8, true, out Flag);
					if (Flag.Length > 7)
					{
						txtTopDisplay.Text = Flag.Substring(checked(Flag.Length - 7));
					}
					else
					{
						txtTopDisplay.Text = Flag;
					}
				}
				else if (Operators.CompareString(cboUpperDisp.Text, "GTOTAL", false) == 0 && Operators.CompareString(cboLowerDisp.Text, "GTOTAL", false) == 0)
				{
					txtBottomDisplay.Text = ScrnSup.get_disp_value(cboUpperDisp.Text, 8, true, out Flag);
					if (Flag.Length > 7)
					{
						txtTopDisplay.Text = Flag.Substring(checked(Flag.Length - 7));
					}
					else
					{
						txtTopDisplay.Text = Flag;
					}
				}
				else if (Operators.CompareString(cboUpperDisp.Text, "UNITS", false) == 0)
				{
					if (Operators.CompareString(cboLowerDisp.Text, "TOTAL", false) == 0)
					{
						txtTopDisplay.Text = ScrnSup.TotalUnits;
					}
					else if (Operators.CompareString(cboLowerDisp.Text, "GTOTAL", false) == 0)
					{
						txtTopDisplay.Text = ScrnSup.GTotalUnits;
					}
					else
					{
						txtTopDisplay.Text = ScrnSup.PV1Units;
					}
					txtBottomDisplay.Text = ScrnSup.get_disp_value(cboLowerDisp.Text, 8, false, out Flag);
				}
				else if (Operators.CompareString(cboLowerDisp.Text, "UNITS", false) == 0)
				{
					if (Operators.CompareString(cboUpperDisp.Text, "TOTAL", false) == 0)
					{
						txtBottomDisplay.Text = ScrnSup.TotalUnits;
					}
					else if (Operators.CompareString(cboUpperDisp.Text, "GTOTAL", false) == 0)
					{
						txtBottomDisplay.Text = ScrnSup.GTotalUnits;
					}
					else
					{
						txtBottomDisplay.Text = ScrnSup.PV1Units;
					}
					// Calls for the top display pass 5 as the second argument, and calls for the
					// bottom display pass 8.
					txtTopDisplay.Text = ScrnSup.get_disp_value(cboUpperDisp.Text, 5, false, out Flag);
				}
				else
				{
					txtTopDisplay.Text = ScrnSup.get_disp_value(cboUpperDisp.Text, 5, false, out Flag);
					txtBottomDisplay.Text = ScrnSup.get_disp_value(cboLowerDisp.Text, 8, false, out Flag);
				}
			}
			// In total mode, rows 1–3 show rate, total and grand total; otherwise they show PV1,
			// PV2 and PV1 percent. With CF_CommaEnable, the "N" format adds group separators, so
			// 12345.6 with one decimal shows as "12,345.6" in a culture that uses commas.
			if (radTotalEnable.Checked)
			{
				reading_values[1].Text = ScrnSup.PL_PV1.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP)) + " " + ScrnSup.PV1Units;
				if (ScrnSup.CF_CommaEnable)
				{
					reading_values[2].Text = (ScrnSup.PL_Total / ScrnSup.TotalXDiv[ScrnSup.CF_TotalDispUnits >> 6]).ToString("N" + ScrnSup.CF_TotalDP.ToString()) + " " + ScrnSup.TotalLabelX + ScrnSup.TotalUnits;
					reading_values[3].Text = (ScrnSup.PL_GTotal / ScrnSup.TotalXDiv[ScrnSup.CF_GTotalDispUnits >> 6]).ToString("N" + ScrnSup.CF_GTotalDP.ToString()) + " " + ScrnSup.GTotalLabelX + ScrnSup.GTotalUnits;
				}
				else
				{
					reading_values[2].Text = (ScrnSup.PL_Total / ScrnSup.TotalXDiv[ScrnSup.CF_TotalDispUnits >> 6]).ToString(ScrnSup.get_DP_format(ScrnSup.CF_TotalDP)) + " " + ScrnSup.TotalLabelX + ScrnSup.TotalUnits;
					reading_values[3].Text = (ScrnSup.PL_GTotal / ScrnSup.TotalXDiv[ScrnSup.CF_GTotalDispUnits >> 6]).ToString(ScrnSup.get_DP_format(ScrnSup.CF_GTotalDP)) + " " + ScrnSup.GTotalLabelX + ScrnSup.GTotalUnits;
				}
			}
			else
			{
				reading_values[1].Text = ScrnSup.PL_PV1.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP)) + " " + ScrnSup.get_units(0);
				reading_values[2].Text = ScrnSup.PL_PV2.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV2DP)) + " " + ScrnSup.PV2Units;
				reading_values[3].Text = ScrnSup.PL_PV1_Percent.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP)) + " %";
			}
			reading_values[4].Text = ScrnSup.PL_Max.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP)) + " " + ScrnSup.get_units(0);
			reading_values[5].Text = ScrnSup.PL_Min.ToString(ScrnSup.get_DP_format(ScrnSup.CF_PV1DP)) + " " + ScrnSup.get_units(0);
			if ((long)ScrnSup.ID_SFT == 133)
			{
				// Only SFT133 shows the K factor, converted with the unit chosen in cboKFactUnit.
				reading_values[6].Text = MeterUnits.ConvertToBase(ScrnSup.CF_PulseKFactor, 5, (byte)cboKFactUnit.SelectedIndex, 0, 1f).ToString("0.0#####");
			}
			// SFT133 shows the input as a frequency in Hz; the other meters show it as mA with
			// three decimals.
			if ((long)ScrnSup.ID_SFT != 133)
			{
				lblMAIn.Text = ScrnSup.PL_mAIn.ToString(ScrnSup.get_DP_format(3)) + " mA";
			}
			else
			{
				lblMAIn.Text = ScrnSup.PL_FreqIn.ToString("#0") + " Hz";
			}
			lblMAOut.Text = ScrnSup.PL_mAOut.ToString(ScrnSup.get_DP_format(3)) + " mA";
			Update_bar_graph();
			lblOpenCollect_1.Text = ScrnSup.PL_OC1;
			lblOpenCollect_2.Text = ScrnSup.PL_OC2;
			lblRelay_1.Text = ScrnSup.PL_Relay1;
			lblRelay_2.Text = ScrnSup.PL_Relay2;
			lblRunTimeR1.Text = ((double)ScrnSup.PL_Rly1Runtime / 3600.0).ToString("#0.0");
			lblCyclesR1.Text = ScrnSup.PL_Rly1Cycles.ToString();
			lblRunTimeR2.Text = ((double)ScrnSup.PL_Rly2Runtime / 3600.0).ToString("#0.0");
			lblCyclesR2.Text = ScrnSup.PL_Rly2Cycles.ToString();
			if ((long)ScrnSup.ID_SFT == 133)
			{
				// Only SFT133 shows the meter clock, taken from meter_to_DT.
				lblTimeIn.Text = this.meter_to_DT().ToString("MMM dd, yyyy HH:mm:ss");
			}
		}

		/// <summary>
		/// Builds the meter time as January 1 of PL_Year + 2000 plus PL_Seconds. For example, year
		/// 24 with 3600 seconds gives January 1, 2024 at 01:00:00.
		/// </summary>
		public DateTime meter_to_DT()
		{
			DateTime TmpDt = DateTime.Parse((ScrnSup.PL_Year + 2000).ToString() + "-01-01 00:00:00");
			TmpDt = TmpDt.AddSeconds(ScrnSup.PL_Seconds);
			return TmpDt;
		}

		/// <summary>
		/// Draws the bar as a percentage y of full scale and does nothing if no source is selected.
		/// OFF leaves y at 0, PCT sources use the percent directly, and the others use (value -
		/// offset) * gain, with RATE on SFT133 using the pulse offset and gain.
		/// </summary>
		private void Update_bar_graph()
		{
			if (cboBGSource.SelectedIndex == -1)
			{
				return;
			}
			float y = 0f;
			string sourceStr = cboBGSource.Text;
			if (sourceStr != "OFF")
			{
				if (sourceStr == "RATE PCT" || sourceStr == "PV1 PCT" || sourceStr == "PV PCT")
				{
					y = ScrnSup.PL_PV1_Percent;
				}
				else if (sourceStr == "PV2 PCT")
				{
					y = ScrnSup.PL_PV2_Percent;
				}
				else if (sourceStr == "RATE")
				{
					if ((long)ScrnSup.ID_SFT != 133)
					{
						y = (ScrnSup.BASE_PV1 - ScrnSup.CF_BargraphOffset) * ScrnSup.CF_BargraphGain;
					}
					else
					{
						y = (ScrnSup.BASE_PV1 - ScrnSup.CF_PulseOffset) * ScrnSup.CF_PulseGain;
					}
				}
				else if (sourceStr == "PV" || sourceStr == "PV1")
				{
					y = (ScrnSup.BASE_PV1 - ScrnSup.CF_BargraphOffset) * ScrnSup.CF_BargraphGain;
				}
				else if (sourceStr == "PV2")
				{
					y = (ScrnSup.BASE_PV2 - ScrnSup.CF_BargraphOffset) * ScrnSup.CF_BargraphGain;
				}
				else if (sourceStr == "TOTAL")
				{
					y = (float)((ScrnSup.BASE_Total - ScrnSup.CF_BargraphOffset) * ScrnSup.CF_BargraphGain);
				}
			}
			if (y > 100f)
			{
				lblBGValue.Text = "ovr";
			}
			else
			{
				lblBGValue.Text = y.ToString("#0") + "%";
			}
			// The bar height is y/100 of panBGMax, and the top is set so the bar grows upward from
			// the bottom. For example, y of 25 with a 200-pixel panel gives height 50 and top 150.
			float BGInAdj = y / 100f;
			float tempf = BGInAdj * (float)panBGMax.Height;
			panBGValue.Height = (int)Math.Round((double)tempf);
			panBGValue.Top = panBGMax.Height - panBGValue.Height;
			panBarGraph.Visible = true;
			panBGValue.Visible = true;
		}

		/// <summary>
		/// Stores the bar-graph scale from the 0% and 100% boxes, which must hold text that
		/// double.Parse accepts. Both values are converted to base units (flag 2 for TOTAL, 1 for
		/// PV2, 0 otherwise), then offset = min and gain = 100/(max - min). For example, 10 and 60
		/// give gain 2, so a reading of 35 draws 50%.
		/// </summary>
		private void calc_BG_settings()
		{
			byte in_flags = 0;
			string sourceStr = cboBGSource.Text;
			if (sourceStr == "TOTAL")
			{
				in_flags = 2;
			}
			else if (sourceStr == "PV2")
			{
				in_flags = 1;
			}
			double max = ScrnSup.conv_to_base(double.Parse(txtBGScale100.Text), in_flags);
			double min = ScrnSup.conv_to_base(double.Parse(txtBGScale0.Text), in_flags);
			// RATE on SFT133 writes the pulse offset and gain and leaves the general bar-graph
			// pair unchanged.
			if (sourceStr == "RATE" && (long)ScrnSup.ID_SFT == 133)
			{
				ScrnSup.CF_PulseOffset = (float)min;
				ScrnSup.CF_PulseGain = (float)(100.0 / (max - min));
				return;
			}
			ScrnSup.CF_BargraphOffset = (float)min;
			ScrnSup.CF_BargraphGain = (float)(100.0 / (max - min));
		}

		/// <summary>
		/// Reverses calc_BG_settings to fill the scale boxes: min is the offset and max is 100/gain
		/// + min, so offset 10 with gain 2 gives 60. PCT sources and OFF have no scale and show 0
		/// and 0.
		/// </summary>
		private void fill_BG_settings()
		{
			if (cboBGSource.Text.Contains("PCT") || cboBGSource.Text == "OFF")
			{
				txtBGScale0.Text = "0";
				txtBGScale100.Text = "0";
				return;
			}
			byte out_flags = 0;
			string sourceStr = cboBGSource.Text;
			if (sourceStr == "TOTAL")
			{
				out_flags = 2;
			}
			else if (sourceStr == "PV2")
			{
				out_flags = 1;
			}
			if (sourceStr == "RATE" && (long)ScrnSup.ID_SFT == 133)
			{
				double min = (double)ScrnSup.CF_PulseOffset;
				double max = 100.0 / (double)ScrnSup.CF_PulseGain + min;
				txtBGScale0.Text = ScrnSup.conv_from_base(min, out_flags).ToString(this.formatDP(txtBGScale0));
				txtBGScale100.Text = ScrnSup.conv_from_base(max, out_flags).ToString(this.formatDP(txtBGScale100));
				return;
			}
			double min2 = (double)ScrnSup.CF_BargraphOffset;
			double max2 = 100.0 / (double)ScrnSup.CF_BargraphGain + min2;
			txtBGScale0.Text = ScrnSup.conv_from_base(min2, out_flags).ToString(this.formatDP(txtBGScale0));
			txtBGScale100.Text = ScrnSup.conv_from_base(max2, out_flags).ToString(this.formatDP(txtBGScale100));
		}

		/// <summary>
		/// Applies the segment area r²·acos((r−h)/r) − (r−h)·√(2rh−h²) with h set to the full
		/// diameter, so c becomes π·r² and a becomes 0. The area is then multiplied by
		/// CF_RhtLenBase, stored in TankCapacity and returned. For example, diameter 2 and length
		/// 10 give about 31.4.
		/// </summary>
		private float RHTTankCapacity()
		{
			float diam2 = ScrnSup.CF_RhtDiamBase;
			float tankR = diam2 / 2f;
			float c = (tankR - diam2) / tankR;
			c = (float)Math.Acos((double)c) * tankR * tankR;
			float a = 2f * tankR * diam2 - diam2 * diam2;
			a = (float)Math.Sqrt((double)a);
			a *= tankR - diam2;
			TankCapacity = ScrnSup.CF_RhtLenBase * (c - a);
			return TankCapacity;
		}
	}
}

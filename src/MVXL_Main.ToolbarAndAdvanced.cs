/*
 * Event handlers on the main form for the toolbar image buttons, scale file export and import,
 * application exit, and the advanced settings controls. Most toolbar buttons follow one pattern.
 * MouseEnter shows a hover image, a click sets a ...ClickFlag and shows a pressed image, and
 * MouseLeave restores the normal image only while that flag is clear. The pressed look therefore
 * stays until clear_cmd_images or the command's own handler resets it. Settings controls write
 * straight into ScrnSup configuration fields, and text boxes commit through handle_numeric_entry
 * or handle_text_entry on a key press or on Leave. Closing is routed through exit_app so last-used
 * data is written before the application exits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MeterView_XL.Properties;

namespace MeterView_XL
{
	public partial class MVXL_Main : System.Windows.Forms.Form
	{

		/// <summary>
		/// Resets each pending command button to its normal image and clears its flag. Apply,
		/// ClearR1 and meter-time use their own clear helpers instead of inline code. Each block
		/// runs only if its flag is set, so calling this with nothing pending changes nothing.
		/// </summary>
		private void clear_cmd_images()
		{
			if (FacDefsClickFlag)
			{
				FacDefsClickFlag = false;
				picFactDefs.Image = MeterView_XL.Properties.Resources.FResetNorm;
			}
			if (ConnectClickFlag)
			{
				ConnectClickFlag = false;
				picConnection.Image = MeterView_XL.Properties.Resources.ConnectImage;
			}
			if (EraseLogClickFlag)
			{
				EraseLogClickFlag = false;
				picLogErase.Image = MeterView_XL.Properties.Resources.EraseLogNorm;
			}
			// One flag covers both read buttons, because picRead_Click and picReadLR_Click both
			// set ReadClickFlag, so both images are restored together.
			if (ReadClickFlag)
			{
				ReadClickFlag = false;
				picRead.Image = MeterView_XL.Properties.Resources.ReadImage;
				picReadLR.Image = MeterView_XL.Properties.Resources.ReadLRImage;
			}
			if (ApplyClickFlag)
			{
				clear_send_flag();
			}
			if (ReadMeterFlag)
			{
				ReadMeterFlag = false;
				picReadMeter.Image = MeterView_XL.Properties.Resources.ReadMeterImage;
			}
			if (ClearR1Flag)
			{
				clear_R1_flag();
			}
			if (SetMeterTimeFlag)
			{
				clear_mtime_flag();
			}
		}

		/// <summary>
		/// The export button is for PV1. export_scale(true) clears ExportClickFlag and restores
		/// this image itself, whether or not the dialog is cancelled.
		/// </summary>
		private void picExport_Click(System.Object sender, System.EventArgs e)
		{
			ExportClickFlag = true;
			picExport.Image = MeterView_XL.Properties.Resources.ExportClick;
			export_scale(true);
		}

		/// <summary>
		/// Asks for a file name and writes the current scale settings from the PV1 or PV2 combo
		/// boxes through GPFileIO.write_scale_data; true selects PV1 and false selects PV2. A
		/// cancelled dialog or a failed write only shows a status message. The matching export
		/// button is reset at the end in every case.
		/// </summary>
		private void export_scale(bool whichPV)
		{

			if (whichPV)
			{
				this.SaveFileDialog.Title = "Select PV1 scale file name";
				this.SaveFileDialog.FileName = "PV1";
			}
			else
			{
				this.SaveFileDialog.Title = "Select PV2 scale file name";
				this.SaveFileDialog.FileName = "PV2";
			}
			// The dialog starts in the "Meter Data" folder under the program's startup directory.
			this.SaveFileDialog.InitialDirectory = Application.StartupPath + @"\Meter Data";
			this.SaveFileDialog.Filter = "Scale File (*.csv)| *.csv";
			if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fName = this.SaveFileDialog.FileName;
				bool result;
				if (whichPV)
				{
					// PV1 has no source selection, so an empty string is passed as the source. The
					// point count is SelectedIndex + 2 because the first combo entry stands for
					// two points: index 3 gives 5 points.
					result = GPFileIO.write_scale_data(fName, "", this.cboScaleFunc.Text, this.cboNumPoints.SelectedIndex + 2, this.cboUnitsFamily.Text, this.cboScaleUnits.Text, this.cboScaleTimeBase.Text, whichPV);
				}
				else
				{
					result = GPFileIO.write_scale_data(fName, this.cboPV2Source.Text, this.cboPV2ScaleFunc.Text, this.cboPV2NumPoints.SelectedIndex + 2, this.cboPV2UnitsFamily.Text, this.cboPV2ScaleUnits.Text, this.cboPV2ScaleTimeBase.Text, whichPV);
				}
				if (!result)
				{
					ShowStatus.show_status("Scale data file write error", "Error", 2);
				}
			}
			else
			{
				ShowStatus.show_status("No scale data file selected", "Error", 3);
			}
			if (whichPV)
			{
				ExportClickFlag = false;
				picExport.Image = MeterView_XL.Properties.Resources.ExportImage;
			}
			else
			{
				Export2ClickFlag = false;
				this.picExport2.Image = MeterView_XL.Properties.Resources.ExportImage;
			}
		}

		/// <summary>
		/// The import button is for PV1. import_scale(true) resets the flag and image on every
		/// path.
		/// </summary>
		private void picImport_Click(System.Object sender, System.EventArgs e)
		{
			ImportClickFlag = true;
			picImport.Image = MeterView_XL.Properties.Resources.ImportClick;
			import_scale(true);
		}

		/// <summary>
		/// Loads a scale file with GPFileIO.read_scale_data. When it returns "Ok", the loaded point
		/// count and each input/display pair are copied into ScrnSup for PV1 or PV2, and the scale
		/// view is rebuilt with init_scale. Any other return string is shown to the user as the
		/// error text. The import button's flag and image are reset whether or not a file was
		/// loaded.
		/// </summary>
		private void import_scale(bool whichPV)
		{
			LoadFileDialog.Title = "Select scale file to load";
			LoadFileDialog.InitialDirectory = Application.StartupPath + @"\Meter Data";
			LoadFileDialog.Filter = "Scale File (*.csv)|*.csv";
			// Opens the dialog with an empty name field.
			LoadFileDialog.FileName = "";
			if (LoadFileDialog.ShowDialog() == DialogResult.OK)
			{
				string loadResult = GPFileIO.read_scale_data(LoadFileDialog.FileName, whichPV);
				if (loadResult == "Ok")
				{
					if (whichPV)
					{
						// This is the inverse of the export mapping: 5 points selects combo index
						// 3. The count is stored before the loop because the loop bound reads it
						// back from ScrnSup.
						this.cboNumPoints.SelectedIndex = GPFileIO.Points - 2;
						ScrnSup.CF_PV1ScaleCount = (byte)GPFileIO.Points;
						for (int rowcount = 0; rowcount < ScrnSup.CF_PV1ScaleCount; rowcount++)
						{
							ScrnSup.CF_ScaleSetInputPV1(GPFileIO.Input[rowcount], (byte)rowcount);
							ScrnSup.CF_ScaleSetDisplayPV1(GPFileIO.Display[rowcount], (byte)rowcount);
						}
						// PV1 and PV2 pass different values to init_scale, so keep each value
						// paired with its own branch.
						init_scale(0x70);
					}
					else
					{
						this.cboPV2NumPoints.SelectedIndex = GPFileIO.Points - 2;
						ScrnSup.CF_PV2ScaleCount = (byte)GPFileIO.Points;
						for (int rowcount = 0; rowcount < ScrnSup.CF_PV2ScaleCount; rowcount++)
						{
							ScrnSup.CF_ScaleSetInputPV2(GPFileIO.Input[rowcount], (byte)rowcount);
							ScrnSup.CF_ScaleSetDisplayPV2(GPFileIO.Display[rowcount], (byte)rowcount);
						}
						init_scale(0x170);
					}
				}
				else
				{
					ShowStatus.show_status(loadResult, "Error", 5);
				}
			}
			else
			{
				ShowStatus.show_status("No scale data file selected", "Error", 3);
			}
			if (whichPV)
			{
				ImportClickFlag = false;
				picImport.Image = MeterView_XL.Properties.Resources.ImportImage;
			}
			else
			{
				Import2ClickFlag = false;
				this.picImport2.Image = MeterView_XL.Properties.Resources.ImportImage;
			}
		}

		/// <summary>
		/// print_config runs to completion inside the click. The pressed image is therefore shown
		/// only while it runs, and the flag is cleared straight after.
		/// </summary>
		private void picPrint_Click(System.Object sender, System.EventArgs e)
		{
			PrintClickFlag = true;
			picPrint.Image = MeterView_XL.Properties.Resources.PrintClick;
			print_config();
			PrintClickFlag = false;
			picPrint.Image = MeterView_XL.Properties.Resources.PrintImage;
		}

		/// <summary>
		/// Cancels every close request that did not come from exit_app and hands it to exit_app
		/// instead. The X button, Alt+F4 and the control box all take the same exit path.
		/// </summary>
		private void MVXL_Main_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (!FormIsClosing)
			{
				// model to block closing from control box, press of X, or alt+F4
				e.Cancel = true;
				exit_app();
			}
		}

		/// <summary>
		/// While TimerIsRunning is true, exit is deferred: only CloseApp is set and the form stays
		/// open. Otherwise FormIsClosing must be set before Application.Exit, because Exit raises
		/// FormClosing again and the handler above would cancel it. Last-used data is written
		/// before the exit.
		/// </summary>
		public void exit_app()
		{
			if (TimerIsRunning)
			{
				CloseApp = true;
			}
			else
			{
				this.FormIsClosing = true;
				LastUseData.write_LastUsed_data();
				Application.Exit();
			}
		}

		/// <summary>
		/// Screen-selector buttons show the hover image only when their panel is hidden, so the
		/// active screen keeps its ON image.
		/// </summary>
		private void picKFactOn_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!this.panKFactScreen.Visible)
			{
				this.picKFactOn.Image = MeterView_XL.Properties.Resources.KFactHover;
			}
		}

		/// <summary>
		/// On leave, the image is chosen from panel visibility: ON for the shown screen and OFF for
		/// the others. The other screen buttons below work the same way.
		/// </summary>
		private void picKFactOn_MouseLeave(System.Object sender, System.EventArgs e)
		{
			picKFactOn.Image = panKFactScreen.Visible ? MeterView_XL.Properties.Resources.KFactON : MeterView_XL.Properties.Resources.KFactOFF;
		}

		private void picMSOn_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!this.panMainScreen.Visible)
			{
				this.picMSOn.Image = MeterView_XL.Properties.Resources.MSHover;
			}
		}

		private void picMSOn_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.picMSOn.Image = this.panMainScreen.Visible ? MeterView_XL.Properties.Resources.MSON : MeterView_XL.Properties.Resources.MSOFF;
		}

		private void picDisplayOn_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!this.panDisplayScreen.Visible)
			{
				this.picDisplayOn.Image = MeterView_XL.Properties.Resources.DisplayHover;
			}
		}

		private void picDisplayOn_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.picDisplayOn.Image = this.panDisplayScreen.Visible ? MeterView_XL.Properties.Resources.DisplayON : MeterView_XL.Properties.Resources.DisplayOFF;
		}

		private void picPulseOutOn_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!this.panPulseOutScreen.Visible)
			{
				this.picPulseOutOn.Image = MeterView_XL.Properties.Resources.PulseOutHover;
			}
		}

		private void picPulseOutOn_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.picPulseOutOn.Image = this.panPulseOutScreen.Visible ? MeterView_XL.Properties.Resources.PulseOutON : MeterView_XL.Properties.Resources.PulseOutOFF;
		}

		private void pic420mAOn_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!this.pan420mAScreen.Visible)
			{
				this.pic420mAOn.Image = MeterView_XL.Properties.Resources.mAOutHover;
			}
		}

		private void pic420mAOn_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.pic420mAOn.Image = this.pan420mAScreen.Visible ? MeterView_XL.Properties.Resources.mAOutON : MeterView_XL.Properties.Resources.mAOutOFF;
		}

		private void picRelayOn_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!this.panRelayOutScreen.Visible)
			{
				this.picRelayOn.Image = MeterView_XL.Properties.Resources.RelayOutHover;
			}
		}

		private void picRelayOn_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.picRelayOn.Image = this.panRelayOutScreen.Visible ? MeterView_XL.Properties.Resources.RelayOutON : MeterView_XL.Properties.Resources.RelayOutOFF;
		}

		private void picAdvanceOn_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!this.panAdvanceScreen.Visible)
			{
				this.picAdvanceOn.Image = MeterView_XL.Properties.Resources.AdvanceHover;
			}
		}

		private void picAdvanceOn_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.picAdvanceOn.Image = this.panAdvanceScreen.Visible ? MeterView_XL.Properties.Resources.AdvanceON : MeterView_XL.Properties.Resources.AdvanceOFF;
		}

		private void picSystemOn_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!this.panSystemScreen.Visible)
			{
				this.picSystemOn.Image = MeterView_XL.Properties.Resources.SystemHover;
			}
		}

		private void picSystemOn_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.picSystemOn.Image = this.panSystemScreen.Visible ? MeterView_XL.Properties.Resources.SystemON : MeterView_XL.Properties.Resources.SystemOFF;
		}

		/// <summary>
		/// Toolbar buttons show the hover image unconditionally. The matching MouseLeave keeps the
		/// pressed image while the click flag is set.
		/// </summary>
		private void picLoad_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picLoad.Image = MeterView_XL.Properties.Resources.LoadHover;
		}

		private void picLoad_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.LoadClickFlag)
			{
				this.picLoad.Image = MeterView_XL.Properties.Resources.LoadImage;
			}
		}

		private void picSave_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picSave.Image = MeterView_XL.Properties.Resources.SaveHover;
		}

		private void picSave_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.SaveClickFlag)
			{
				this.picSave.Image = MeterView_XL.Properties.Resources.SaveImage;
			}
		}

		private void picPrint_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picPrint.Image = MeterView_XL.Properties.Resources.PrintHover;
		}

		private void picPrint_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.PrintClickFlag)
			{
				this.picPrint.Image = MeterView_XL.Properties.Resources.PrintImage;
			}
		}

		/// <summary>
		/// Queues the configuration read only when CommServ reports a connected meter. Otherwise it
		/// shows an error and leaves the flag and image untouched.
		/// </summary>
		private void picRead_Click(System.Object sender, System.EventArgs e)
		{
			if (CommServ.MeterConnected)
			{
				ReadClickFlag = true;
				picRead.Image = MeterView_XL.Properties.Resources.ReadClick;
				cmd_queue(HID_CMD_LIST.HCL_GET_CONFIG);
				ShowStatus.show_status("Reading meter configuration, please wait", "Reading Meter", 0);
			}
			else
			{
				ShowStatus.show_status("Meter is not connected", "Error", 5);
			}
		}

		private void picRead_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picRead.Image = MeterView_XL.Properties.Resources.ReadHover;
		}

		private void picRead_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.ReadClickFlag)
			{
				this.picRead.Image = MeterView_XL.Properties.Resources.ReadImage;
			}
		}

		/// <summary>
		/// Does the same thing as picRead_Click and shares ReadClickFlag. Pressing either button
		/// keeps both from reverting on mouse leave until clear_cmd_images runs.
		/// </summary>
		private void picReadLR_Click(System.Object sender, System.EventArgs e)
		{
			if (CommServ.MeterConnected)
			{
				ReadClickFlag = true;
				picReadLR.Image = MeterView_XL.Properties.Resources.ReadLRClick;
				cmd_queue(HID_CMD_LIST.HCL_GET_CONFIG);
				ShowStatus.show_status("Reading meter configuration, please wait", "Reading Meter", 0);
			}
			else
			{
				ShowStatus.show_status("Meter is not connected", "Error", 5);
			}
		}

		private void picReadLR_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picReadLR.Image = MeterView_XL.Properties.Resources.ReadLRHover;
		}

		private void picReadLR_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.ReadClickFlag)
			{
				this.picReadLR.Image = MeterView_XL.Properties.Resources.ReadLRImage;
			}
		}

		/// <summary>
		/// The About form is positioned before it is made visible. AboutClickFlag keeps the pressed
		/// image on mouse leave.
		/// </summary>
		private void picAbout_Click_1(System.Object sender, System.EventArgs e)
		{
			frmAbout.position_about();
			frmAbout.Visible = true;
			this.AboutClickFlag = true;
			this.picAbout.Image = MeterView_XL.Properties.Resources.AboutClick;
		}

		private void picAbout_MouseEnter_1(System.Object sender, System.EventArgs e)
		{
			this.picAbout.Image = MeterView_XL.Properties.Resources.AboutHover;
		}

		private void picAbout_MouseLeave_1(System.Object sender, System.EventArgs e)
		{
			if (!this.AboutClickFlag)
			{
				this.picAbout.Image = MeterView_XL.Properties.Resources.About;
			}
		}

		private void picConnection_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picConnection.Image = MeterView_XL.Properties.Resources.ConnectHover;
		}

		private void picConnection_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.ConnectClickFlag)
			{
				this.picConnection.Image = MeterView_XL.Properties.Resources.ConnectImage;
			}
		}

		private void picDisconnect_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picDisconnect.Image = MeterView_XL.Properties.Resources.DisconnectHover;
		}

		/// <summary>
		/// Disconnect uses a click counter rather than a flag, and the normal image returns only
		/// when the count is zero.
		/// </summary>
		private void picDisconnect_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (DisconnectClickCount == 0)
			{
				this.picDisconnect.Image = MeterView_XL.Properties.Resources.DisconnectImage;
			}
		}

		private void picLogDownload_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picLogDownload.Image = MeterView_XL.Properties.Resources.DLoadHover;
		}

		/// <summary>
		/// Log download has no click flag, so leaving always restores the normal image.
		/// </summary>
		private void picLogDownload_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.picLogDownload.Image = MeterView_XL.Properties.Resources.DLoadNorm;
		}

		private void picFactDefs_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picFactDefs.Image = MeterView_XL.Properties.Resources.FResetHover;
		}

		private void picFactDefs_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.FacDefsClickFlag)
			{
				this.picFactDefs.Image = MeterView_XL.Properties.Resources.FResetNorm;
			}
		}

		private void picExport_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picExport.Image = MeterView_XL.Properties.Resources.ExportHover;
		}

		private void picExport_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.ExportClickFlag)
			{
				this.picExport.Image = MeterView_XL.Properties.Resources.ExportImage;
			}
		}

		private void picImport_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picImport.Image = MeterView_XL.Properties.Resources.ImportHover;
		}

		private void picImport_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.ImportClickFlag)
			{
				this.picImport.Image = MeterView_XL.Properties.Resources.ImportImage;
			}
		}

		private void panTabs_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void radioButton1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Baud and parity store the combo index directly as the meter value and set ChangeSerial
		/// to mark the serial settings as changed.
		/// </summary>
		private void cboBaudRate_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ChangeSerial = true;
			ScrnSup.CF_ModbusBaud = (byte)this.cboBaudRate.SelectedIndex;
		}

		private void cboParity_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ScrnSup.CF_ModbusParity = (byte)this.cboParity.SelectedIndex;
			ChangeSerial = true;
		}

		/// <summary>
		/// Every text box below uses this numeric entry pattern. When handle_numeric_entry returns
		/// 0, the entry is committed: the text is parsed into ScrnSup and the key is consumed. A
		/// negative result also consumes the key but stores nothing, and any other result lets the
		/// key reach the box. Here ChangeSerial is set for every key, before the result is checked.
		/// </summary>
		private void txtXmitDelay_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int valid_key = handle_numeric_entry(txtXmitDelay, e.KeyChar);
			ChangeSerial = true;
			if (valid_key == 0)
			{
				ScrnSup.CF_ModbusDelay = byte.Parse(txtXmitDelay.Text);
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Leave feeds a carriage return (0x0D) through the same check, so tabbing away commits the
		/// value just as Enter would. Unlike the key handler, Leave does not set ChangeSerial.
		/// </summary>
		private void txtXmitDelay_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_numeric_entry(txtXmitDelay, (char)0x0D);
			if (valid_key == 0)
			{
				ScrnSup.CF_ModbusDelay = byte.Parse(txtXmitDelay.Text);
			}
		}

		/// <summary>
		/// Only opens a No/Yes confirmation tagged "EraseLog"; the erase itself is queued by
		/// erase_log.
		/// </summary>
		private void picLogErase_Click(System.Object sender, System.EventArgs e)
		{
			EraseLogClickFlag = true;
			picLogErase.Image = MeterView_XL.Properties.Resources.EraseLogClick;
			ShowStatus.show_status("EraseLog", "Are you sure you want to erase the log?", "Confirm", "No/Yes");
		}

		/// <summary>
		/// Only the answer "Yes" queues the password pre-check, with TPW_ERASE_LOG recorded in
		/// PreChkFlag; any other answer queues nothing. The image is reset either way, while
		/// EraseLogClickFlag stays set until clear_cmd_images clears it.
		/// </summary>
		public void erase_log(string locRes)
		{
			if (locRes == "Yes")
			{
				PreChkFlag = TRY_PW_FUNCTIONS.TPW_ERASE_LOG;
				cmd_queue(HID_CMD_LIST.HCL_PRECHK_PW);
			}
			picLogErase.Image = MeterView_XL.Properties.Resources.EraseLogNorm;
		}

		private void picLogErase_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picLogErase.Image = MeterView_XL.Properties.Resources.EraseLogHover;
		}

		private void picLogErase_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (!this.EraseLogClickFlag)
			{
				this.picLogErase.Image = MeterView_XL.Properties.Resources.EraseLogNorm;
			}
		}

		/// <summary>
		/// Clicking the packet count box resets its displayed text to zero.
		/// </summary>
		private void txtPacCount_Click(System.Object sender, System.EventArgs e)
		{
			txtPacCount.Text = "0";
		}

		/// <summary>
		/// Deletes the saved last-used file, if it exists, before reading it back, so the read runs
		/// with no file on disk.
		/// </summary>
		private void butForceDefalts_Click(System.Object sender, System.EventArgs e)
		{
			if (File.Exists(Application.StartupPath + @"\MVXLLastUsedData.dat"))
			{
				File.Delete(Application.StartupPath + @"\MVXLLastUsedData.dat");
			}
			LastUseData.read_LastUsed_data();
		}

		/// <summary>
		/// The serial window is shown before init_serialcomm is called.
		/// </summary>
		private void picEdit_Click(System.Object sender, System.EventArgs e)
		{
			SerialComm.Show();
			SerialComm.init_serialcomm();
			this.picEdit.Image = MeterView_XL.Properties.Resources.EditImage;
		}

		private void picEdit_MouseEnter(System.Object sender, System.EventArgs e)
		{
			this.picEdit.Image = MeterView_XL.Properties.Resources.EditHover;
		}

		private void picEdit_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.picEdit.Image = MeterView_XL.Properties.Resources.EditImage;
		}

		/// <summary>
		/// Both radio buttons are set explicitly, so the pair stays mutually exclusive and
		/// ScrnSup.CF_CommaEnable matches the checked one. The cutoff pair below works the same
		/// way.
		/// </summary>
		private void radCommasOn_Click(System.Object sender, System.EventArgs e)
		{
			this.radCommasOn.Checked = true;
			this.radCommasOff.Checked = false;
			ScrnSup.CF_CommaEnable = true;
		}

		private void radCommasOff_Click(System.Object sender, System.EventArgs e)
		{
			this.radCommasOn.Checked = false;
			this.radCommasOff.Checked = true;
			ScrnSup.CF_CommaEnable = false;
		}

		/// <summary>
		/// Toggles based on the box's state when the handler runs. Turning total reset off also
		/// unchecks and disables the reset-total checkbox and disables picResetTotal, so no reset
		/// can be requested while it is off. Turning it on re-enables only the checkbox.
		/// </summary>
		private void chkTotalResetEnb_Click(System.Object sender, System.EventArgs e)
		{
			if (!chkTotalResetEnb.Checked)
			{
				chkTotalResetEnb.Checked = true;
				ScrnSup.CF_TotalResetEnable = true;
				chkResetTotal.Enabled = true;
			}
			else
			{
				chkTotalResetEnb.Checked = false;
				ScrnSup.CF_TotalResetEnable = false;
				chkResetTotal.Enabled = false;
				chkResetTotal.Checked = false;
				picResetTotal.Enabled = false;
			}
		}

		/// <summary>
		/// Allowing grand-total reset unchecks and disables the non-resettable option, since the
		/// two settings are exclusive.
		/// </summary>
		private void radGTotalResetEnb_Click(System.Object sender, System.EventArgs e)
		{
			this.radNonResetGT.Checked = false;
			this.radNonResetGT.Enabled = false;
			ScrnSup.CF_GTotalResetEnable = true;
			chkResetGT.Enabled = true;
		}

		/// <summary>
		/// Disallowing reset re-enables the non-resettable option and clears and disables both the
		/// reset-GT checkbox and picResetGTotal.
		/// </summary>
		private void radGTotalResetDis_Click(System.Object sender, System.EventArgs e)
		{
			this.radNonResetGT.Enabled = true;
			ScrnSup.CF_GTotalResetEnable = false;
			chkResetGT.Enabled = false;
			chkResetGT.Checked = false;
			picResetGTotal.Enabled = false;
		}

		/// <summary>
		/// panGTResetEnable.Enabled serves as the state. While it is enabled, a click selects
		/// non-resettable, locks the panel and asks for confirmation under the "NRGTSet" tag. While
		/// it is disabled, a click undoes the selection, clears SendNewNRGT and unlocks the panel.
		/// </summary>
		private void radNonResetGT_Click(System.Object sender, System.EventArgs e)
		{
			if (this.panGTResetEnable.Enabled)
			{
				this.radNonResetGT.Checked = true;
				this.panGTResetEnable.Enabled = false;
				ShowStatus.show_status("NRGTSet", "Do you want to make the grand total non-resettable?\r\nCAUTION!  If grand total is set as non - resettable, it can never be reset.", "Non-Resettable Grand Total", "No/Yes");
			}
			else
			{
				this.SendNewNRGT = false;
				this.radNonResetGT.Checked = false;
				this.panGTResetEnable.Enabled = true;
			}
		}

		/// <summary>
		/// Completes the non-resettable prompt. A result string containing "Set" sets SendNewNRGT;
		/// anything else reverts the radio button and panel as if the option had never been chosen.
		/// In both cases the reset-GT checkbox ends up unchecked and disabled.
		/// </summary>
		public void finish_non_reset_GT(string nrgtFlag)
		{
			if (nrgtFlag.Contains("Set"))
			{
				this.SendNewNRGT = true;
			}
			else
			{
				this.SendNewNRGT = false;
				this.radNonResetGT.Checked = false;
				this.panGTResetEnable.Enabled = true;
			}
			chkResetGT.Enabled = false;
			chkResetGT.Checked = false;
		}

		private void radCutoffEnb_Click(System.Object sender, System.EventArgs e)
		{
			this.radCutoffEnb.Checked = true;
			this.radCutoffDis.Checked = false;
			ScrnSup.CF_CutoffEnable = true;
		}

		private void radCutoffDis_Click(System.Object sender, System.EventArgs e)
		{
			this.radCutoffEnb.Checked = false;
			this.radCutoffDis.Checked = true;
			ScrnSup.CF_CutoffEnable = false;
		}

		private void cboFilter_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ScrnSup.CF_FilterSelection = (byte)cboFilter.SelectedIndex;
		}

		private void txtBypass_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int valid_key = handle_numeric_entry(txtBypass, e.KeyChar);
			if (valid_key == 0)
			{
				// The value is stored in tenths of a percent: "2.5" becomes 25, and "2.54" rounds
				// 25.4 down to 25.
				double temp = Math.Round(float.Parse(txtBypass.Text) * 10d);
				ScrnSup.CF_FilterTenthPercent = (ushort)temp;
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}

		private void txtBypass_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_numeric_entry(txtBypass, (char)0x0D);
			if (valid_key == 0)
			{
				double temp = Math.Round(float.Parse(txtBypass.Text) * 10d);
				ScrnSup.CF_FilterTenthPercent = (ushort)temp;
			}
		}

		/// <summary>
		/// UserFuncMap translates the combo index into the stored function code. The three F-keys
		/// and the digital input all use this one map.
		/// </summary>
		private void cboFkey1_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ScrnSup.CF_UserF1 = ScrnSup.UserFuncMap[cboFkey1.SelectedIndex];
		}
		private void cboFkey2_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ScrnSup.CF_UserF2 = ScrnSup.UserFuncMap[cboFkey2.SelectedIndex];
		}
		private void cboFkey3_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ScrnSup.CF_UserF3 = ScrnSup.UserFuncMap[cboFkey3.SelectedIndex];
		}
		private void cboDigInput_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ScrnSup.CF_UserDI = ScrnSup.UserFuncMap[cboDigInput.SelectedIndex];
		}

		/// <summary>
		/// Text entry follows the numeric pattern, but the committed text passes through
		/// pad_text_to_meter before it is stored as the tag.
		/// </summary>
		private void txtTopCustTag_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			int valid_key = handle_text_entry(txtTopCustTag, e.KeyChar);
			if (valid_key == 0)
			{
				ScrnSup.CF_Tag = pad_text_to_meter(txtTopCustTag);
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}

		private void txtTopCustTag_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_text_entry(txtTopCustTag, (char)0x0D);
			if (valid_key == 0)
			{
				ScrnSup.CF_Tag = pad_text_to_meter(txtTopCustTag);
			}
		}

		/// <summary>
		/// Both bar-graph scale boxes call calc_BG_settings after a committed entry instead of
		/// storing a value directly.
		/// </summary>
		private void txtBGScale0_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int valid_key = handle_numeric_entry(txtBGScale0, e.KeyChar);
			if (valid_key == 0)
			{
				calc_BG_settings();
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}

		private void txtBGScale0_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_numeric_entry(txtBGScale0, (char)0xD);
			if (valid_key == 0)
			{
				calc_BG_settings();
			}
		}

		private void txtBGScale100_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int valid_key = handle_numeric_entry(txtBGScale100, e.KeyChar);
			if (valid_key == 0)
			{
				calc_BG_settings();
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}

		private void txtBGScale100_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_numeric_entry(txtBGScale100, (char)0xD);
			if (valid_key == 0)
			{
				calc_BG_settings();
			}
		}

		/// <summary>
		/// Stores the mapped PV1 function, then calls set_PV1_panel to refresh the PV1 panel.
		/// </summary>
		private void cboScaleFunc_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ScrnSup.CF_PV1Function = ScrnSup.PV1FuncMap[cboScaleFunc.SelectedIndex];
			set_PV1_panel();
		}

		/// <summary>
		/// A nonzero PV2 function is refused when CF_PV2Source is 1 and CF_PV1UnitsType is not 1, 3
		/// or 6. In that case the combo is put back, via find_cbo_from_map, on the entry for the
		/// PV2 function already stored, and ScrnSup is left unchanged.
		/// </summary>
		private void cboPV2ScaleFunc_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			byte scaleFunc = ScrnSup.PV2FuncMap[cboPV2ScaleFunc.SelectedIndex];
			if ((scaleFunc != 0) && (ScrnSup.CF_PV2Source == 1) && (ScrnSup.CF_PV1UnitsType != 1) && (ScrnSup.CF_PV1UnitsType != 3) && (ScrnSup.CF_PV1UnitsType != 6))
			{
				MessageBox.Show("Invalid entry - Selection conflicts with PV1 settings.", "Error", MessageBoxButtons.OK);
				cboPV2ScaleFunc.SelectedIndex = find_cbo_from_map(ScrnSup.PV2FuncMap, ScrnSup.CF_PV2Function);
			}
			else
			{
				ScrnSup.CF_PV2Function = scaleFunc;
				set_PV2_panel();
			}
		}

		private void cbomAUnderrange_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			ScrnSup.CF_DacUnderrange = (byte)cbomAUnderrange.SelectedIndex;
		}

		private void cbomAOverrange_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			// Combo index 0 stays 0 and any later index is shifted up by 3: index 1 stores 4 and
			// index 2 stores 5.
			int temp = cbomAOverrange.SelectedIndex;
			if (temp > 0)
				temp = temp + 3;
			ScrnSup.CF_DacOverrange = (byte)temp;
		}

		/// <summary>
		/// The on and off delays for both outputs are whole seconds, parsed as uint into the
		/// matching OC1 or OC2 field.
		/// </summary>
		private void txtPOutOnDelay1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int valid_key = handle_numeric_entry(txtPOutOnDelay1, e.KeyChar);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC1DelayOnSec = uint.Parse(txtPOutOnDelay1.Text);
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}
		private void txtPOutOnDelay1_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_numeric_entry(txtPOutOnDelay1, (char)0xD);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC1DelayOnSec = uint.Parse(txtPOutOnDelay1.Text);
			}
		}

		private void txtPOutOffDelay1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int valid_key = handle_numeric_entry(txtPOutOffDelay1, e.KeyChar);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtPOutOffDelay1.Text);
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}
		private void txtPOutOffDelay1_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_numeric_entry(txtPOutOffDelay1, (char)0xD);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC1DelayOffSec = uint.Parse(txtPOutOffDelay1.Text);
			}
		}

		private void txtPOutOnDelay2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int valid_key = handle_numeric_entry(txtPOutOnDelay2, e.KeyChar);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC2DelayOnSec = uint.Parse(txtPOutOnDelay2.Text);
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}
		private void txtPOutOnDelay2_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_numeric_entry(txtPOutOnDelay2, (char)0xD);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC2DelayOnSec = uint.Parse(txtPOutOnDelay2.Text);
			}
		}

		private void txtPOutOffDelay2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int valid_key = handle_numeric_entry(txtPOutOffDelay2, e.KeyChar);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtPOutOffDelay2.Text);
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}
		private void txtPOutOffDelay2_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_numeric_entry(txtPOutOffDelay2, (char)0xD);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC2DelayOffSec = uint.Parse(txtPOutOffDelay2.Text);
			}
		}

		/// <summary>
		/// The alarm message passes through pad_text_to_meter, like the tag.
		/// </summary>
		private void txtPOutMessage1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			int valid_key = handle_text_entry(txtPOutMessage1, e.KeyChar);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC1AlarmMessage = pad_text_to_meter(txtPOutMessage1);
				e.Handled = true;
			}
			else if (valid_key < 0)
			{
				e.Handled = true;
			}
		}

		private void txtPOutMessage1_Leave(System.Object sender, System.EventArgs e)
		{
			int valid_key = handle_text_entry(txtPOutMessage1, (char)0xD);
			if (valid_key == 0)
			{
				ScrnSup.CF_OC1AlarmMessage = pad_text_to_meter(txtPOutMessage1);
			}
		}

	}

}

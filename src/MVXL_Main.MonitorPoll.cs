using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace MeterView_XL
{
	public partial class MVXL_Main : Form
	{
		private void tmrMonitorPoll_Tick(object sender, EventArgs e)
		{
			if (PortStatus.Length != 0)
			{
				txtPortStatus.Text = PortStatus;
				// Moves the caret to the start and clears any selection after the text is
				// replaced.
				txtPortStatus.Select(0, 0);
				PortStatus = "";
			}

			if (CommServ.WFCommConnect)
				return;

			// Stopping here and restarting only at the end keeps ticks from nesting while this
			// handler runs MessageBox.Show or the status dialog, since those pump messages. The
			// early return above leaves the timer running. The close path below never restarts it.
			tmrMonitorPoll.Stop();				// This call appears to be necessary when debugging!!
			TimerIsRunning = true;

			// Check the communications status at start-up
			if ((StartupFlag) && (CommServ.HIDTimeState == CommService.HIDProcState.HPS_IDLE))
			{
				if (!(CommServ.MeterConnected))
				{
					if (txtPortStatus.Text != "ok")
					{
						// Read the default configuration file when no comm is active
						if (!(ConfigFileIO.read_config_data(Application.StartupPath + "\\Meter Data\\" + LastUseData.LastData.LastUsedConfig)))
						{
							// Last used configuration file is not available, use the default file
							ConfigFileIO.read_config_data(Application.StartupPath + "\\Meter Data\\_MeterDefault.mve");
							update_ID_info();
							update_config_info();
							ShowStatus.show_status("_MeterDefault.mve configuration file has been loaded", "File Loaded", 5);
						}
						else
						{
							// Default configuration file was NOT loaded by the LastUseData class when the program starts.
							// We need to compare the Meter Type to the model list to ensure that it is correct
							if (LastUseData.LastData.LastUsedConfig.Contains("_MeterDefault"))
							{
								byte ModelSelect = ScrnSup.get_model_by_name(ScrnSup.ID_SFT, LastUseData.LastData.MeterType);
								if (ModelSelect == 0xFF) { ScrnSup.ID_Model = 0; }	// Custom models
								else { ScrnSup.ID_Model = ModelSelect; }
							}

							// Last used configuration file was loaded sucessfully
							update_ID_info();
							update_config_info();
							ShowStatus.show_status(LastUseData.LastData.LastUsedConfig + " configuration file has been loaded", "File Loaded", 5);
						}
					}
				}
				else
				{
					// Get the meter ID information and test the password on startup
					cmd_queue(HID_CMD_LIST.HCL_GET_ID);
					cmd_queue(HID_CMD_LIST.HCL_TEST_PW);
				}
				StartupFlag = false;
			}

			// Check for a meter connection or disconnection
			if (CommServ.MeterConnected)
			{
				cboMeterType.Enabled = false;

				// Start meter poll once if the meter has just been opened
				if ((CommServ.MeterConnectChange) && (SerialComm.Visible == false))
				{
					// The change is acknowledged once, so the ID and password test are queued a
					// single time per connection.
					CommServ.MeterConnectChange = false;
					// Block sending any other commands during the ID and password test
					cancel_queues();
					QueueState = PROC_QUEUE_STATES.PQ_IDLE;
					cmd_queue(HID_CMD_LIST.HCL_GET_ID);
					cmd_queue(HID_CMD_LIST.HCL_TEST_PW);
					// The poll countdown is in ticks. For example, PMeterPollTime = 2 gives 20
					// ticks of 100 ms, about 2 s. It is decremented later in this same tick.
					MeterPollTime = LastUseData.LastData.PMeterPollTime * 10;	// In sec/10
				}

				// Regular polling runs only while the main screen shows without a status or serial
				// dialog. PC logging forces polling regardless, because the log update rides on
				// the poll response.
				if (((ShowStatus.Visible == false) && (SerialComm.Visible == false) && (panMainScreen.Visible == true)) || (PCLogStart))
				{
					// Poll the meter continuously while MeterView XL is running
					if (MeterPollTime < 0)
					{
						// A negative value rearms the countdown. The next poll is then a full
						// period away.
						MeterPollTime = LastUseData.LastData.PMeterPollTime * 10;			// In sec/10
						GPFileIO.write_debuglog("Reset poll timer");
					}

					// If the link is busy when the count reaches 0, it stays at 0 and the poll
					// goes out on the first idle tick.
					if (MeterPollTime > 0)
						MeterPollTime--;

					// Send a poll command every second
					if ((MeterPollTime == 0) && (CommServ.HIDTimeState == CommService.HIDProcState.HPS_IDLE))
					{
						lblLogMode.ForeColor = Color.FromArgb(0, 82, 186);			// Normal Comms
						cmd_queue(HID_CMD_LIST.HCL_GET_POLL);
						cmd_queue(HID_CMD_LIST.HCL_TEST_PW);
						MeterPollTime = LastUseData.LastData.PMeterPollTime * 10;	// In sec/10
					}

					// PC log sends its own poll, so the standard poll will always get information
					// after the related PC log process
					if (PCLogStart)
					{
						// Begin to countdown after the poll is finished
						if (PCLogTime < 0)
							PCLogTime = PCLogInterval;

						if (PCLogTime > 0)
							PCLogTime--;

						// UpdatePCLog is consumed by the next HCL_GET_POLL response. The log entry
						// therefore always carries data from a poll completed after the interval
						// expired.
						if (PCLogTime == 0)
						{
							UpdatePCLog = true;
							PCLogTime = PCLogInterval;
						}
					}
				}

				// Send serial port heart beat every 30 seconds
				if (CommServ.UseSerialPort)
				{
					// This is a post-decrement, so the old value is compared. A count of 30 sends
					// on the 31st tick, about 3.1 s at 100 ms per tick.
					if (SerialHB-- == 0)
					{
						if (CommServ.HIDTimeState == CommService.HIDProcState.HPS_IDLE)
						{
							cmd_queue(HID_CMD_LIST.HCL_SERIAL_HB);
							SerialHB = 30;						// Send after 30 seconds
						}
					}
				}

				// Process the command queue
				switch (QueueState)
				{
					// Each tick decrements QueueDelay once, so the delay is QueueDelay × 100 ms.
					case PROC_QUEUE_STATES.PQ_DELAY:
						{
							// This delay should be greater than the meter response time of 3s
							if (QueueDelay > 0)
								QueueDelay--;

							if (QueueDelay == 0)
								QueueState = PROC_QUEUE_STATES.PQ_IDLE;
							break;
						}

					case PROC_QUEUE_STATES.PQ_IDLE:
						{
							// Check the command queue and communication idle
							if ((CommQueueIn != CommQueueOut) && (CommServ.HIDTimeState == CommService.HIDProcState.HPS_IDLE))
							{
								// The communications is idle and there is an entry in the command queue

								// Process the next command in the queue
								switch (CommQueue[CommQueueOut])
								{

									case HID_CMD_LIST.HCL_STARTUP:
										break;

									case HID_CMD_LIST.HCL_GET_ID:
										CommServ.send_command(1, null, 0);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_GET_POLL:
										CmdData[0] = 1;			// Include extended when available and meter properly licensed
										CommServ.send_command(2, CmdData, 1);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_TEST_PW:
										CommServ.send_command(4, NULL_PW, 4);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_CHANGE_PW:
										// The 32-bit password is sent least significant byte
										// first. For example, 0x12345678 goes out as 78 56 34 12.
										CmdData[0] = (byte)(CurrentPW);
										CmdData[1] = (byte)(CurrentPW >> 8);
										CmdData[2] = (byte)(CurrentPW >> 16);
										CmdData[3] = (byte)(CurrentPW >> 24);

										// The new password follows in bytes 4..7 with the same
										// byte order, for 8 bytes in total.
										CmdData[4] = (byte)(NewPW);
										CmdData[5] = (byte)(NewPW >> 8);
										CmdData[6] = (byte)(NewPW >> 16);
										CmdData[7] = (byte)(NewPW >> 24);

										CommServ.send_command(5, CmdData, 8);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_PRECHK_PW:
										// This is a basic password test with no error checking
										// It sets the send flag once password has been confirmed
										CommServ.send_command(4, NULL_PW, 4);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_GET_CONFIG:
										CmdData[0] = 0;							// No extended data for standard MDS
										CommServ.send_command(8, CmdData, 1);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_TRY_PW:
										// This is a basic password test with no error checking
										// It sets the send flag once password has been confirmed
										CmdData[0] = (byte)(CurrentPW);
										CmdData[1] = (byte)(CurrentPW >> 8);
										CmdData[2] = (byte)(CurrentPW >> 16);
										CmdData[3] = (byte)(CurrentPW >> 24);

										CommServ.send_command(4, CmdData, 4);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_WRITE_CONFIG:
										ShowStatus.show_status("Writing meter configuration, please wait", "Writing to Meter", 0);
										CommServ.send_command(9, null, 0);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_SAVE_CONFIG:
										CmdData[0] = (byte)(CurrentPW);
										CmdData[1] = (byte)(CurrentPW >> 8);
										CmdData[2] = (byte)(CurrentPW >> 16);
										CmdData[3] = (byte)(CurrentPW >> 24);
										CmdData[4] = 0;								// Standard MDS
										CommServ.send_command(10, CmdData, 5);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_FACT_DEFS:
										CommServ.send_command(36, null, 0);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_SET_TOTAL:
										// GetBytes replaces CmdData with a new array in machine
										// byte order, which is little-endian on x86/x64 Windows
										// and so matches the shifted password bytes. No case here
										// writes past index 7, so an 8-byte array serves them all.
										CmdData = System.BitConverter.GetBytes(InitTotal);
										CommServ.send_command(22, CmdData, 8);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;
									case HID_CMD_LIST.HCL_SET_GTOTAL:
										CmdData = System.BitConverter.GetBytes(InitGTotal);
										CommServ.send_command(23, CmdData, 8);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_RESET_TOT:
										CmdData[0] = 1;                                         // Reset Total
										CmdData[1] = 0;                                         // Don't reset GTotal
										CommServ.send_command(24, CmdData, 2);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;
									case HID_CMD_LIST.HCL_RESET_GTOT:
										CmdData[0] = 0;                                         // Don't reset Total
										CmdData[1] = 1;                                         // Reset GTotal
										CommServ.send_command(24, CmdData, 2);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_RESET_MAX:
										CmdData[0] = 0;                                         // Don't reset min
										CmdData[1] = 1;                                         // Reset max
										CommServ.send_command(25, CmdData, 2);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;
									case HID_CMD_LIST.HCL_RESET_MIN:
										CmdData[0] = 1;                                         // reset min
										CmdData[1] = 0;                                         // Don't reset max
										CommServ.send_command(25, CmdData, 2);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_RESET_RELAY_INFO:
										CmdData[0] = 1;                                         // reset relay 1 status
										CmdData[1] = 1;                                         // Reset relay 1 time
										CommServ.send_command(12, CmdData, 2);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

                                    case HID_CMD_LIST.HCL_NRRESETGT_SET:
                                        CmdData[0] = 1;                                         // Set Disable GTOT
                                        CommServ.send_command(16, CmdData, 1);
                                        QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
                                        break;

                                    case HID_CMD_LIST.HCL_NRRESETGT_CLEAR:
                                        CmdData[0] = 0;                                         // Clear Disable GTOT
                                        CommServ.send_command(16, CmdData, 1);
                                        QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
                                        break;

                                    case HID_CMD_LIST.HCL_SEND_MODEL:
                                        CmdData[0] = (byte)ModelSel;                            // Write the model number
                                        CmdData[1] = (byte)PowerMode;                            // Write the power mode
                                        CommServ.send_command(31, CmdData, 2);
                                        QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
                                        break;

                                    case HID_CMD_LIST.HCL_READ_LOG:
										CmdData[0] = RestartLog;
										CommServ.send_command(LogCommand, CmdData, 1);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										ShowStatus.show_status("LogDownload", "Log download in progress, please wait", "Log Download", "Cancel");

										// Prevent user actions while the download is in progress
										panAdvanceScreen.Enabled = false;
										panTabs.Enabled = false;
										panHeader.Enabled = false;
										picSendLR.Enabled = false;
										picReadLR.Enabled = false;
										break;

									case HID_CMD_LIST.HCL_ERASE_LOG:
										CommServ.send_command(0x2F, null, 0);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_GET_TOTPW:
										// Changed to return the ID for the MDS05(840)
										if (ScrnSup.ID_SFT != 133) { CmdData[0] = 1; }	// get total password
										else { CmdData[0] = 3; }						// get id, supp, version, password info
										CommServ.send_command(0x80, CmdData, 1);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_GET_GTPW:
										// Changed to return the ID for the MDS05(840)
										if (ScrnSup.ID_SFT != 133) { CmdData[0] = 1; }	// get total passwords
										else { CmdData[0] = 3; }						// get id, supp, version, password info
										CommServ.send_command(0x80, CmdData, 1);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_SET_MTIME:
										CmdData[0] = 0;									// Month (don't set yet)
										// Only the low byte of MainYear is sent. Seconds follow in
										// bytes 2..5, least significant first.
										CmdData[1] = (byte)(MainYear);					// Year
										CmdData[2] = (byte)(MainSeconds);				// Sec
										CmdData[3] = (byte)(MainSeconds >> 8);			// Sec
										CmdData[4] = (byte)(MainSeconds >> 16);			// Sec
										CmdData[5] = (byte)(MainSeconds >> 24);			// Sec
										CommServ.send_command(0x26, CmdData, 6);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_MANUAL_CTRL:
										// Request the meter to go into manual mode
										CommServ.send_command(0x1A, null, 0);		// Don't send any data
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

									case HID_CMD_LIST.HCL_SERIAL_HB:
										// Serial line testing only the meter needs to communicate with us
										CmdData[0] = 1;
										CommServ.send_command(0x80, CmdData, 1);
										QueueState = PROC_QUEUE_STATES.PQ_WF_RESPONSE;
										break;

								}
							}
							break;
						}

					case PROC_QUEUE_STATES.PQ_WF_RESPONSE:
						{
							// Wait for the current response
							if (CommServ.HIDTimeState != CommService.HIDProcState.HPS_IDLE)
								break;

							// Process the response for the command completed
							switch (CommQueue[CommQueueOut])
							{
								case HID_CMD_LIST.HCL_GET_ID:
									// ID data is applied only when byte 1 of the stored ID equals
									// 1. Otherwise the entry is consumed with no prompt and no
									// heartbeat reset.
									if (ScrnSup.MeterID[1] == 1)
									{
										update_ID_info();

										// Prompt to read the meter on startup on the first 3 attempts
										// This flag is set when the main program starts
										if ((FirstReadFlag != 0)
											&& (SerialComm.Visible == false))
										{
											ShowStatus.show_status("Read_Meter", "Would you like to read the meter?", "Read Meter", "Cancel/OK");
										}
										FirstReadFlag = 0;					// After first unsuccessful attempt, it will not ask again
										SerialHB = 30;						// Send after 30 seconds
									}
									break;

								case HID_CMD_LIST.HCL_GET_POLL:
									// The screen is refreshed only when visible and unobstructed.
									// The PC log update below still happens.
									if (!(ShowStatus.Visible) && (panMainScreen.Visible))
										update_poll_info();
									if (UpdatePCLog)
									{
										update_PC_log();
										UpdatePCLog = false;
									}
									SerialHB = 30;
									break;

								case HID_CMD_LIST.HCL_TEST_PW:
								case HID_CMD_LIST.HCL_PRECHK_PW:
									// This is a basic password test with no error checking
									// It sets the send flag once password has been confirmed
									if (CommServ.CmdResponse[2] == 0)
									{
										MainPWSet = true;
										lblPasswordState.Text = "locked";
										lblMainPWAD.Text = "locked";
									}
									else
									{
										// Password is unlocked
										CurrentPW = 0;
										MainPWSet = false;
										lblPasswordState.Text = "unlocked";
										lblMainPWAD.Text = "unlocked";
									}
									// A queued password pre-check resumes the operation that
									// requested it, whatever lock state was returned.
									if (PreChkFlag != TRY_PW_FUNCTIONS.TPW_IDLE)
										finish_PW_check(PreChkFlag);					// Continue operation
									break;

								case HID_CMD_LIST.HCL_CHANGE_PW:
									// Check that it completed, otherwise notify the user
									if (CommServ.CmdResponse[1] == 0x05)
									{
										if (ShowStatus != null)
											ShowStatus.close_status();
										ShowStatus.show_status("Password Change Success", "Status", 5);
									}
									else
									{
										MessageBox.Show("Invalid password, please retry", "Error", MessageBoxButtons.OK);
									}
									clear_PW_image();
									break;

								case HID_CMD_LIST.HCL_GET_CONFIG:
									update_config_info();
									clear_cmd_images();
									if (ShowStatus != null)
										ShowStatus.close_status();

									ReadClickFlag = false;
									picRead.Image = MeterView_XL.Properties.Resources.ReadImage;
									break;

								case HID_CMD_LIST.HCL_TRY_PW:
									// Check the password response
									if (CommServ.CmdResponse[2] != 0)
									{
										// The password was correct
										// Send the command using the send queue which is also using this function as a response
										xfer_queue();
									}
									else
									{
										// Invalid password, so cancel the send
										// This also automatically clears all of the command images
										clear_cmd_images();
										cancel_PW_queue();
										MessageBox.Show("Invalid password, please retry", "Error", MessageBoxButtons.OK);
									}
									clear_PW_image();
									break;

								case HID_CMD_LIST.HCL_WRITE_CONFIG:
									// Write complete
									clear_cmd_images();
									if (ShowStatus != null)
										ShowStatus.close_status();

									if (PWChangeFlag)
										clear_PW_image();
									break;

								case HID_CMD_LIST.HCL_SAVE_CONFIG:
									// Save to EEPROM complete, user may be notified at this point
									if (CommServ.CmdResponse[1] == 0x0A)			// 0x0A is the proper response
									{
										if ((ChangeSerial) && (CommServ.UseSerialPort))
										{
											if (!SerialComm.change_port())
											{
												ShowStatus.show_status("Comm port error. Please edit serial settings", "Error", 10);
												// This break leaves the response switch only. The
												// queue still advances, ChangeSerial stays set, and
												// no read-back is queued.
												break;
											}

											// The serial port has changed, so reset the flag
											ChangeSerial = false;
										}

										// Read back the configuration information to make sure it's correct
										cmd_queue(HID_CMD_LIST.HCL_GET_POLL);
										cmd_queue(HID_CMD_LIST.HCL_GET_CONFIG);
										ShowStatus.show_status("Configuration Save Success", "Status", 5);
									}
									else
									{
										MessageBox.Show("Configuration Save Failed", "Error", MessageBoxButtons.OK);
									}
									break;

								case HID_CMD_LIST.HCL_FACT_DEFS:
									// The command code sent was 36, so the echo is
									// compared against the same value.
									if (CommServ.CmdResponse[1] == 36)
									{
										blank_meter_readings();
										ShowStatus.show_status("Factory Defaults Restore Success", "Status", 2);

										// Delay before attempting another transmission
										QueueDelay = 20;
										FirstReadFlag = 2;
										cmd_queue(HID_CMD_LIST.HCL_GET_ID);
										cmd_queue(HID_CMD_LIST.HCL_TEST_PW);
									}
									else
									{
										clear_cmd_images();
										MessageBox.Show("Factory Defaults Restore Failed", "Error", MessageBoxButtons.OK);
									}
									break;

								case HID_CMD_LIST.HCL_SET_TOTAL:
									// Check that it completed, otherwise notify the user
									if (CommServ.CmdResponse[1] != 0x16)			// 0x16 is the proper response
										MessageBox.Show("Command failed, please retry", "Error", MessageBoxButtons.OK);

									txtInitialTotal.Text = "";
									chkInitTotalEnable.Checked = false;
									enabble_initial_Total(false);
									clear_init_total();
									break;

								case HID_CMD_LIST.HCL_SET_GTOTAL:
									// Check that it completed, otherwise notify the user
									if (CommServ.CmdResponse[1] != 0x17)			// 0x17 is the proper response
										MessageBox.Show("Command failed, please retry", "Error", MessageBoxButtons.OK);

									txtInitialGTotal.Text = "";
									chkInitGTotalEnable.Checked = false;
									enabble_initial_GTotal(false);
									clear_init_Gtotal();
									break;

								case HID_CMD_LIST.HCL_RESET_TOT:
									MainResetCmd = false;
									picResetTotal.Image = MeterView_XL.Properties.Resources.ResetImage;
									break;

								case HID_CMD_LIST.HCL_RESET_GTOT:
									MainResetCmd = false;
									picResetGTotal.Image = MeterView_XL.Properties.Resources.ResetImage;
									break;

								case HID_CMD_LIST.HCL_RESET_MAX:
									MainResetCmd = false;
									picResetMax.Image = MeterView_XL.Properties.Resources.ResetImage;
									break;
								case HID_CMD_LIST.HCL_RESET_MIN:
									MainResetCmd = false;
									picResetMin.Image = MeterView_XL.Properties.Resources.ResetImage;
									break;

								case HID_CMD_LIST.HCL_RESET_RELAY_INFO:
									clear_R1_flag();
									break;

                                case HID_CMD_LIST.HCL_NRRESETGT_SET:                // Only used in Speed-Tel mode
                                    chkResetGT.Enabled = false;
                                    chkResetGT.Checked = false;
                                    picResetGTotal.Enabled = false;
                                    SendNewNRGT = false;
									break;

                                case HID_CMD_LIST.HCL_NRRESETGT_CLEAR:
                                    chkResetGT.Enabled = true;
                                    picResetGTotal.Enabled = true;
                                    break;

                                case HID_CMD_LIST.HCL_SEND_MODEL:
                                    // Check that it completed
                                    if (CommServ.CmdResponse[1] == 0x1F)
                                    {
                                        blank_meter_readings();
                                        ShowStatus.show_status("Model change successful", "Status", 2);

                                        // Delay before attempting another transmission
                                        QueueDelay = 20;
                                        FirstReadFlag = 2;
                                        cmd_queue(HID_CMD_LIST.HCL_GET_ID);
                                        cmd_queue(HID_CMD_LIST.HCL_TEST_PW);
                                    }
                                    else
                                    {
                                        clear_cmd_images();
                                        MessageBox.Show("Model change failed", "Error", MessageBoxButtons.OK);
                                    }
                                    break;

                                case HID_CMD_LIST.HCL_READ_LOG:
									// No longer waiting on log response
									panAdvanceScreen.Enabled = true;
									panTabs.Enabled = true;
									panHeader.Enabled = true;
									picSendLR.Enabled = true;
									picReadLR.Enabled = true;

									// Don't display the results if the log has been canceled
									if ((CommServ.LogDLStatus == CommService.LOG_DL_STAUS.LDS_DONE)
										|| (CommServ.LogDLStatus == CommService.LOG_DL_STAUS.LDS_FULL))
									{
										update_log();
									}
									else
									{
										ShowStatus.close_status();
									}
									break;

								case HID_CMD_LIST.HCL_GET_TOTPW:
									// Changed to return the ID for the MDS05(840)
									if (ScrnSup.ID_SFT != 133) { TempPW = System.BitConverter.ToUInt32(CommServ.CmdResponse, 10); }
									else { TempPW = System.BitConverter.ToUInt32(CommServ.CmdResponse, 2); }
									finish_main_reset2(TGTPWFlag);
									break;

								case HID_CMD_LIST.HCL_GET_GTPW:
									// Changed to return the ID for the MDS05(840)
									if (ScrnSup.ID_SFT != 133) { TempPW = System.BitConverter.ToUInt32(CommServ.CmdResponse, 14); }
									else { TempPW = System.BitConverter.ToUInt32(CommServ.CmdResponse, 6); }
									finish_main_reset2(TGTPWFlag);
									break;

								case HID_CMD_LIST.HCL_SET_MTIME:
									clear_mtime_flag();
									break;

								case HID_CMD_LIST.HCL_SERIAL_HB:
									// Only used when the serial port line is being tested
									break;

							}
							// The queue head only advances here, after its response has been
							// handled. The command therefore stays at CommQueue[CommQueueOut]
							// while its reply is awaited, and the response switch reads that same
							// entry. Commands queued by the handlers above land behind it.
							CommQueueOut++;
							// CommQueue is a ring buffer of CMD_QUEUE_SIZE entries. It is empty
							// when CommQueueIn equals CommQueueOut.
							if (CommQueueOut == CMD_QUEUE_SIZE)
								CommQueueOut = 0;

							// A nonzero QueueDelay set by a handler holds the queue for that many
							// ticks before the next command is sent.
							if (QueueDelay != 0)
								QueueState = PROC_QUEUE_STATES.PQ_DELAY;
							else
								QueueState = PROC_QUEUE_STATES.PQ_IDLE;
							break;
						}
				}
			}
			else
			{
				cboMeterType.Enabled = true;

				// Check if the meter has been unplugged
				if (CommServ.MeterConnectChange)
				{
					CommServ.MeterConnectChange = false;

					ShowStatus.close_status();

					// Blank all of the fields but retain the configuration information
					blank_meter_readings();

					// Clear all queues
					cancel_queues();
				}
			}

			// Log text is flushed only between transfers. It accumulates until the link is idle.
			if ((GPFileIO.CommLogText != "") && (CommServ.HIDTimeState == CommService.HIDProcState.HPS_IDLE))
			{
				GPFileIO.write_commlog(GPFileIO.CommLogText);
				GPFileIO.CommLogText = "";
			}

			// Stop the countdown before the button is actually clicked
			if (DisconnectClickCount != 0)
			{
				DisconnectClickCount--;
				// The image resets when the count reaches 1, so a start value of N gives N-1
				// ticks.
				if (DisconnectClickCount == 1)
				{
					picDisconnect.Image = Properties.Resources.DisconnectImage;
					DisconnectClickCount = 0;
				}
			}

			// Close the program when requested
			if (CloseApp)
			{
				// Fixes shutdown error by not processing next
				// timer tick after closing starts
				FormIsClosing = true;

				LastUseData.write_LastUsed_data();
				Application.Exit();
				return;
			}

			// The 100 ms period is what every tick counter in this handler assumes, so one count
			// is a tenth of a second.
			tmrMonitorPoll.Interval = 100;
			tmrMonitorPoll.Start();
		}

		/// <summary>
		/// Handles the value returned by a password dialog. whichPW is the key the dialog was
		/// opened with, such as "TryMainPassW". Each failure path restores its own pending
		/// operation and discards the queued password-protected commands.
		/// </summary>
		public void continue_PW(string retString, string newPW, string whichPW)
		{
			bool nInvalid = true;			// Do NOT clear flags when cleared for next test
			switch (whichPW)
			{
				// Read Meter Configuration Screen
				case "TryMainPassW":					// Read Meter Configuration
					// TryParse sets CurrentPW to 0 on failure. A bad entry therefore also clears
					// the stored main password.
					if (uint.TryParse(retString, out CurrentPW) == true)
					{
						cmd_queue(HID_CMD_LIST.HCL_TRY_PW);
					}
					else
					{
						// Restore controls to the enabled state and show main screen
						if (MainResetCmd)
							clear_main_reset();
						if (PWChangeFlag)
							clear_PW_image();
						if (ApplyClickFlag)
							clear_send_flag();
						if (ClearR1Flag)
							clear_R1_flag();
						if (SetMeterTimeFlag)
							clear_mtime_flag();

						cancel_PW_queue();
						MessageBox.Show("Invalid password, Please re-enter", "Error", MessageBoxButtons.OK);
					}
					break;

				// Password Change Screen
				case "ChangeMainPassW":
					// Both entries must parse before anything is queued. TEST_PW after the change
					// refreshes the lock state.
					if (uint.TryParse(retString, out CurrentPW) == true)
					{
						if (uint.TryParse(newPW, out NewPW) == true)
						{
							nInvalid = false;
							cmd_queue(HID_CMD_LIST.HCL_CHANGE_PW);
							cmd_queue(HID_CMD_LIST.HCL_TEST_PW);
						}
					}
					// Still true if either parse failed.
					if (nInvalid)
					{
						// Restore controls to the enabled state and show main screen
						if (PWChangeFlag)
							clear_PW_image();

						cancel_PW_queue();
						MessageBox.Show("Invalid password, Please re-enter", "Error", MessageBoxButtons.OK);
					}
					break;

				// Set Total Initial Value
				case "TryTotalPassW":
					// The entry is checked locally against TempPW, which was read from the meter
					// by the GET_TOTPW response. No password is sent to the meter here.
					if ((uint.TryParse(retString, out TGTPW) == true) && (TGTPW == TempPW))
					{
						xfer_queue();
					}
					else
					{
						// Restore controls to the enabled state and show main screen
						if (MainResetCmd)
							clear_main_reset();
						if (SetTotalInitFlag)
						{
							SetTotalInitFlag = false;
							picInitTotalSet.Image = MeterView_XL.Properties.Resources.SetTotalImage;
						}

						cancel_PW_queue();
						MessageBox.Show("Invalid password, Please re-enter", "Error", MessageBoxButtons.OK);
					}
					break;

				// Set GTotal Initial Value
				case "TryGTotalPassW":
					// Compared against TempPW from the GET_GTPW response.
					if ((uint.TryParse(retString, out TGTPW) == true) && (TGTPW == TempPW))
						xfer_queue();
					else
					{
						// Restore controls to the enabled state and show main screen
						if (MainResetCmd)
							clear_main_reset();
						if (SetGTotalInitFlag)
						{
							SetGTotalInitFlag = false;
							picInitGTotalSet.Image = MeterView_XL.Properties.Resources.SetGTotalImage;
						}

						cancel_PW_queue();
						MessageBox.Show("Invalid password, Please re-enter", "Error", MessageBoxButtons.OK);
					}
					break;

				// Advanced Features
				case "ChangeTotalPassW":
					// The new total password is stored in the configuration before any write. A
					// later write that is rejected or cancelled still leaves it there.
					if (uint.TryParse(retString, out TGTPW) == true)
					{
						ScrnSup.CF_TotalPassword = TGTPW;
						nInvalid = false;

						// On a locked meter, the write and save are held by PW_queue until the
						// main password is confirmed. WRITE must precede SAVE so the saved
						// configuration is the one just written.
						if (MainPWSet)
						{
							// Request Main Password
							PW_queue(HID_CMD_LIST.HCL_WRITE_CONFIG);
							PW_queue(HID_CMD_LIST.HCL_SAVE_CONFIG);
							if (ShowStatus != null) ShowStatus.close_status();
							ShowStatus.show_status("TryMainPassW", "Enter Main password", "Password", "Cancel/OK");
						}
						else
						{
							// Meter Main Password use Standard Factory Entry
							cmd_queue(HID_CMD_LIST.HCL_WRITE_CONFIG);
							cmd_queue(HID_CMD_LIST.HCL_SAVE_CONFIG);
						}
					}
					if (nInvalid)
					{
						// Restore controls to the enabled state and show main screen
						if (PWChangeFlag)
							clear_PW_image();
						if (SetTotalInitFlag)
							clear_init_total();

						cancel_PW_queue();
						MessageBox.Show("Invalid password, Please re-enter", "Error", MessageBoxButtons.OK);
					}
					break;

				case "ChangeGTotalPassW":
					if (uint.TryParse(retString, out TGTPW) == true)
					{
						ScrnSup.CF_GTotalPassword = TGTPW;
						nInvalid = false;

						if (MainPWSet)
						{
							// Request Main Password
							PW_queue(HID_CMD_LIST.HCL_WRITE_CONFIG);
							PW_queue(HID_CMD_LIST.HCL_SAVE_CONFIG);
							if (ShowStatus != null) ShowStatus.close_status();
							ShowStatus.show_status("TryMainPassW", "Enter Main password", "Password", "Cancel/OK");
						}
						else
						{
							// Meter Main Password use Standard Factory Entry
							cmd_queue(HID_CMD_LIST.HCL_WRITE_CONFIG);
							cmd_queue(HID_CMD_LIST.HCL_SAVE_CONFIG);
						}
					}
					if (nInvalid)
					{
						// Restore controls to the enabled state and show main screen
						if (PWChangeFlag)
							clear_PW_image();
						if (SetGTotalInitFlag)
							clear_init_Gtotal();

						cancel_PW_queue();
						MessageBox.Show("Invalid password, Please re-enter", "Error", MessageBoxButtons.OK);
					}
					break;

				case "TryFactUsePassW":
					// Only this exact value succeeds. Failure shows an error but clears no flags
					// and leaves the queues alone.
					if ((uint.TryParse(retString, out NewPW) == true) && (NewPW == 1000000))
					{
						finish_fact_use_only(true);
					}
					else
					{
						// Invalid entry
						MessageBox.Show("Invalid password, Please re-enter", "Error", MessageBoxButtons.OK);
					}
					break;

				// Any other key, such as a cancelled dialog, abandons every pending operation that
				// requested a password.
				default:
					if (MainResetCmd)
						clear_main_reset();
					if (PWChangeFlag)
						clear_PW_image();
					if (SetTotalInitFlag)
						clear_init_total();
					if (SetGTotalInitFlag)
						clear_init_Gtotal();
					if (ApplyClickFlag)
						clear_send_flag();
					if (ClearR1Flag)
						clear_R1_flag();
					if (SetMeterTimeFlag)
						clear_mtime_flag();

					cancel_PW_queue();
					break;
			}
		}

	}
}

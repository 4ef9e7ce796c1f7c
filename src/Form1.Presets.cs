/*
 * Edits, loads, saves, reads and writes the ten device presets shown on the form's preset page,
 * using the form-wide collection myconfig and the index current_preset. A setting label's click
 * handler fills a popup list, stores the chosen index as a byte in the current preset, checks the
 * preset with Verify_Preset and redraws it with Display_Preset. Device traffic goes through
 * Valralio.USB_Comms, reuses the shared ser_command_buffer and reports progress only through
 * lb_config_status. A device write runs Write_Configuration, then Verify_Configuration, which
 * reads the presets back with Read_Configuration and compares checksums. When they match,
 * Reload_Config_from_Fram sends the load command.
 */
using Valralio.DataTypes;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace PellaTro
{
    public partial class Form1 : Form
    {
	/// <summary>
	/// The list holds the entries of values_audio_warning, so a list index is the stored byte.
	/// Display_Preset later indexes the same table with that byte. result_index is preloaded with
	/// the stored value and read back once the modal dialog closes, so the byte is rewritten on
	/// every close.
	/// </summary>
	private void lb_config_audio_warning_Click(object sender, EventArgs e) {
			Data_Input_Window_dropbox data_input = new Data_Input_Window_dropbox();
			data_input.Clear_Data();
			int x;
			for (x = 0; x < myconfig.values_audio_warning.Count(); x++) {
					data_input.Add_Item(myconfig.values_audio_warning[x].ToString());
			}
			data_input.result_index = myconfig.AllConfigs[current_preset].sound_warning;
			data_input.Set_Title("  Select Audio Warning:");
			System.Drawing.Point ScreenPos = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
			data_input.Location = ScreenPos;
			data_input.initial_selected_index = myconfig.AllConfigs[current_preset].sound_warning;
			data_input.ShowDialog();
			myconfig.AllConfigs[current_preset].sound_warning = (byte)data_input.result_index;
			myconfig.AllConfigs[current_preset].Verify_Preset();
			Display_Preset(myconfig, current_preset);
	}

	/// <summary>
	/// Same flow as the audio warning handler, using the values_audio_preamp table. The chosen list
	/// index is stored as the byte, and Display_Preset indexes the same table with it.
	/// </summary>
	private void lb_config_audio_preamp_Click(object sender, EventArgs e) {
			Data_Input_Window_dropbox data_input = new Data_Input_Window_dropbox();
			data_input.Clear_Data();
			int x;
			for (x = 0; x < myconfig.values_audio_preamp.Count(); x++) {
					data_input.Add_Item(myconfig.values_audio_preamp[x].ToString());
			}
			data_input.result_index = myconfig.AllConfigs[current_preset].sound_preamp;
			data_input.Set_Title("  Select Audio Preamp level:");
			System.Drawing.Point ScreenPos = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
			data_input.Location = ScreenPos;
			data_input.initial_selected_index = myconfig.AllConfigs[current_preset].sound_preamp;
			data_input.ShowDialog();
			myconfig.AllConfigs[current_preset].sound_preamp = (byte)data_input.result_index;
			myconfig.AllConfigs[current_preset].Verify_Preset();
			Display_Preset(myconfig, current_preset);
	}

	/// <summary>
	/// The list holds "1" to "254" followed by "OFF", so list index = value - 1. Choosing "5" gives
	/// index 4 and stores 5. Choosing "OFF" gives index 254 and stores 255, which Display_Preset
	/// shows as "OFF". The same index-plus-one mapping applies to the other three alarm handlers.
	/// </summary>
	private void lb_config_alarm_level_yellow_Click(object sender, EventArgs e) {
			Data_Input_Window_dropbox data_input = new Data_Input_Window_dropbox();
			data_input.Clear_Data();
			int x;
			for (x = 1; x < 255; x++) {
					data_input.Add_Item(x.ToString());
			}
			data_input.Add_Item("OFF");
			data_input.result_index = myconfig.AllConfigs[current_preset].warning_yellow_level;
			data_input.Set_Title("  Select Yellow Knock Level Alarm:");
			System.Drawing.Point ScreenPos = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
			data_input.Location = ScreenPos;
			data_input.initial_selected_index = (myconfig.AllConfigs[current_preset].warning_yellow_level-1);
			data_input.ShowDialog();
			myconfig.AllConfigs[current_preset].warning_yellow_level = (byte)(data_input.result_index + 1);
			myconfig.AllConfigs[current_preset].Verify_Preset();
			Display_Preset(myconfig, current_preset);
	}

	/// <summary>
	/// Same 1 to 254 plus "OFF" list and index-plus-one mapping as the yellow level. The result
	/// goes to warning_yellow_counter.
	/// </summary>
	private void lb_config_alarm_count_yellow_Click(object sender, EventArgs e) {
			Data_Input_Window_dropbox data_input = new Data_Input_Window_dropbox();
			data_input.Clear_Data();
			int x;
			for (x = 1; x < 255; x++) {
					data_input.Add_Item(x.ToString());
			}
			data_input.Add_Item("OFF");
			data_input.result_index = myconfig.AllConfigs[current_preset].warning_yellow_counter;
			data_input.Set_Title("  Select Yellow Knock Count Alarm:");
			System.Drawing.Point ScreenPos = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
			data_input.Location = ScreenPos;
			data_input.initial_selected_index = myconfig.AllConfigs[current_preset].warning_yellow_counter - 1;
			data_input.ShowDialog();
			myconfig.AllConfigs[current_preset].warning_yellow_counter = (byte)(data_input.result_index + 1);
			myconfig.AllConfigs[current_preset].Verify_Preset();
			Display_Preset(myconfig, current_preset);
	}

	/// <summary>
	/// Same list and mapping as the yellow alarms. The result goes to warning_red_level.
	/// </summary>
	private void lb_config_alarm_level_red_Click(object sender, EventArgs e) {
			Data_Input_Window_dropbox data_input = new Data_Input_Window_dropbox();
			data_input.Clear_Data();
			int x;
			for (x = 1; x < 255; x++) {
					data_input.Add_Item(x.ToString());
			}
			data_input.Add_Item("OFF");
			data_input.result_index = myconfig.AllConfigs[current_preset].warning_red_level;
			data_input.Set_Title("  Select Red Knock Level Alarm:");
			System.Drawing.Point ScreenPos = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
			data_input.Location = ScreenPos;
			data_input.initial_selected_index = myconfig.AllConfigs[current_preset].warning_red_level - 1;
			data_input.ShowDialog();
			myconfig.AllConfigs[current_preset].warning_red_level = (byte)(data_input.result_index + 1);
			myconfig.AllConfigs[current_preset].Verify_Preset();
			Display_Preset(myconfig, current_preset);
	}

	/// <summary>
	/// Same list and mapping as the yellow alarms. The result goes to warning_red_counter.
	/// </summary>
	private void lb_config_alarm_count_red_Click(object sender, EventArgs e) {
			Data_Input_Window_dropbox data_input = new Data_Input_Window_dropbox();
			data_input.Clear_Data();
			int x;
			for (x = 1; x < 255; x++) {
					data_input.Add_Item(x.ToString());
			}
			data_input.Add_Item("OFF");
			data_input.result_index = myconfig.AllConfigs[current_preset].warning_red_counter;
			data_input.Set_Title("  Select Red Knock Count Alarm:");
			System.Drawing.Point ScreenPos = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
			data_input.Location = ScreenPos;
			data_input.initial_selected_index = myconfig.AllConfigs[current_preset].warning_red_counter - 1;
			data_input.ShowDialog();
			myconfig.AllConfigs[current_preset].warning_red_counter = (byte)(data_input.result_index + 1);
			myconfig.AllConfigs[current_preset].Verify_Preset();
			Display_Preset(myconfig, current_preset);
	}

	private void bt_config_save_Click(object sender, EventArgs e) {
			myconfig.Save_Knock_Config_To_File();
	}

	/// <summary>
	/// Display_Configuration runs after the file load so that current_preset and the labels follow
	/// the newly loaded active preset.
	/// </summary>
	private void bt_config_open_Click(object sender, EventArgs e) {
			myconfig.Load_Knock_Config_From_File();
			Display_Configuration(myconfig);
	}

	/// <summary>
	/// Reads presets 0 to 9 into readconfig, one request at a time. The return value is 0 on
	/// success, the summed decode errors from Raw_Data_to_Preset on partial trouble, or 1000 on
	/// failure or exception. When no device is found, only the status label changes and error stays
	/// 0.
	/// </summary>
	int Read_Configuration(ref configuration_collection readconfig) {
			int error = 0;
			int read_count = 0;
			if (!device_detected) {
					Connect_to_Device();
			}
			if (device_detected) {
					// Streaming is stopped and 50 ms allowed to pass before requesting, so that
					// stream bytes do not mix with the 133-byte replies.
					Stop_Data_Streaming();
					wait_ms(50);
					try {
							lb_config_status.BackColor = System.Drawing.Color.Yellow;
							lb_config_status.ForeColor = System.Drawing.Color.Black;
							lb_config_status.Text = "Connecting...";
							lb_config_status.Refresh();
							byte[] local_data = new byte[256];
							int i, j;
							for (i = 0; i < 10; i++) {
									j = 0;
									// Input left over from the previous preset is discarded before
									// each request, so the byte count below reflects only this
									// reply.
									Valralio.USB_Comms.sp.ReadExisting();
									ser_command_buffer[0] = (byte)'S';
									ser_command_buffer[1] = (byte)'D';
									ser_command_buffer[2] = (byte)'C';
									ser_command_buffer[3] = (byte)i;
									// The request is 'S','D','C' followed by the preset index 0 to
									// 9.
									Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 4);
									lb_config_status.BackColor = System.Drawing.Color.Green;
									lb_config_status.ForeColor = System.Drawing.Color.White;
									lb_config_status.Text = "Reading...";
									lb_config_status.Refresh();
									// Waits up to 40 × 5 ms, about 200 ms, for 133 bytes. The
									// reply is taken only when exactly 133 are pending. A short
									// reply, or one with extra bytes, skips this preset.
									while ((j < 40) && (Valralio.USB_Comms.sp.BytesToRead < 133)) {
											wait_ms(5);
											j++;
									}
									if (Valralio.USB_Comms.sp.BytesToRead == 133) {
											int got = Valralio.USB_Comms.Read_Received_Data(ref local_data,133);
											byte csum = 0;
											// 8-bit checksum of the 128 preset bytes at offsets 4
											// to 131. The byte sum wraps modulo 256. For example,
											// bytes summing to 300 give 44, which must equal byte
											// 132.
											for (j = 0; j < 128; j++) {
													csum += local_data[j + 4];
											}
											// The reply must start with 'D','C', echo the
											// requested preset index in byte 2, and match the
											// checksum. Otherwise the data is dropped, read_count
											// is not raised, and the preset in readconfig keeps
											// whatever it held before.
											if ((csum == local_data[132]) && (local_data[2] == i) && (local_data[0] == 'D') && (local_data[1] == 'C')) {
													read_count += got;
													// Raw_Data_to_Preset decodes from offset 4, just
													// past the 'D','C', index header. Its return value
													// is added to error.
													error += readconfig.AllConfigs[i].Raw_Data_to_Preset(local_data, 4);
											}
									}
							}
							// read_count counts the presets whose full reply passed the checks
							// above, so success needs all ten.
							if (read_count >= 10) {
									config_read_from_device = true;
									lb_config_status.ForeColor = System.Drawing.Color.White;
									lb_config_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
									lb_config_status.Text = "Read.";
									lb_config_status.Refresh();
									// Only after a good read are the threshold sync and device
									// info request run.
									Threshold_in_Sync();
									Request_Device_Info();
							}
							else {
									lb_config_status.BackColor = System.Drawing.Color.Red;
									lb_config_status.ForeColor = System.Drawing.Color.White;
									lb_config_status.Text = "Failed.";
									lb_config_status.Refresh();
									error = 1000;
							}
							// Any value from 1 to 160 is shown as an error count. 1000 is reserved
							// for a failed read or an exception.
							if ((error > 0) && (error <= 160)) {
									lb_config_status.BackColor = System.Drawing.Color.Red;
									lb_config_status.ForeColor = System.Drawing.Color.White;
									lb_config_status.Text = error.ToString() + " errors found.";
									lb_config_status.Refresh();
							}
							else if (error == 1000) {
									lb_config_status.BackColor = System.Drawing.Color.Red;
									lb_config_status.ForeColor = System.Drawing.Color.White;
									lb_config_status.Text = "Error:Exit realtime";
									lb_config_status.Refresh();
							}
					} catch (Exception ex) {
							lb_config_status.BackColor = System.Drawing.Color.Red;
							lb_config_status.ForeColor = System.Drawing.Color.White;
							lb_config_status.Text = "Failed.";
							lb_config_status.Refresh();
							error = 1000;
					}
			}
			else {
					lb_config_status.BackColor = System.Drawing.Color.Red;
					lb_config_status.ForeColor = System.Drawing.Color.White;
					lb_config_status.Text = "Device not found.";
					lb_config_status.Refresh();
			}
			return error;
	}

	/// <summary>
	/// Writes all ten presets to the device as 16 blocks of 8 bytes each, 160 blocks in total. If
	/// every block is acknowledged, it sends the 'P','F','L' command, then always calls
	/// Verify_Configuration. The data comes from the form's myconfig, not from the newconfig
	/// argument.
	/// </summary>
	void Write_Configuration(configuration_collection newconfig) {
			int error = 0;
			int written = 0;
			if (!device_detected) {
					Connect_to_Device();
			}
			if (device_detected) {
					Stop_Data_Streaming();
					wait_ms(100);
					try {
							lb_config_status.BackColor = System.Drawing.Color.Yellow;
							lb_config_status.ForeColor = System.Drawing.Color.Black;
							lb_config_status.Text = "Connecting...";
							lb_config_status.Refresh();
							byte[] local_data = new byte[256];
							int i;
							for (i = 0; i < 10; i++) {
									// Each preset is verified before Preset_to_Raw_Data lays out
									// its 128 bytes in local_data.
									myconfig.AllConfigs[i].Verify_Preset();
									myconfig.AllConfigs[i].Preset_to_Raw_Data(ref local_data);
									lb_config_status.BackColor = System.Drawing.Color.Green;
									lb_config_status.ForeColor = System.Drawing.Color.White;
									// Progress is shown per preset, from "Writing 0%" to "Writing
									// 90%". No 100% step is shown before the result.
									lb_config_status.Text = "Writing " + ((i * 10).ToString()) + "%";
									lb_config_status.Refresh();
									Valralio.USB_Comms.sp.ReadExisting();
									int j;
									byte high_byte, low_byte, csum;
									for (j = 0; j < 16; j++) {
											// The device address is preset × 128 + block × 8. For
											// example, preset 2, block 3 gives 280 = 0x0118, so
											// the high byte is 0x01 and the low byte is 0x18.
											UInt16 mem_loc = (ushort)((i * 128) + (j * 8));
											high_byte = (byte)(mem_loc >> 8);
											low_byte = (byte)(mem_loc & 0xFF);
											// 8-bit wrapping sum of the two address bytes and the
											// eight data bytes. It is sent as the last byte of the
											// block.
											csum = high_byte;
											csum += low_byte;
											csum += local_data[(j * 8) + 0];
											csum += local_data[(j * 8) + 1];
											csum += local_data[(j * 8) + 2];
											csum += local_data[(j * 8) + 3];
											csum += local_data[(j * 8) + 4];
											csum += local_data[(j * 8) + 5];
											csum += local_data[(j * 8) + 6];
											csum += local_data[(j * 8) + 7];
											// The block command is 14 bytes: 'P','F','B', the high
											// and low address bytes, 8 data bytes and the
											// checksum.
											ser_command_buffer[0] = (byte)'P';
											ser_command_buffer[1] = (byte)'F';
											ser_command_buffer[2] = (byte)'B';
											ser_command_buffer[3] = high_byte;
											ser_command_buffer[4] = low_byte;
											ser_command_buffer[5] = local_data[(j * 8) + 0];
											ser_command_buffer[6] = local_data[(j * 8) + 1];
											ser_command_buffer[7] = local_data[(j * 8) + 2];
											ser_command_buffer[8] = local_data[(j * 8) + 3];
											ser_command_buffer[9] = local_data[(j * 8) + 4];
											ser_command_buffer[10] = local_data[(j * 8) + 5];
											ser_command_buffer[11] = local_data[(j * 8) + 6];
											ser_command_buffer[12] = local_data[(j * 8) + 7];
											ser_command_buffer[13] = csum;
											Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 14);
											int index = 0;
											// Waits up to about 30 × 1 ms for any reply byte, then
											// takes everything pending as a string.
											while ((Valralio.USB_Comms.sp.BytesToRead < 1) && (index < 30)) {
													index++;
													wait_ms(1);
											}
											string recd = "";
											recd += Valralio.USB_Comms.sp.ReadExisting();
											// A block counts as written only when the pending
											// input is exactly "U". Extra or different bytes count
											// it as failed.
											if (recd.Equals("U")) {
													written++;
											}
											// A 30 ms pause follows every block, whether or not it
											// was acknowledged. Ten presets therefore take at
											// least 160 × 30 ms, about 4.8 s.
											wait_ms(30);
									}
							}
							// Success needs all 160 blocks acknowledged. Otherwise the label shows
							// how many of the 160 were missed.
							if (written >= 160) {
									lb_config_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
									lb_config_status.ForeColor = System.Drawing.Color.White;
									lb_config_status.Text = "Programmed.";
									lb_config_status.Refresh();
									wait_ms(80);
									// 'P','F','L' is the same command that Reload_Config_from_Fram
									// sends after a verified read.
									ser_command_buffer[0] = (byte)'P';
									ser_command_buffer[1] = (byte)'F';
									ser_command_buffer[2] = (byte)'L';
									Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 3);
							}
							else {
									lb_config_status.BackColor = System.Drawing.Color.Red;
									lb_config_status.ForeColor = System.Drawing.Color.White;
									lb_config_status.Text = (160 - written).ToString() + " failed.";
									lb_config_status.Refresh();
							}
							if (error > 0) {
									lb_config_status.BackColor = System.Drawing.Color.Red;
									lb_config_status.ForeColor = System.Drawing.Color.White;
									lb_config_status.Text = error.ToString() + " errors found.";
									lb_config_status.Refresh();
							}
							// Verify_Configuration runs after both outcomes of the write and
							// overwrites the status label shown above.
							Verify_Configuration();
					} catch (Exception ex) {
							lb_config_status.BackColor = System.Drawing.Color.Red;
							lb_config_status.ForeColor = System.Drawing.Color.White;
							lb_config_status.Text = "Failed.";
							lb_config_status.Refresh();
					}
			}
			else {
					lb_config_status.BackColor = System.Drawing.Color.Red;
					lb_config_status.ForeColor = System.Drawing.Color.White;
					lb_config_status.Text = "Device not found.";
					lb_config_status.Refresh();
			}
	}

	/// <summary>
	/// Reads the device back into a new collection and compares it with myconfig. A failed read
	/// leaves myconfig untouched. Error codes 1 to 160 and 1000 are shown as in Read_Configuration.
	/// </summary>
	void Verify_Configuration() {
			int error = 0;
			lb_config_status.BackColor = System.Drawing.Color.Green;
			lb_config_status.ForeColor = System.Drawing.Color.White;
			lb_config_status.Text = "Verifying...";
			lb_config_status.Refresh();
			configuration_collection verify_config = new configuration_collection();
			wait_ms(50);
			error = Read_Configuration(ref verify_config);
			if (error == 0) {
					// Only whole-collection checksums are compared.
					if (myconfig.Checksum() == verify_config.Checksum()) {
							lb_config_status.Text = "Verified.";
							lb_config_status.Refresh();
							Reload_Config_from_Fram();
					}
					else {
							lb_config_status.BackColor = System.Drawing.Color.Red;
							lb_config_status.ForeColor = System.Drawing.Color.White;
							lb_config_status.Text = "Error.";
							lb_config_status.Refresh();
					}
			}
			else if ((error > 0) && (error <= 160)) {
					lb_config_status.BackColor = System.Drawing.Color.Red;
					lb_config_status.ForeColor = System.Drawing.Color.White;
					lb_config_status.Text = error.ToString() + " errors found.";
					lb_config_status.Refresh();
			}
			else if (error == 1000) {
					lb_config_status.BackColor = System.Drawing.Color.Red;
					lb_config_status.ForeColor = System.Drawing.Color.White;
					lb_config_status.Text = "Error:Exit realtime";
					lb_config_status.Refresh();
			}
	}

	/// <summary>
	/// Runs only when a device was detected. It reopens the chosen COM port and sends the 3-byte
	/// 'P','F','L' command. If the port fails to open, the port choice is reset to auto. Any
	/// exception is caught and dropped, so no status is shown.
	/// </summary>
	void Reload_Config_from_Fram() {
			if (device_detected) {
					try {
							if (Valralio.USB_Comms.Open_Chosen_Com_Port(Valralio.USB_Comms.usb_com_port)) {
									ser_command_buffer[0] = (byte)'P';
									ser_command_buffer[1] = (byte)'F';
									ser_command_buffer[2] = (byte)'L';
									Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 3);
							}
							else
									Reset_Com_Port_to_Auto();
					} catch (Exception ex) {
					}
			}
	}

	/// <summary>
	/// The active preset index comes from preset 0's r_act field. Values 0 to 9 click the matching
	/// preset button and display that preset. Any other value still becomes current_preset, but
	/// nothing is redrawn.
	/// </summary>
	void Display_Configuration(configuration_collection readconfig) {
			current_preset = readconfig.AllConfigs[0].r_act;

			switch (readconfig.AllConfigs[0].r_act) {
					default:
							break;
					case 0:
							bt_config_preset1.PerformClick();
							Display_Preset(readconfig, 0);
							break;
					case 1:
							bt_config_preset2.PerformClick();
							Display_Preset(readconfig, 1);
							break;
					case 2:
							bt_config_preset3.PerformClick();
							Display_Preset(readconfig, 2);
							break;
					case 3:
							bt_config_preset4.PerformClick();
							Display_Preset(readconfig, 3);
							break;
					case 4:
							bt_config_preset5.PerformClick();
							Display_Preset(readconfig, 4);
							break;
					case 5:
							bt_config_preset6.PerformClick();
							Display_Preset(readconfig, 5);
							break;
					case 6:
							bt_config_preset7.PerformClick();
							Display_Preset(readconfig, 6);
							break;
					case 7:
							bt_config_preset8.PerformClick();
							Display_Preset(readconfig, 7);
							break;
					case 8:
							bt_config_preset9.PerformClick();
							Display_Preset(readconfig, 8);
							break;
					case 9:
							bt_config_preset10.PerformClick();
							Display_Preset(readconfig, 9);
							break;
			}
	}

	/// <summary>
	/// The myconfig parameter hides the form field of the same name, so every label here comes from
	/// the collection passed in. data_guard is held true while the controls are rewritten and is
	/// cleared only after the three redraw calls at the end.
	/// </summary>
	void Display_Preset(configuration_collection myconfig, int preset) {
			data_guard = true;

			// Must run before sname, sfiring_order and scylinder_sensor are read below, because
			// those string fields are filled from the byte settings here.
			myconfig.AllConfigs[preset].Convert_Byte_Settings_to_Strings();

			lb_config_preset_name.Text = myconfig.AllConfigs[preset].sname;
			// knock_freq is stored with an offset of 22, so the value 22 maps to the first entry.
			// For example, 25 reads index 3 from both the frequency table and the bore table.
			lb_config_knock_frequency.Text = myconfig.values_knock_freq[(myconfig.AllConfigs[preset].knock_freq - 22)].ToString() + "Hz " + myconfig.values_knock_bore[(myconfig.AllConfigs[preset].knock_freq - 22)].ToString() + "mm";
			lb_config_gain1.Text = myconfig.values_knock_gain[myconfig.AllConfigs[preset].knock_gain1].ToString();
			lb_config_gain2.Text = myconfig.values_knock_gain[myconfig.AllConfigs[preset].knock_gain2].ToString();
			lb_config_trigger_mode.Text = myconfig.values_trigger_mode[myconfig.AllConfigs[preset].cylinders];
			lb_config_trigger_edge.Text = myconfig.values_trigger_edge[myconfig.AllConfigs[preset].trigger_edge];
			lb_config_pulses_per_cycle.Text = myconfig.AllConfigs[preset].pulses_per_cycle.ToString();
			lb_config_firing_order.Text = myconfig.AllConfigs[preset].sfiring_order;
			lb_config_cylinder_sensor.Text = myconfig.AllConfigs[preset].scylinder_sensor;
			lb_config_rpm_range.Text = myconfig.values_rpm_range[myconfig.AllConfigs[preset].rpm_range];
			lb_config_anout1.Text = myconfig.values_an_out[myconfig.AllConfigs[preset].analog1_type];
			lb_config_anout2.Text = myconfig.values_an_out[myconfig.AllConfigs[preset].analog2_type];
			lb_config_an_freq.Text = myconfig.values_an_freq[myconfig.AllConfigs[preset].analog_frequency];

			lb_config_can_mode.Text = myconfig.values_can_modes[myconfig.AllConfigs[preset].can_mode];
			nm_config_cantx_id.Value = myconfig.AllConfigs[preset].can_transmit_ID;
			nm_config_cantx_id.Refresh();

			lb_config_audio_filter.Text = myconfig.values_audio_filter[myconfig.AllConfigs[preset].sound_filter];
			lb_config_audio_mix.Text = myconfig.values_audio_mix[myconfig.AllConfigs[preset].sound_mix];
			lb_config_audio_warning.Text = myconfig.values_audio_warning[myconfig.AllConfigs[preset].sound_warning];
			lb_config_audio_preamp.Text = myconfig.values_audio_preamp[myconfig.AllConfigs[preset].sound_preamp];

			// 255 is the value stored when "OFF" is picked in the alarm lists, so it is shown as
			// text instead of a number.
			if (myconfig.AllConfigs[preset].warning_yellow_level == 255) {
					lb_config_alarm_level_yellow.Text = "OFF";
			}
			else {
					lb_config_alarm_level_yellow.Text = myconfig.AllConfigs[preset].warning_yellow_level.ToString();
			}
			if (myconfig.AllConfigs[preset].warning_yellow_counter == 255) {
					lb_config_alarm_count_yellow.Text = "OFF";
			}
			else {
					lb_config_alarm_count_yellow.Text = myconfig.AllConfigs[preset].warning_yellow_counter.ToString();
			}
			if (myconfig.AllConfigs[preset].warning_red_level == 255) {
					lb_config_alarm_level_red.Text = "OFF";
			}
			else {
					lb_config_alarm_level_red.Text = myconfig.AllConfigs[preset].warning_red_level.ToString();
			}
			if (myconfig.AllConfigs[preset].warning_red_counter == 255) {
					lb_config_alarm_count_red.Text = "OFF";
			}
			else {
					lb_config_alarm_count_red.Text = myconfig.AllConfigs[preset].warning_red_counter.ToString();
			}

			// All ten preset buttons are relabelled on every call, so a name edited in one preset
			// appears on its button immediately.
			bt_config_preset1.Text = myconfig.AllConfigs[0].sname;
			bt_config_preset2.Text = myconfig.AllConfigs[1].sname;
			bt_config_preset3.Text = myconfig.AllConfigs[2].sname;
			bt_config_preset4.Text = myconfig.AllConfigs[3].sname;
			bt_config_preset5.Text = myconfig.AllConfigs[4].sname;
			bt_config_preset6.Text = myconfig.AllConfigs[5].sname;
			bt_config_preset7.Text = myconfig.AllConfigs[6].sname;
			bt_config_preset8.Text = myconfig.AllConfigs[7].sname;
			bt_config_preset9.Text = myconfig.AllConfigs[8].sname;
			bt_config_preset10.Text = myconfig.AllConfigs[9].sname;
			Set_Realtime_Rpm_Range(preset);
			Set_Realtime_Cylinder_Numbers(preset);
			Draw_Knock_Threshold(preset);
			data_guard = false;
	}

	/// <summary>
	/// Resets all ten preset buttons to the dim border, then highlights the sender. The sender must
	/// be a DevExpress SimpleButton, or the cast throws.
	/// </summary>
	void Highlight_Button(object sender) {
			bt_config_preset1.Appearance.BorderColor = Color.DimGray;
			bt_config_preset2.Appearance.BorderColor = Color.DimGray;
			bt_config_preset3.Appearance.BorderColor = Color.DimGray;
			bt_config_preset4.Appearance.BorderColor = Color.DimGray;
			bt_config_preset5.Appearance.BorderColor = Color.DimGray;
			bt_config_preset6.Appearance.BorderColor = Color.DimGray;
			bt_config_preset7.Appearance.BorderColor = Color.DimGray;
			bt_config_preset8.Appearance.BorderColor = Color.DimGray;
			bt_config_preset9.Appearance.BorderColor = Color.DimGray;
			bt_config_preset10.Appearance.BorderColor = Color.DimGray;
			((DevExpress.XtraEditors.SimpleButton)sender).Appearance.BorderColor = Color.LemonChiffon;
	}

	/// <summary>
	/// Same reset as Highlight_Button, but the highlighted button is chosen by its 0-based index.
	/// An index outside 0 to 9 leaves every button dim.
	/// </summary>
	void Highlight_Current_Preset_by_number(int current) {
			bt_config_preset1.Appearance.BorderColor = Color.DimGray;
			bt_config_preset2.Appearance.BorderColor = Color.DimGray;
			bt_config_preset3.Appearance.BorderColor = Color.DimGray;
			bt_config_preset4.Appearance.BorderColor = Color.DimGray;
			bt_config_preset5.Appearance.BorderColor = Color.DimGray;
			bt_config_preset6.Appearance.BorderColor = Color.DimGray;
			bt_config_preset7.Appearance.BorderColor = Color.DimGray;
			bt_config_preset8.Appearance.BorderColor = Color.DimGray;
			bt_config_preset9.Appearance.BorderColor = Color.DimGray;
			bt_config_preset10.Appearance.BorderColor = Color.DimGray;

			switch (current) {
					default:
							break;
					case 0:
							bt_config_preset1.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 1:
							bt_config_preset2.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 2:
							bt_config_preset3.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 3:
							bt_config_preset4.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 4:
							bt_config_preset5.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 5:
							bt_config_preset6.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 6:
							bt_config_preset7.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 7:
							bt_config_preset8.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 8:
							bt_config_preset9.Appearance.BorderColor = Color.LemonChiffon;
							break;
					case 9:
							bt_config_preset10.Appearance.BorderColor = Color.LemonChiffon;
							break;
			}
	}

	/// <summary>
	/// Both log buttons only call their device routines. This handler reads the log, and the next
	/// one clears it.
	/// </summary>
	private void bt_log_read_from_device_Click(object sender, EventArgs e) {
			Read_Device_Log();
	}

	private void bt_log_clear_Click(object sender, EventArgs e) {
			Clear_Device_Log();
	}
    }
}

/*
 * Edits the ten device presets held in myconfig, sends commands to the device over the USB serial
 * port, and builds a CSV log of realtime readings. Preset buttons set current_preset, show that
 * preset and tell the device to switch to it. Each field editor opens a Data_Input_Window_dropbox,
 * seeds it from the current preset, writes the result back, calls Verify_Preset and redraws.
 * Serial commands share ser_command_buffer: a three-letter prefix followed by payload bytes,
 * passed with a length to Encode_and_Send_Serial_Command. Logging must start with
 * Initialise_Log_Header, which resets log_data and the time base, before Append_Log_Data adds rows
 * and Save_Log_File writes them out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System.IO.Ports;
using System.IO;

namespace PellaTro
{
    public partial class Form1 : Form
    {
        #region FUNCTIONS

        // Return the load sensor output at the given mV.
        private double Get_Sensor_Value_At_mV(int mV)
        {
            // Linear interpolation through two calibration points taken from the settings, (mV1,
            // output1) and (mV2, output2); for example mV1 500, output1 0, mV2 4500, output2 100
            // gives a gradient of 0.025, so 2500 mV maps to 0.025 × 2000 + 0 = 50.
            double X1 = PellaTro.Properties.Settings.Default.load_sensor_mV1;
            double Y1 = PellaTro.Properties.Settings.Default.load_sensor_output1;
            double X2 = PellaTro.Properties.Settings.Default.load_sensor_mV2;
            // The two calibration mV settings must differ, because their difference is the
            // divisor; inputs outside the calibration range are extrapolated along the same line
            // rather than clamped.
            double Gradient = (PellaTro.Properties.Settings.Default.load_sensor_output2 - Y1) / (X2 - X1);
            // An input equal to X1 returns Y1 exactly, and an input equal to mV2 returns output2.
            return Gradient * (mV - X1) + Y1;
        }

        /// <summary>
        /// Sends the current preset's seventeen knock thresholds to the device in one 21-byte
        /// command, and does nothing unless device_detected is set.
        /// </summary>
        private void Synchronise_Threshold()
        {
            if (device_detected)
            {
                // Any exception from opening the port or sending is swallowed, so on failure the
                // method returns quietly and Threshold_in_Sync is not reached.
                try
                {
                    // The remembered port is opened again before each command; a false result
                    // means it could not be opened.
                    bool pass = Valralio.USB_Comms.Open_Chosen_Com_Port(Valralio.USB_Comms.usb_com_port);
                    if (pass)
                    {
                        ser_command_buffer[0] = (byte)'P';// prefix
                        ser_command_buffer[1] = (byte)'T';
                        ser_command_buffer[2] = (byte)'D';

                        // The preset index goes out as a single byte, 0 to 9 as set by the preset
                        // buttons.
                        ser_command_buffer[3] = (byte)current_preset;// preset num

                        // Threshold index i goes into buffer byte 4 + i, so knock_threshold[0]
                        // lands in byte 4 and knock_threshold[16] in byte 20, the last byte sent.
                        ser_command_buffer[4] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[0];
                        ser_command_buffer[5] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[1];
                        ser_command_buffer[6] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[2];
                        ser_command_buffer[7] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[3];
                        ser_command_buffer[8] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[4];
                        ser_command_buffer[9] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[5];
                        ser_command_buffer[10] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[6];
                        ser_command_buffer[11] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[7];
                        ser_command_buffer[12] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[8];
                        ser_command_buffer[13] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[9];
                        ser_command_buffer[14] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[10];
                        ser_command_buffer[15] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[11];
                        ser_command_buffer[16] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[12];
                        ser_command_buffer[17] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[13];
                        ser_command_buffer[18] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[14];
                        ser_command_buffer[19] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[15];
                        ser_command_buffer[20] = (byte)myconfig.AllConfigs[current_preset].knock_threshold[16];
                        // Length 21 is 3 prefix bytes + 1 preset byte + 17 thresholds; only these
                        // leading bytes of the shared buffer are passed, so bytes left over from
                        // longer earlier commands are ignored.
                        Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 21);
                        // Reached only when the send returned without throwing, so the in-sync
                        // state follows a command that actually went out.
                        Threshold_in_Sync();
                    }
                    else
                    {
                        // A failed open falls back to automatic port selection instead of sending.
                        Reset_Com_Port_to_Auto();
                    }
                }
                catch (System.Exception)
                {

                }
            }
        }

        /// <summary>
        /// The command byte and the loop below read current_preset rather than the argument, so
        /// callers must set current_preset first, as every preset button handler here does.
        /// </summary>
        private void Set_Device_Active_Preset(int preset)
        {
            if (device_detected)
            {
               // Streaming is stopped first, and the 100 ms pause separates that stop command from
               // the preset command sent next.
               Stop_Data_Streaming();   // stop data if streaming

               wait_ms(100);

                try
                {
                    // Same open-then-send pattern as Synchronise_Threshold: a failed open leads to
                    // Reset_Com_Port_to_Auto, and exceptions are swallowed.
                    bool pass = Valralio.USB_Comms.Open_Chosen_Com_Port(Valralio.USB_Comms.usb_com_port);
                    if (pass)
                    {
                        ser_command_buffer[0] = (byte)'P';// prefix
                        ser_command_buffer[1] = (byte)'S';
                        ser_command_buffer[2] = (byte)'P';

                        ser_command_buffer[3] = (byte)current_preset;// preset num

                        // Four bytes: the 'P','S','P' prefix and the preset index.
                        Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 4);
                        // Console trace of the transmitted command only; it has no effect on the
                        // device.
                        Console.WriteLine("TX PSP select preset");
                    }
                    else
                    {
                        Reset_Com_Port_to_Auto();
                    }
                }
                catch (System.Exception)
                {

                }
            }

            // force all to the same preset
            for (int i = 0; i < 10; i++)
            {
                // Runs even when no device is detected, so every preset's r_act still records the
                // active preset.
                myconfig.AllConfigs[i].r_act = (byte)current_preset;
            }
        }

        /// <summary>
        /// Stops the realtime timer and resets the realtime labels and button, and if a port is
        /// known also sends the 'U','S','D' command. The UI reset happens even when no port is
        /// known.
        /// </summary>
        private void Stop_Data_Streaming()
        {
            // Stopping the timer first means no further Tick events run while the command is being
            // sent.
            timer1.Stop();
            realtime_running = false;
            bt_realtime_connect.Text = "Connect";
            lb_realtime_active_preset.Text = "---";
            lb_realtime_status.BackColor = Color.FromArgb(64, 64, 64);
            lb_realtime_status.Text = "STATUS";

            // only do this if connected!
            if (Valralio.USB_Comms.usb_com_port != null)
            {
                // Two paths: a closed port is opened only for this command and closed again
                // afterwards, while a port that is already open is used as it is and left open.
                if (!Valralio.USB_Comms.sp.IsOpen)
                {
                    try
                    {
                        bool pass1 = Valralio.USB_Comms.Open_Chosen_Com_Port(Valralio.USB_Comms.usb_com_port);
                        if (pass1)
                        {
                            // Set once the open has succeeded, before anything is sent.
                            com_port_safe_to_close = true;
                            // ReadExisting drains whatever is already buffered, so stale input is
                            // discarded before the command goes out.
                            Valralio.USB_Comms.sp.ReadExisting();
                            ser_command_buffer[0] = (byte)'U';// prefix
                            ser_command_buffer[1] = (byte)'S';
                            ser_command_buffer[2] = (byte)'D';

                            // Three bytes: only the prefix, with no payload.
                            Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 3);

                            wait_ms(100); // wait for any last bytes to come in
                            // The port is closed because this branch opened it; the waits on
                            // either side give the device time to respond and let the close
                            // settle.
                            Valralio.USB_Comms.Close_Serial_Port();
                            wait_ms(150); // wait for any last bytes to come in
                        }
                        else
                        {
                            Reset_Com_Port_to_Auto();
                        }
                    }
                    catch (System.Exception)
                    {
                        // On any failure in this branch the port is closed, so it is not left open
                        // by this method.
                        Valralio.USB_Comms.Close_Serial_Port();
                    }
                }
                else
                {
                    // The port was already open, presumably by whoever is streaming, so it is not
                    // closed here.
                    try
                    {
                        Valralio.USB_Comms.sp.ReadExisting();
                        ser_command_buffer[0] = (byte)'U';// prefix
                        ser_command_buffer[1] = (byte)'S';
                        ser_command_buffer[2] = (byte)'D';

                        Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 3);

                        // A single 250 ms wait matches the total 100 + 150 ms of the other branch,
                        // but the port stays open.
                        wait_ms(250); // wait for any last bytes to come in
                    }
                    catch (System.Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Starts a new log by fixing the time base, zeroing the tick counter and replacing any
        /// previous log text with a header. The header always has fourteen columns: six fixed ones
        /// plus eight cylinder columns labelled from firing_order[0..7], so firing_order needs at
        /// least eight entries whatever the cylinder count.
        /// </summary>
        private void Initialise_Log_Header()
        {
            // Row timestamps are computed from this moment plus the tick count, not read from the
            // clock when each row is appended.
            log_start_datetime = DateTime.Now;
            // Reset here; Append_Log_Data only reads it to compute each row's time offset.
            log_10ms_ticks_from_start = 0;

            // Any unsaved rows from an earlier log are discarded at this point.
            log_data = "";

            log_data += "TIME,RPM,LOAD,THRESHOLD,KNOCK LEV1,KNOCK LEV2,";
            // Cylinder columns follow firing order, not cylinder number; a firing order starting
            // 1, 3, 4, 2 gives the columns CYL1, CYL3, CYL4, CYL2 and so on.
            log_data += "CYL" + myconfig.AllConfigs[current_preset].firing_order[0].ToString() + ",";
            log_data += "CYL" + myconfig.AllConfigs[current_preset].firing_order[1].ToString() + ",";
            log_data += "CYL" + myconfig.AllConfigs[current_preset].firing_order[2].ToString() + ",";
            log_data += "CYL" + myconfig.AllConfigs[current_preset].firing_order[3].ToString() + ",";
            log_data += "CYL" + myconfig.AllConfigs[current_preset].firing_order[4].ToString() + ",";
            log_data += "CYL" + myconfig.AllConfigs[current_preset].firing_order[5].ToString() + ",";
            log_data += "CYL" + myconfig.AllConfigs[current_preset].firing_order[6].ToString() + ",";
            // The last column ends with CRLF instead of a comma, so data rows start on a new line.
            log_data += "CYL" + myconfig.AllConfigs[current_preset].firing_order[7].ToString() + "\r\n";
        }

        /// <summary>
        /// Appends one CSV row whose fourteen values match the header's column order. The time, the
        /// five scalar readings and the eight knock levels are read from fields that other code
        /// keeps updated.
        /// </summary>
        private void Append_Log_Data()
        {
            // Time is formatted to the millisecond; because the offset comes from the tick count,
            // rows are spaced by exact multiples of 10 ms.
            string new_log_data;
            // Ticks are 10 ms each, so a count of 250 gives the start time plus 2.5 s.
            new_log_data = log_start_datetime.AddMilliseconds(log_10ms_ticks_from_start * 10).ToString("HH:mm:ss.fff") + ",";
            new_log_data += real_Rpm.ToString() + ",";
            new_log_data += real_Load.ToString() + ",";
            new_log_data += real_KnockThreshold.ToString() + ",";
            new_log_data += real_Level_Sens1.ToString() + ",";
            new_log_data += real_Level_Sens2.ToString() + ",";

            // real_KnockLevel[k] sits under header column k, which is labelled CYL plus
            // firing_order[k], so knock levels are stored by firing position.
            new_log_data += real_KnockLevel[0].ToString() + ",";
            new_log_data += real_KnockLevel[1].ToString() + ",";
            new_log_data += real_KnockLevel[2].ToString() + ",";
            new_log_data += real_KnockLevel[3].ToString() + ",";
            new_log_data += real_KnockLevel[4].ToString() + ",";
            new_log_data += real_KnockLevel[5].ToString() + ",";
            new_log_data += real_KnockLevel[6].ToString() + ",";
            // CRLF ends the row, matching the header's line ending.
            new_log_data += real_KnockLevel[7].ToString() + "\r\n";

            // The whole log stays in memory as one growing string until it is saved; each append
            // copies the string again.
            log_data += new_log_data;
        }

        /// <summary>
        /// Offers to save only when log_data is longer than 256 characters. The header alone is 87
        /// characters when each cylinder number is one digit, so a log with no rows or very few
        /// rows is never offered. log_data must be non-null here; Initialise_Log_Header is the
        /// method shown that sets it.
        /// </summary>
        private void Save_Log_File()
        {
            if (log_data.Length > 256)
            {
                // A cancelled dialog writes nothing, and log_data is not cleared after a save, so
                // saving again writes the same content plus any rows added since.
                SaveFileDialog save_file_dialog = new SaveFileDialog();
                save_file_dialog.Title = "Select save location and name for log file";
                // The filter limits which files the dialog lists to .csv files.
                save_file_dialog.Filter = "CSV Files (.csv)|*.csv";

                if (save_file_dialog.ShowDialog() == DialogResult.OK)
                {
                    // The dialog has asked before replacing a file that is there.
                    System.IO.File.WriteAllText(save_file_dialog.FileName, log_data);
                }
            }
        }
        #endregion

        #region CONFIG FUNCTIONS

        /// <summary>
        /// Reads the device configuration into myconfig by reference and updates the display only
        /// when Read_Configuration returns 0; any other result leaves the display as it was.
        /// </summary>
        private void bt_config_read_from_device_Click(object sender, EventArgs e)
        {
            if (Read_Configuration(ref myconfig) == 0)
            {
                Display_Configuration(myconfig);
            }
        }

        private void bt_config_write_to_device_Click(object sender, EventArgs e)
        {
            // Sends the whole of myconfig, all presets, to the device.
            Write_Configuration(myconfig);
        }

        /// <summary>
        /// Preset button 1 selects index 0. Display_Preset is given the index directly, so it can
        /// run before current_preset is assigned, but Set_Device_Active_Preset reads
        /// current_preset, so the assignment must come before that call.
        /// </summary>
        private void bt_config_preset1_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 0);
            current_preset = 0;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 2 selects index 1, in the same order: highlight, display, assign, send.
        /// </summary>
        private void bt_config_preset2_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 1);
            current_preset = 1;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 3 selects index 2.
        /// </summary>
        private void bt_config_preset3_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 2);
            current_preset = 2;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 4 selects index 3.
        /// </summary>
        private void bt_config_preset4_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 3);
            current_preset = 3;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 5 selects index 4.
        /// </summary>
        private void bt_config_preset5_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 4);
            current_preset = 4;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 6 selects index 5.
        /// </summary>
        private void bt_config_preset6_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 5);
            current_preset = 5;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 7 selects index 6.
        /// </summary>
        private void bt_config_preset7_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 6);
            current_preset = 6;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 8 selects index 7.
        /// </summary>
        private void bt_config_preset8_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 7);
            current_preset = 7;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 9 selects index 8.
        /// </summary>
        private void bt_config_preset9_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 8);
            current_preset = 8;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Button 10 selects index 9, the highest index the loop in Set_Device_Active_Preset
        /// covers.
        /// </summary>
        private void bt_config_preset10_Click(object sender, EventArgs e)
        {
            Highlight_Button(sender);
            Display_Preset(myconfig, 9);
            current_preset = 9;
            Set_Device_Active_Preset(current_preset);
        }

        /// <summary>
        /// Edits the preset name as free text: the dropdown is disabled and only the masked text
        /// box is used.
        /// </summary>
        private void lb_config_preset_name_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Disable_DropBox();

            data_input.Clear_Data();
            data_input.mtb_data.Mask = ">AAAAAAAAAA";
            data_input.mtb_data.Text = myconfig.AllConfigs[current_preset].sname;
            // The current name is preselected, so typing replaces it.
            data_input.mtb_data.SelectAll();
            data_input.Set_Title("  Select Preset Name:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            // The dialog result is not checked; the text box contents are copied back however the
            // dialog was closed.
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].sname = data_input.mtb_data.Text;
            // convert
            myconfig.AllConfigs[current_preset].Convert_String_Settings_to_Bytes();
            // Verify_Preset runs after the byte conversion, the same order used by the
            // firing-order and cylinder-sensor editors.
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// Lists each frequency paired with the bore at the same index, so values_knock_bore must
        /// be at least as long as values_knock_freq.
        /// </summary>
        private void lb_config_knock_frequency_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_knock_freq.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_knock_freq[i].ToString() + "Hz " + myconfig.values_knock_bore[i].ToString() + "mm");
            }
            // The stored frequency code is the list index plus 22: a stored 25 selects item 3, so
            // a stored value below 22 would give a negative index.
            data_input.result_index = myconfig.AllConfigs[current_preset].knock_freq - 22;

            data_input.Set_Title("  Select Knock Detection Frequency:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].knock_freq - 22;
            data_input.ShowDialog();
            // The reverse mapping adds 22 back, so picking item 0 stores 22.
            myconfig.AllConfigs[current_preset].knock_freq = (byte)(data_input.result_index + 22);
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// The stored gain1 byte is simply the index into values_knock_gain; result_index is seeded
        /// with it and read back after the dialog.
        /// </summary>
        private void lb_config_gain1_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_knock_gain.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_knock_gain[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].knock_gain1;

            data_input.Set_Title("  Select Knock Sensor 1 Gain:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].knock_gain1;
            data_input.ShowDialog();
            // The cast keeps the index in the byte field; the valid range is 0 to the list length
            // minus 1.
            myconfig.AllConfigs[current_preset].knock_gain1 = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// Same index-as-value mapping as gain 1, applied to knock_gain2.
        /// </summary>
        private void lb_config_gain2_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_knock_gain.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_knock_gain[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].knock_gain2;

            data_input.Set_Title("  Select Knock Sensor 2 Gain:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].knock_gain2;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].knock_gain2 = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// The trigger mode is stored in the cylinders field, so the index chosen here is also the
        /// digit count used by the firing-order and cylinder-sensor editors; choosing index 4 makes
        /// those masks four digits long.
        /// </summary>
        private void lb_config_trigger_mode_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            // Exactly nine items are added, so values_trigger_mode needs at least nine entries and
            // cylinders ranges from 0 to 8.
            for (int i = 0; i < 9; i++)
            {
                data_input.Add_Item(myconfig.values_trigger_mode[i]);
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].cylinders;

            data_input.Set_Title("  Select Trigger Mode:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].cylinders;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].cylinders = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// The stored trigger edge is the index into values_trigger_edge.
        /// </summary>
        private void lb_config_trigger_edge_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_trigger_edge.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_trigger_edge[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].trigger_edge;

            data_input.Set_Title("  Select Trigger Edge:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].trigger_edge;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].trigger_edge = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// The items are the numbers 1 to 8, so the stored value is the index plus 1: picking "3"
        /// (index 2) stores 3.
        /// </summary>
        private void lb_config_pulses_per_cycle_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 1; i < 9; i++)
            {
                data_input.Add_Item(i.ToString());
            }
            // Subtracting 1 turns the stored count back into a list index; a stored 0 would give
            // index -1.
            data_input.result_index = myconfig.AllConfigs[current_preset].pulses_per_cycle - 1;

            data_input.Set_Title("  Select Pulses per Cycle:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].pulses_per_cycle - 1;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].pulses_per_cycle = (byte)(data_input.result_index + 1);
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// Only runs when cylinders is above 0, so trigger mode index 0 leaves the firing order
        /// uneditable.
        /// </summary>
        private void lb_config_firing_order_Click(object sender, EventArgs e)
        {
            if (myconfig.AllConfigs[current_preset].cylinders > 0)
            {
                var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

                data_input.Disable_DropBox();

                data_input.Clear_Data();
                // Builds one '0' position per cylinder separated by spaces: cylinders = 4 gives "0
                // 0 0 0", and cylinders = 1 gives "0".
                string format_template = "0";
                for (int i = 1; i < myconfig.AllConfigs[current_preset].cylinders; i++)
                {
                    format_template = format_template + " 0";
                }

                data_input.mtb_data.Mask = format_template;
                data_input.mtb_data.Text = myconfig.AllConfigs[current_preset].sfiring_order;
                data_input.Set_Title("  Select Firing Order:");

                Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
                data_input.Location = position;

                data_input.ShowDialog();
                // The edited string is stored first and then converted to bytes, so the byte form
                // follows the text.
                myconfig.AllConfigs[current_preset].sfiring_order = data_input.mtb_data.Text;
                myconfig.AllConfigs[current_preset].Convert_String_Settings_to_Bytes();
                myconfig.AllConfigs[current_preset].Verify_Preset();
                // refresh display
                Display_Preset(myconfig, current_preset);
            }
        }

        /// <summary>
        /// Same mask rule as the firing-order editor, sized by cylinders, but for scylinder_sensor,
        /// and the existing text is preselected.
        /// </summary>
        private void lb_config_cylinder_sensor_Click(object sender, EventArgs e)
        {
            if (myconfig.AllConfigs[current_preset].cylinders > 0)
            {
                var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

                data_input.Disable_DropBox();

                data_input.Clear_Data();
                string format_template = "0";
                for (int i = 1; i < myconfig.AllConfigs[current_preset].cylinders; i++)
                {
                    format_template = format_template + " 0";
                }

                data_input.mtb_data.Mask = format_template;
                data_input.mtb_data.Text = myconfig.AllConfigs[current_preset].scylinder_sensor;
                data_input.mtb_data.SelectAll();
                data_input.Set_Title("  Select Cylinder Sensor:");

                Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
                data_input.Location = position;

                data_input.ShowDialog();
                // The text is written back, converted and verified in the same order as the firing
                // order.
                myconfig.AllConfigs[current_preset].scylinder_sensor = data_input.mtb_data.Text;
                myconfig.AllConfigs[current_preset].Convert_String_Settings_to_Bytes();
                myconfig.AllConfigs[current_preset].Verify_Preset();
                // refresh display
                Display_Preset(myconfig, current_preset);
            }
        }

        /// <summary>
        /// The stored rpm_range byte is the index into values_rpm_range.
        /// </summary>
        private void lb_config_rpm_range_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_rpm_range.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_rpm_range[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].rpm_range;

            data_input.Set_Title("  Select Rpm Range for Graphs:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].rpm_range;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].rpm_range = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// analog1_type stores the index into values_an_out.
        /// </summary>
        private void lb_config_anout1_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_an_out.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_an_out[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].analog1_type;

            data_input.Set_Title("  Select Analog Output 1 Type:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].analog1_type;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].analog1_type = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// analog2_type uses the same values_an_out list and index mapping as output 1.
        /// </summary>
        private void lb_config_anout2_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_an_out.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_an_out[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].analog2_type;

            data_input.Set_Title("  Select Analog Output 2 Type:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].analog2_type;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].analog2_type = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// analog_frequency stores the index into values_an_freq.
        /// </summary>
        private void lb_config_an_freq_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_an_freq.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_an_freq[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].analog_frequency;

            data_input.Set_Title("  Select Analog Output Frequency:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].analog_frequency;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].analog_frequency = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// Lists values_can_modes and writes can_mode, the same steps as lb_config_can_mode_Click.
        /// </summary>
        private void lb_config_can_id_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_can_modes.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_can_modes[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].can_mode;

            data_input.Set_Title("  Select CAN BUS Mode:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].can_mode;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].can_mode = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// can_mode stores the index into values_can_modes.
        /// </summary>
        private void lb_config_can_mode_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_can_modes.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_can_modes[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].can_mode;

            data_input.Set_Title("  Select CAN BUS Mode:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].can_mode;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].can_mode = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// Only copies the control's value into can_transmit_ID when data_guard is false; unlike
        /// the two handlers below, it neither verifies nor redraws.
        /// </summary>
        private void nm_config_cantx_id_Validating(object sender, CancelEventArgs e)
        {
            if(data_guard == false) myconfig.AllConfigs[current_preset].can_transmit_ID = (uint)nm_config_cantx_id.Value;
        }

        /// <summary>
        /// With data_guard false, each value change is stored, verified and redrawn immediately.
        /// </summary>
        private void nm_config_cantx_id_ValueChanged(object sender, EventArgs e)
        {
            if (data_guard == false)
            {
                myconfig.AllConfigs[current_preset].can_transmit_ID = (uint)nm_config_cantx_id.Value;
                myconfig.AllConfigs[current_preset].Verify_Preset();
                // refresh display
                Display_Preset(myconfig, current_preset);
            }
        }

        /// <summary>
        /// Repeats the store, verify and redraw once the control has passed validation, again only
        /// when data_guard is false.
        /// </summary>
        private void nm_config_cantx_id_Validated(object sender, EventArgs e)
        {
            if (data_guard == false)
            {
                myconfig.AllConfigs[current_preset].can_transmit_ID = (uint)nm_config_cantx_id.Value;
                myconfig.AllConfigs[current_preset].Verify_Preset();
                // refresh display
                Display_Preset(myconfig, current_preset);
            }
        }

        /// <summary>
        /// sound_filter stores the index into values_audio_filter.
        /// </summary>
        private void lb_config_audio_filter_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_audio_filter.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_audio_filter[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].sound_filter;

            data_input.Set_Title("  Select Audio Filter:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].sound_filter;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].sound_filter = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }

        /// <summary>
        /// sound_mix stores the index into values_audio_mix, and like every editor here it verifies
        /// the preset and redraws it afterwards.
        /// </summary>
        private void lb_config_audio_mix_Click(object sender, EventArgs e)
        {
            var data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();

            data_input.Clear_Data();
            for (int i = 0; i < myconfig.values_audio_mix.Count(); i++)
            {
                data_input.Add_Item(myconfig.values_audio_mix[i].ToString());
            }
            data_input.result_index = myconfig.AllConfigs[current_preset].sound_mix;

            data_input.Set_Title("  Select Audio Mix:");
            Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
            data_input.Location = position;
            data_input.initial_selected_index = myconfig.AllConfigs[current_preset].sound_mix;
            data_input.ShowDialog();
            myconfig.AllConfigs[current_preset].sound_mix = (byte)data_input.result_index;
            myconfig.AllConfigs[current_preset].Verify_Preset();
            // refresh display
            Display_Preset(myconfig, current_preset);
        }
        #endregion
    }
}

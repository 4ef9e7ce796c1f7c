/*
 * Drives the real-time knock tab. It connects to the device over the serial port, starts and stops
 * streaming, and turns each received reading into a chart and a set of labels.
 * Prepare_Realtime_Chart builds 280 RPM bins, from 2000 to 15950 in steps of 50. Refresh_Graph
 * then writes into those bins by point index, so the chart must be prepared before any refresh.
 * UpdateGraph and UpdateScreen pass calls from other threads to the UI thread, where Refresh_Graph
 * and Refresh_Display read the shared real_* fields. Threshold editing, the RPM axis range and
 * load-sensor calibration also live here, all keyed by the selected preset in myconfig.
 */
using PellaTro.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PellaTro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Initialise the real time knock graph
        /// </summary>
        private void Prepare_Realtime_Chart()
        {
            // Series 0 to 7 each get a fixed colour, one per cylinder button. Series 8 to 11 are
            // not recoloured here.
            chart_Realtime.Series(0).Color = ColorToUInt(Color.Red);
            chart_Realtime.Series(1).Color = ColorToUInt(Color.Yellow);
            chart_Realtime.Series(2).Color = ColorToUInt(Color.Chartreuse);
            chart_Realtime.Series(3).Color = ColorToUInt(Color.Aqua);
            chart_Realtime.Series(4).Color = ColorToUInt(Color.Fuchsia);
            chart_Realtime.Series(5).Color = ColorToUInt(Color.MediumSlateBlue);
            chart_Realtime.Series(6).Color = ColorToUInt(Color.Orange);
            chart_Realtime.Series(7).Color = ColorToUInt(Color.MediumAquamarine);
            chart_Realtime.Series(0).asPoint.FastPoint = true;
            chart_Realtime.Series(1).asPoint.FastPoint = true;
            chart_Realtime.Series(2).asPoint.FastPoint = true;
            chart_Realtime.Series(3).asPoint.FastPoint = true;
            chart_Realtime.Series(4).asPoint.FastPoint = true;
            chart_Realtime.Series(5).asPoint.FastPoint = true;
            chart_Realtime.Series(6).asPoint.FastPoint = true;
            chart_Realtime.Series(7).asPoint.FastPoint = true;

            // Series 0 to 8 are emptied before points are added again, so each ends up with
            // exactly 280 points. Refresh_Graph relies on point index equalling the RPM bin when
            // it calls YValues.set_Value, and would address the wrong point if extra points were
            // left over.
            chart_Realtime.Series(0).Clear();
            chart_Realtime.Series(1).Clear();
            chart_Realtime.Series(2).Clear();
            chart_Realtime.Series(3).Clear();
            chart_Realtime.Series(4).Clear();
            chart_Realtime.Series(5).Clear();
            chart_Realtime.Series(6).Clear();
            chart_Realtime.Series(7).Clear();
            chart_Realtime.Series(8).Clear();

            // Bin i stands for RPM 2000 + 50*i, so i = 0 gives 2000 and i = 279 gives 15950. All
            // peak arrays are zeroed, so the first positive reading in a bin is recorded. Every
            // chart_* array must hold at least 280 entries.
            int i;
            for (i = 0; i < 280; i++)
            {
                chart_KnockLevel1[i] = 0;
                chart_KnockLevel2[i] = 0;
                chart_KnockLevel3[i] = 0;
                chart_KnockLevel4[i] = 0;
                chart_KnockLevel5[i] = 0;
                chart_KnockLevel6[i] = 0;
                chart_KnockLevel7[i] = 0;
                chart_KnockLevel8[i] = 0;
                chart_KnockThreshold[i] = 0;
                chart_RpmPoints[i] = 2000+i * 50;

                chart_Realtime.Series(0).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(0).Color);
                chart_Realtime.Series(1).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(1).Color);
                chart_Realtime.Series(2).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(2).Color);
                chart_Realtime.Series(3).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(3).Color);
                chart_Realtime.Series(4).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(4).Color);
                chart_Realtime.Series(5).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(5).Color);
                chart_Realtime.Series(6).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(6).Color);
                chart_Realtime.Series(7).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(7).Color);
                chart_Realtime.Series(8).AddXY(chart_RpmPoints[i], 0, "", chart_Realtime.Series(8).Color);
            }

            // The rolling series 9 and 10 are filled with 280 zero points at x = (i - 280) / 50,
            // running from -5.6 (i = 0) to -0.02 (i = 279). The window therefore starts full, and
            // each point Refresh_Graph appends from x = 0 pushes the oldest one out.
            chart_Realtime.Series(9).Clear();
            chart_Realtime.Series(10).Clear();
            for (i = 0; i < 280; i++)
            {
                chart_Realtime.Series(9).AddXY((i - 280.0) / 50, 0, "", chart_Realtime.Series(9).Color);
                chart_Realtime.Series(10).AddXY((i - 280.0) / 50, 0, "", chart_Realtime.Series(10).Color);
            }
            // Restarts the rolling x counter, so new points follow straight after the prefilled
            // negative range.
            chart_x_cnt = 0;
        }

        /// <summary>
        /// Called by bt_realtime_connect_Click.
        /// This data is read from the "real-time" buffer.
        /// </summary>
        private void Start_Stop_Realtime()
        {
            // realtime_running selects between starting and stopping. The start path sets it true
            // only at the very end, and only once a device has been detected.
            if (realtime_running == false)
            {
                if (Connect_to_Device() == true)
                {
                    // A short pause after connecting, before the configuration request is sent.
                    wait_ms(20);
                    // A non-zero result means the configuration could not be read. That is only
                    // logged; the start-up goes on with whatever myconfig already holds.
                    if (Read_Configuration(ref myconfig) == 0)
                    {
                        Display_Configuration(myconfig);
                        lb_realtime_status.Text = "KNOCK V2 @ " + Valralio.USB_Comms.sp.PortName;
                        lb_realtime_status.Refresh();
                        previous_rpm = 0;
                    }
                    else Console.WriteLine("Configuration could not be read!");

                    // A preset with zero cylinders selects the rolling time graph, and any other
                    // count selects the RPM-binned peak graph. chart_rolling has to be set before
                    // Switch_Knock_Graph_bottom_axis, which reads it.
                    if (device_detected == true)
                    {
                        if (myconfig.AllConfigs[current_preset].cylinders == 0)
                        {
                            chart_rolling = true;
                            Switch_Knock_Graph_bottom_axis();
                        }
                        else
                        {
                            chart_rolling = false;
                            Switch_Knock_Graph_bottom_axis();
                        }
                        // The frame and tick counters are cleared and the log header is written
                        // before timer1 starts, so the first timed pass begins from zero.
                        bt_realtime_connect.Text = "STOP";
                        serial_frames_count = 0;
                        ticks_100Hz = 0;
                        Initialise_Log_Header();
                        timer1.Start();
                        realtime_running = true;
                    }
                    else Console.WriteLine("device_detect false!");
                }
                else Console.WriteLine("Device not found!");
            }
            else
            {
                // The stop path halts streaming and shows the disconnected state in grey.
                Stop_Data_Streaming();
                lb_realtime_status.BackColor = Color.FromArgb(64, 64, 64);
                lb_realtime_status.ForeColor = Color.White;
                lb_realtime_status.Text = "Disconnected.";
                lb_realtime_status.Refresh();
            }
        }

        /// <summary>
        /// Called by Start_Stop_Realtime()
        /// </summary>
        /// <returns></returns>
        private bool Connect_to_Device()
        {
            // The port is searched only when no device is known yet. Otherwise the method returns
            // true at once without touching the port.
            if (device_detected == false)
            {
                lb_realtime_status.BackColor = Color.Yellow;
                lb_realtime_status.ForeColor = Color.Black;
                lb_realtime_status.Text = "Searching...";
                lb_realtime_status.Refresh();
                lb_config_status.BackColor = Color.Yellow;
                lb_config_status.ForeColor = Color.Black;
                lb_config_status.Text = "Searching...";
                lb_config_status.Refresh();
                lb_log_status.BackColor = Color.Yellow;
                lb_log_status.ForeColor = Color.Black;
                lb_log_status.Text = "Searching...";
                lb_log_status.Refresh();

                // Sets the expected string and a ReceivedBytesThreshold of 17 on the port. With
                // that threshold, SerialPort raises DataReceived only once 17 bytes are waiting.
                // The port is then closed, with a 50 ms pause, so the open below starts from a
                // closed port.
                Valralio.USB_Comms.expected_string = "PLEXKNOCKV2";
                Valralio.USB_Comms.sp.ReceivedBytesThreshold = 17;
                Valralio.USB_Comms.Close_Serial_Port();
                Thread.Sleep(50);

                // The comport button text is passed in as the port to try. A return value of 1
                // means the port opened. The name actually opened is then copied to every comport
                // button, so all tabs show the same port.
                if (Valralio.USB_Comms.Open_Serial_Port(bt_realtime_comport.Text) == 1)
                {
                    bt_realtime_comport.Text = Valralio.USB_Comms.sp.PortName;
                    bt_update_comport.Text = Valralio.USB_Comms.sp.PortName;
                    bt_configuration_comport.Text = Valralio.USB_Comms.sp.PortName;
                    bt_log_comport.Text = Valralio.USB_Comms.sp.PortName;
                    bt_update_comport.Text = Valralio.USB_Comms.sp.PortName;
                    // Set after a successful open. realtimeWorker_DoWork waits for this flag
                    // before it closes the port.
                    com_port_safe_to_close = true;

                    device_detected = true;

                    lb_realtime_status.BackColor = Color.FromArgb(64, 64, 64);
                    lb_realtime_status.ForeColor = Color.White;
                    lb_realtime_status.Text = "KNOCK V2 @ " + Valralio.USB_Comms.sp.PortName;
                    lb_realtime_status.Refresh();

                    lb_log_status.BackColor = Color.FromArgb(64, 64, 64);
                    lb_log_status.ForeColor = Color.White;
                    lb_log_status.Text = "";
                    lb_log_status.Refresh();

                    bt_realtime_comport.Text = Valralio.USB_Comms.sp.PortName;
                    bt_update_comport.Text = Valralio.USB_Comms.sp.PortName;
                    bt_configuration_comport.Text = Valralio.USB_Comms.sp.PortName;
                    bt_log_comport.Text = Valralio.USB_Comms.sp.PortName;
                    bt_update_comport.Text = Valralio.USB_Comms.sp.PortName;                    


                    return true;
                }
                else
                {
                    // On failure all connection flags are cleared and every status label turns
                    // red. The port choice goes back to automatic, so the next attempt searches
                    // again.
                    device_detected = false;
                    connection_ok = false;
                    realtime_active = false;
                    
                    lb_realtime_status.BackColor = Color.Red;
                    lb_realtime_status.ForeColor = Color.White;
                    lb_realtime_status.Text = "Device not found.";
                    lb_realtime_status.Refresh();
                    lb_config_status.BackColor = Color.Red;
                    lb_config_status.ForeColor = Color.White;
                    lb_config_status.Text = "Device not found.";
                    lb_config_status.Refresh();
                    lb_log_status.BackColor = Color.Red;
                    lb_log_status.ForeColor = Color.White;
                    lb_log_status.Text = "Device not found.";
                    lb_log_status.Refresh();
                    Reset_Com_Port_to_Auto();
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Called when opening the serial port
        /// </summary>
        private void Request_Device_Info()
        {
            // Tries to connect if needed. The request is sent only when a device is detected
            // afterwards.
            if (device_detected == false) Connect_to_Device();
            if (device_detected == true)
            {
                // Streaming is stopped and the pending input is dropped with ReadExisting. This
                // keeps stale stream bytes out of the reply read below.
                Stop_Data_Streaming();
                wait_ms(50);
                try
                {
                    Valralio.USB_Comms.sp.ReadExisting();
                    // The three-byte request D, R, F is passed to Encode_and_Send_Serial_Command
                    // with a length of 3.
                    ser_command_buffer[0] = Convert.ToByte('D');  // ask device for device information and
                    ser_command_buffer[1] = Convert.ToByte('R');  // and also for the current preset!
                    ser_command_buffer[2] = Convert.ToByte('F');
                    Valralio.USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 3);

                    wait_ms(50);
                    // The reply must be 9 bytes. After the first 50 ms, one more 50 ms wait is
                    // added if fewer than 9 bytes have arrived, for at most about 100 ms in all.
                    if (Valralio.USB_Comms.sp.BytesToRead < 9) wait_ms(50);                    
                    byte[] rxbuffer = new byte[64];
                    Valralio.USB_Comms.Read_Received_Data(ref rxbuffer, 9);
                    // The reply is accepted only when it starts with 'F' 'W'. Bytes 2 to 8 then
                    // fill the firmware, menu, preset and option fields in order. If the header
                    // does not match, those fields keep their earlier values, and the display
                    // steps below still use the current current_preset.
                    if (rxbuffer[0] == 'F' && rxbuffer[1] == 'W')
                    {
                        firmware_version = rxbuffer[2];
                        current_menu = rxbuffer[3];
                        current_preset = rxbuffer[4];
                        option_device_enabled = rxbuffer[5];
                        option_dual = rxbuffer[6];
                        option_can = rxbuffer[7];
                        option_fft = rxbuffer[8];
                    }
                    // Update the graph with the current preset!
                    lb_realtime_active_preset.Text = myconfig.AllConfigs[current_preset].sname;
                    Highlight_Current_Preset_by_number(current_preset);
                    Display_Preset(myconfig, current_preset);
                    // The firmware byte is shown divided by 100 with two decimals, so 105 is shown
                    // as "v1.05".
                    lb_realtime_firmware.Text = "v"+((firmware_version / 100.0).ToString("0.00"));
                    // If the device reports a lower number than latest_firmware, a message box
                    // shows both versions in the same format. Any exception in this block is
                    // caught and ignored, which skips the remaining display steps.
                    if (firmware_version < latest_firmware)
                    {
                        string s_latest = "v" + ((latest_firmware / 100.0).ToString("0.00"));
                        string s_incompatible = "v" + ((firmware_version / 100.0).ToString("0.00"));
                        Valralio.Shared.MBox.InfoMessage("Older "+s_incompatible+" firmware detected!", "It is recommended that you update the device with the latest "+s_latest+" firmware");
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Background thread: Called when realtimeWorker.RunWorkerAsync() is called
        /// Waits until the serial port is safe to close, then closes it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void realtimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Polls com_port_safe_to_close every 2 ms for up to 1500 passes, about 3 s nominally.
            // After that the port is closed whether or not the flag was set.
            int timeout_counter = 0;
            while (com_port_safe_to_close == false)
            {
                wait_ms(2);
                timeout_counter++;
                if (timeout_counter > 1500) break;
            }
            // The close sequence runs in a fixed order: RTS and DTR are dropped, both buffers are
            // discarded, then there is a 300 ms pause, Close, a 100 ms pause and Dispose.
            // order_com_port_closed is cleared only once all of this has finished.
            Valralio.USB_Comms.sp.RtsEnable = false;
            Valralio.USB_Comms.sp.DtrEnable = false;
            Valralio.USB_Comms.sp.DiscardInBuffer();
            Valralio.USB_Comms.sp.DiscardOutBuffer();
            wait_ms(300);
            Valralio.USB_Comms.sp.Close();
            wait_ms(100);
            Valralio.USB_Comms.sp.Dispose();
            order_com_port_closed = false;
        }

        private void realtimeWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after DoWork ends. It resets the connection flags and the frame count, and enables
        /// the connect button again under the text "Connect".
        /// </summary>
        private void realtimeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            connection_ok = false;
            serial_frames_count = 0;
            bt_realtime_connect.Enabled = true;
            bt_realtime_connect.Text = "Connect";
            lb_realtime_status.Text = "Disconnected.";
            lb_realtime_status.Refresh();            
            realtime_active = false;
        }

        /// <summary>
        /// These delegate types let UpdateGraph and UpdateScreen pass themselves to Control.Invoke.
        /// </summary>
        delegate void UpdateGraphDelegate();
        delegate void UpdateScreenDelegate();

        /// <summary>
        /// Called in the main loop from LoopTimer_Tick() event every 20ms, 50Hz
        /// Invokes call back function Refresh_Graph()
        /// </summary>
        private void UpdateGraph()
        {
            // When called from a thread other than the UI thread, the method invokes itself
            // through Invoke, which blocks the caller until it is done. Refresh_Graph therefore
            // only ever runs on the UI thread.
            if (this.InvokeRequired)
                this.Invoke(new UpdateGraphDelegate(UpdateGraph));
            else
                Refresh_Graph();
        }

        /// <summary>
        /// Called by UpdateGraph every 20ms
        /// Updates the real time display graph. Graph has an RPMx50 resolution. 
        /// If the reading is higher than the previous reading for a particular RPM x 50, the
        /// data point in the graph is updated.
        /// This function can only be updated when a valid serial frame has been received. 
        /// </summary>
        private void Refresh_Graph()
        {
            // Rolling mode appends the threshold and channel 0 level at x = chart_x_cnt / 50, then
            // deletes the oldest point from each series. The window stays at the 280 points set up
            // by Prepare_Realtime_Chart.
            if (chart_rolling == true)
            {
                chart_Realtime.Series(9).AddXY(chart_x_cnt / 50, real_KnockThreshold, "", chart_Realtime.Series(9).Color);
                chart_Realtime.Series(10).AddXY(chart_x_cnt / 50, real_KnockLevel[0], "", chart_Realtime.Series(10).Color);
                chart_Realtime.Series(9).Delete(0);
                chart_Realtime.Series(10).Delete(0);
                chart_x_cnt++;
            }
            else
            {
                // Maps RPM to one of the 280 bins. For example, 4275 gives (4275 - 2000) / 50 = 45
                // under integer division. Readings at or below 2000 go to bin 0, and readings at
                // or above 16000 go to bin 279.
                if ((real_Rpm > 2000) && (real_Rpm < 16000))
                    real_rpm_index = (real_Rpm - 2000) / 50;
                else if (real_Rpm <= 2000)
                    real_rpm_index = 0;
                else if (real_Rpm >= 16000)
                    real_rpm_index = 279;

                // Peak hold: a bin and its chart point change only when the new reading is higher
                // than the stored one. Values therefore only rise until Prepare_Realtime_Chart
                // zeroes them again. The same rule repeats for channels 1 to 7 on series 1 to 7.
                if (real_KnockLevel[0] > chart_KnockLevel1[real_rpm_index])
                {
                    chart_KnockLevel1[real_rpm_index] = real_KnockLevel[0];
                    chart_Realtime.Series(0).YValues.set_Value(real_rpm_index, chart_KnockLevel1[real_rpm_index]);
                }
                if (real_KnockLevel[1] > chart_KnockLevel2[real_rpm_index])
                {
                    chart_KnockLevel2[real_rpm_index] = real_KnockLevel[1];
                    chart_Realtime.Series(1).YValues.set_Value(real_rpm_index, chart_KnockLevel2[real_rpm_index]);
                }
                if (real_KnockLevel[2] > chart_KnockLevel3[real_rpm_index])
                {
                    chart_KnockLevel3[real_rpm_index] = real_KnockLevel[2];
                    chart_Realtime.Series(2).YValues.set_Value(real_rpm_index, chart_KnockLevel3[real_rpm_index]);
                }
                if (real_KnockLevel[3] > chart_KnockLevel4[real_rpm_index])
                {
                    chart_KnockLevel4[real_rpm_index] = real_KnockLevel[3];
                    chart_Realtime.Series(3).YValues.set_Value(real_rpm_index, chart_KnockLevel4[real_rpm_index]);
                }
                if (real_KnockLevel[4] > chart_KnockLevel5[real_rpm_index])
                {
                    chart_KnockLevel5[real_rpm_index] = real_KnockLevel[4];
                    chart_Realtime.Series(4).YValues.set_Value(real_rpm_index, chart_KnockLevel5[real_rpm_index]);
                }
                if (real_KnockLevel[5] > chart_KnockLevel6[real_rpm_index])
                {
                    chart_KnockLevel6[real_rpm_index] = real_KnockLevel[5];
                    chart_Realtime.Series(5).YValues.set_Value(real_rpm_index, chart_KnockLevel6[real_rpm_index]);
                }
                if (real_KnockLevel[6] > chart_KnockLevel7[real_rpm_index])
                {
                    chart_KnockLevel7[real_rpm_index] = real_KnockLevel[6];
                    chart_Realtime.Series(6).YValues.set_Value(real_rpm_index, chart_KnockLevel7[real_rpm_index]);
                }
                if (real_KnockLevel[7] > chart_KnockLevel8[real_rpm_index])
                {
                    chart_KnockLevel8[real_rpm_index] = real_KnockLevel[7];
                    chart_Realtime.Series(7).YValues.set_Value(real_rpm_index, chart_KnockLevel8[real_rpm_index]);
                }
                // The threshold gets the same peak hold on series 8, so the chart keeps the
                // highest threshold seen in each RPM bin.
                if (real_KnockThreshold > chart_KnockThreshold[real_rpm_index])
                {
                    chart_KnockThreshold[real_rpm_index] = real_KnockThreshold;
                    chart_Realtime.Series(8).YValues.set_Value(real_rpm_index, chart_KnockThreshold[real_rpm_index]);
                }
            }
        }

        /// <summary>
        /// Called by UpdateScreen() delegated invoker
        /// </summary>
        private void UpdateScreen()
        {
            // Passes the call to the UI thread in the same way as UpdateGraph, so Refresh_Display
            // can safely write to the labels.
            if (this.InvokeRequired)
                this.Invoke(new UpdateScreenDelegate(UpdateScreen));
            else
                Refresh_Display();
        }

        /// <summary>
        /// Called by UpdateScreen Delegated Invoker once a serial frame has been received
        /// </summary>
        private void Refresh_Display()
        {
            // Each channel whose level is above the threshold adds one to its count and adds
            // knock_flag_delay to its flag. The threshold is one shared value for all eight
            // channels.
            if (real_KnockLevel[0] > real_KnockThreshold) { real_KnockCount1++; knock_flag1 = knock_flag1 + knock_flag_delay; }
            if (real_KnockLevel[1] > real_KnockThreshold) { real_KnockCount2++; knock_flag2 = knock_flag2 + knock_flag_delay; }
            if (real_KnockLevel[2] > real_KnockThreshold) { real_KnockCount3++; knock_flag3 = knock_flag3 + knock_flag_delay; }
            if (real_KnockLevel[3] > real_KnockThreshold) { real_KnockCount4++; knock_flag4 = knock_flag4 + knock_flag_delay; }
            if (real_KnockLevel[4] > real_KnockThreshold) { real_KnockCount5++; knock_flag5 = knock_flag5 + knock_flag_delay; }
            if (real_KnockLevel[5] > real_KnockThreshold) { real_KnockCount6++; knock_flag6 = knock_flag6 + knock_flag_delay; }
            if (real_KnockLevel[6] > real_KnockThreshold) { real_KnockCount7++; knock_flag7 = knock_flag7 + knock_flag_delay; }
            if (real_KnockLevel[7] > real_KnockThreshold) { real_KnockCount8++; knock_flag8 = knock_flag8 + knock_flag_delay; }

            // The total is cast to byte, so the sum wraps modulo 256. For example, counts adding
            // up to 300 show as 44.
            real_KnockCountTotal = (byte)(real_KnockCount1 + real_KnockCount2 + real_KnockCount3 + real_KnockCount4 + real_KnockCount5 + real_KnockCount6 + real_KnockCount7 + real_KnockCount8);

            // The overall maximum starts at 0 and takes the largest of the eight per-channel
            // maxima.
            real_KnockLevelMax_ALL = 0;
            for (int i = 0; i < 8; i++)
            {
                if (real_KnockLevelMax[i] > real_KnockLevelMax_ALL)
                {
                    real_KnockLevelMax_ALL = real_KnockLevelMax[i];
                }
            }
            
            lb_realtime_rpm.Text = real_Rpm.ToString();
            // The number of decimals depends on the load sensor type. Types 1 and 5 and any
            // unknown type show two, types 2 and 6 show one, and types 3 and 4 show none.
            switch (Properties.Settings.Default.load_sensor_type)
            {
                case 1 :
                    lb_realtime_load.Text = Get_Sensor_Value_At_mV(real_Load).ToString("F2");
                break;
                case 2 :
                    lb_realtime_load.Text = Get_Sensor_Value_At_mV(real_Load).ToString("F1");
                break;
                case 3 :
                    lb_realtime_load.Text = Get_Sensor_Value_At_mV(real_Load).ToString("F0");
                break;
                case 4 :
                    lb_realtime_load.Text = Get_Sensor_Value_At_mV(real_Load).ToString("F0");
                break;
                case 5 :
                    lb_realtime_load.Text = Get_Sensor_Value_At_mV(real_Load).ToString("F2");
                break;
                case 6 :
                    lb_realtime_load.Text = Get_Sensor_Value_At_mV(real_Load).ToString("F1");
                break;
                default :
                lb_realtime_load.Text = Get_Sensor_Value_At_mV(real_Load).ToString("F2");
                break;
            }                
            lb_realtime_sensor1.Text = real_Level_Sens1.ToString();
            lb_realtime_sensor2.Text = real_Level_Sens2.ToString();
            lb_realtime_cnt1.Text = real_KnockCount1.ToString();
            lb_realtime_cnt2.Text = real_KnockCount2.ToString();
            lb_realtime_cnt3.Text = real_KnockCount3.ToString();
            lb_realtime_cnt4.Text = real_KnockCount4.ToString();
            lb_realtime_cnt5.Text = real_KnockCount5.ToString();
            lb_realtime_cnt6.Text = real_KnockCount6.ToString();
            lb_realtime_cnt7.Text = real_KnockCount7.ToString();
            lb_realtime_cnt8.Text = real_KnockCount8.ToString();
            lb_realtime_cnt_total.Text = real_KnockCountTotal.ToString();
            lb_realtime_max1.Text = real_KnockLevelMax[0].ToString();
            lb_realtime_max2.Text = real_KnockLevelMax[1].ToString();
            lb_realtime_max3.Text = real_KnockLevelMax[2].ToString();
            lb_realtime_max4.Text = real_KnockLevelMax[3].ToString();
            lb_realtime_max5.Text = real_KnockLevelMax[4].ToString();
            lb_realtime_max6.Text = real_KnockLevelMax[5].ToString();
            lb_realtime_max7.Text = real_KnockLevelMax[6].ToString();
            lb_realtime_max8.Text = real_KnockLevelMax[7].ToString();
            lb_realtime_max_tot.Text = real_KnockLevelMax_ALL.ToString();
            // The status label shows how many serial frames have been received so far.
            lb_realtime_status.Text = "Receiving:" + serial_frames_count.ToString();
        }

        /// <summary>
        /// Called after clicking reset_Peak_and_Count
        /// </summary>
        private void Reset_Peak_and_Count()
        {
            // Zeroes the live readings, the counts and the maxima. The graph's per-bin peak arrays
            // and the knock flags are left as they are.
            real_Rpm = 0;
            real_Load = 0;
            real_Level_Sens1 = 0;
            real_Level_Sens2 = 0;
            real_KnockCount1 = 0;
            real_KnockCount2 = 0;
            real_KnockCount3 = 0;
            real_KnockCount4 = 0;
            real_KnockCount5 = 0;
            real_KnockCount6 = 0;
            real_KnockCount7 = 0;
            real_KnockCount8 = 0;
            real_KnockCountTotal = 0;
            real_KnockLevelMax[0] = 0;
            real_KnockLevelMax[1] = 0;
            real_KnockLevelMax[2] = 0;
            real_KnockLevelMax[3] = 0;
            real_KnockLevelMax[4] = 0;
            real_KnockLevelMax[5] = 0;
            real_KnockLevelMax[6] = 0;
            real_KnockLevelMax[7] = 0;
            real_KnockLevelMax_ALL = 0;
        }

        /// <summary>
        /// Called when user selects a preset from the configuration tab, in order to
        /// change the bottom RPM axis along the horizontal X axis
        /// </summary>
        private void Switch_Knock_Graph_bottom_axis()
        {
            int i;
            // Rolling mode shows only series 9 and 10, with an automatic bottom axis. The fixed
            // minimum and maximum written here apply only while automatic scaling is on.
            if (chart_rolling == true)
            {
                // Series 0 to 8 are the per-cylinder and threshold peak traces by RPM, and series
                // 11 is the editable threshold line. They are hidden in rolling mode, where only
                // series 9 and 10 are shown.
                for (i = 0; i < 9; i++)
                    chart_Realtime.Series(i).Active = false;
                chart_Realtime.Series(9).Active = true;
                chart_Realtime.Series(10).Active = true;
                chart_Realtime.Series(11).Active = false;
                chart_Realtime.Axis.Bottom.AutomaticMinimum = true;
                chart_Realtime.Axis.Bottom.AutomaticMaximum = true;
                chart_Realtime.Axis.Bottom.Increment = 1;
                chart_Realtime.Axis.Bottom.Minimum = 0;
                chart_Realtime.Axis.Bottom.Maximum = 1;
            }
            else
            {
                // RPM mode shows the peak and threshold series together with the editable
                // threshold line. Its fixed bottom axis range comes from the preset's rpm_range.
                chart_Realtime.Series(9).Active = false;
                chart_Realtime.Series(10).Active = false;
                for (i = 0; i < 9; i++)
                    chart_Realtime.Series(i).Active = true;
                chart_Realtime.Series(11).Active = true;
                chart_Realtime.Axis.Bottom.AutomaticMinimum = false;
                chart_Realtime.Axis.Bottom.AutomaticMaximum = false;
                Set_Realtime_Rpm_Range(current_preset);
            }
            // The left axis is set to ±10000 and then straight away to 0–255 with steps of 20. The
            // 0–255 range is what remains in effect.
            chart_Realtime.Axis.Left.Maximum = 10000;
            chart_Realtime.Axis.Left.Minimum = -10000;
            chart_Realtime.Axis.Left.Maximum = 255;
            chart_Realtime.Axis.Left.Minimum = 0;
            chart_Realtime.Axis.Left.Increment = 20;
        }

        /// <summary>
        /// Called after device connects (to initialise the graph) and after
        /// user modifies the threshold values (greeen line)
        /// </summary>
        /// <param name="sel"></param>
        private void Draw_Knock_Threshold(int sel)
        {
            // Rebuilds the threshold line with 17 points at RPM 2000 + 1000*i, from 2000 up to
            // 18000. The y values are the preset's knock_threshold entries.
            chart_Realtime.Series(11).Clear();
            int rpm_value = 0;
            for (int i = 0; i < 17; i++)
            {
                rpm_value = (i * 1000) + 2000;
                chart_Realtime.Series(11).AddXY(rpm_value, myconfig.AllConfigs[sel].knock_threshold[i], "", chart_Realtime.Series(11).Color);
            }
        }

        /// <summary>
        /// Reads the 17 edited point values back into the preset, in the same order
        /// Draw_Knock_Threshold uses. The ushort cast drops any fraction, so 123.7 is stored as
        /// 123.
        /// </summary>
        private void Get_Knock_Threshold(int sel)
        {
            double yaxis;
            for ( int i = 0; i < 17; i++)
            {
                yaxis = chart_Realtime.Series(11).get_PointValue(i);
                myconfig.AllConfigs[sel].knock_threshold[i] = (ushort)yaxis;            
            }
        }

        /// <summary>
        /// Called from the timed intervals when user clicks "Update graph"
        /// </summary>
        private void Threshold_in_Sync()
        {
            // Shows that the chart matches the stored thresholds: a light-grey button text, with
            // the line drawn in threshold_color.
            bt_realtime_update_threshold.ForeColor = Color.FromArgb(235, 235, 235);
            chart_Realtime.Series(11).asLine.LinePen.Color = threshold_color;
            chart_Realtime.Series(11).asLine.Pointer.Pen.Color = threshold_color;
            chart_Realtime.Series(11).asLine.Pointer.Brush.Color = threshold_color;
        }

        /// <summary>
        /// Called from the timed intervals when user edits the graph only
        /// </summary>
        private void Threshold_out_of_Sync()
        {
            // Shows unsent edits: an orange button text, with the threshold line, pen and pointer
            // turned green.
            bt_realtime_update_threshold.ForeColor = Color.Orange;
            chart_Realtime.Series(11).asLine.LinePen.Color = (uint)Color.Green.ToArgb();
            chart_Realtime.Series(11).asLine.Pointer.Pen.Color = (uint)Color.Green.ToArgb();
            chart_Realtime.Series(11).asLine.Pointer.Brush.Color = (uint)Color.Green.ToArgb();
        }

        /// <summary>
        /// Sets the bottom RPM axis range of the real time graph for the given preset
        /// </summary>
        private void Set_Realtime_Rpm_Range(int sel)
        {
            // rpm_range values 0 to 3 select fixed windows of 2000–9000, 4000–11000, 7000–14000
            // and 4000–16000. Any other value leaves the bottom axis as it was.
            if (myconfig.AllConfigs[sel].rpm_range == 0)        //  2000-9000
            {
                chart_Realtime.Axis.Bottom.Maximum = 9000;
                chart_Realtime.Axis.Bottom.Minimum = 2000;
            }
            else if (myconfig.AllConfigs[sel].rpm_range == 1)
            {
                chart_Realtime.Axis.Bottom.Maximum = 11000;
                chart_Realtime.Axis.Bottom.Minimum = 4000;
            }
            else if (myconfig.AllConfigs[sel].rpm_range == 2)
            {
                chart_Realtime.Axis.Bottom.Maximum = 14000;
                chart_Realtime.Axis.Bottom.Minimum = 7000;
            }
            else if (myconfig.AllConfigs[sel].rpm_range == 3)
            {
                chart_Realtime.Axis.Bottom.Maximum = 16000;
                chart_Realtime.Axis.Bottom.Minimum = 4000;
            }
        }

        /// <summary>
        /// Changes the button text in real time tab to the appropriate cylinder number
        /// </summary>
        /// <param name="sel"></param>
        private void Set_Realtime_Cylinder_Numbers(int sel)
        {
            // Button labels come from firing_order, up to the cylinder count. For example, 4
            // cylinders label buttons 1 to 4 with firing_order[0] to [3] and show "---" on buttons
            // 5 to 8. A count of 0 or 1 shows "All Cylinders" on the first button and "---" on the
            // rest.
            if (myconfig.AllConfigs[sel].cylinders > 1) bt_realtime_cyl1.Text = "Cylinder " + myconfig.AllConfigs[sel].firing_order[0].ToString(); else bt_realtime_cyl1.Text = "All Cylinders";
            if (myconfig.AllConfigs[sel].cylinders > 1) bt_realtime_cyl2.Text = "Cylinder " + myconfig.AllConfigs[sel].firing_order[1].ToString(); else bt_realtime_cyl2.Text = "---";
            if (myconfig.AllConfigs[sel].cylinders > 2) bt_realtime_cyl3.Text = "Cylinder " + myconfig.AllConfigs[sel].firing_order[2].ToString(); else bt_realtime_cyl3.Text = "---";
            if (myconfig.AllConfigs[sel].cylinders > 3) bt_realtime_cyl4.Text = "Cylinder " + myconfig.AllConfigs[sel].firing_order[3].ToString(); else bt_realtime_cyl4.Text = "---";
            if (myconfig.AllConfigs[sel].cylinders > 4) bt_realtime_cyl5.Text = "Cylinder " + myconfig.AllConfigs[sel].firing_order[4].ToString(); else bt_realtime_cyl5.Text = "---";
            if (myconfig.AllConfigs[sel].cylinders > 5) bt_realtime_cyl6.Text = "Cylinder " + myconfig.AllConfigs[sel].firing_order[5].ToString(); else bt_realtime_cyl6.Text = "---";
            if (myconfig.AllConfigs[sel].cylinders > 6) bt_realtime_cyl7.Text = "Cylinder " + myconfig.AllConfigs[sel].firing_order[6].ToString(); else bt_realtime_cyl7.Text = "---";
            if (myconfig.AllConfigs[sel].cylinders > 7) bt_realtime_cyl8.Text = "Cylinder " + myconfig.AllConfigs[sel].firing_order[7].ToString(); else bt_realtime_cyl8.Text = "---";
        }


        /// <summary>
        /// Called on double click of load sensor reading. Allows user to calibrate the readout for
        /// optimal display of load sensor data.
        /// </summary>
        private void Configure_Load_Sensor()
        {
            // The saved calibration is loaded into the dialog and shown modally. The dialog's
            // fields are then written back and saved whatever way the dialog was closed, and the
            // label and log axis are refreshed.
            Load_Sensor_Setup dialogBox = new Load_Sensor_Setup();
            int in_type = Properties.Settings.Default.load_sensor_type;
            int in_1 = Properties.Settings.Default.load_sensor_mV1;
            int in_2 = Properties.Settings.Default.load_sensor_mV2;
            double out_1 = Properties.Settings.Default.load_sensor_output1;
            double out_2 = Properties.Settings.Default.load_sensor_output2;
            dialogBox.Settings(in_type, in_1, in_2, out_1, out_2);
            dialogBox.ShowDialog();
            Properties.Settings.Default.load_sensor_type = dialogBox._type;
            Properties.Settings.Default.load_sensor_mV1 = dialogBox._in1;
            Properties.Settings.Default.load_sensor_mV2 = dialogBox._in2;
            Properties.Settings.Default.load_sensor_output1 = dialogBox._out1;
            Properties.Settings.Default.load_sensor_output2 = dialogBox._out2;
            Properties.Settings.Default.Save();
            Initialise_Load_Sensor_Label();
        }

        /// <summary>
        /// Changes the text to reflect the load sensor type
        /// </summary>
        private void Initialise_Load_Sensor_Label()
        {
            // Turns the sensor type into the group heading. Unknown types fall back to the same
            // heading as type 1. The log graph axis is adjusted afterwards so it matches the
            // chosen type.
            switch (Properties.Settings.Default.load_sensor_type)
            {
                case 1:
                    this.groupControl_load_sensor.Text = "Load % / Volts";
                    break;
                case 2:
                    this.groupControl_load_sensor.Text = "TPS %";
                    break;
                case 3:
                    this.groupControl_load_sensor.Text = "MAP mbar";
                    break;
                case 4:
                    this.groupControl_load_sensor.Text = "MAP kPa";
                    break;
                case 5:
                    this.groupControl_load_sensor.Text = "MAP bar";
                    break;
                case 6:
                    this.groupControl_load_sensor.Text = "MAP psi";
                    break;
                default:
                    this.groupControl_load_sensor.Text = "Load % / Volts";
                    break;
            }
            // Setup graphing proper
            Adjust_Log_Graph_Vertical_Axis();
        }

        /// <summary>
        /// Gets a real world sensor value converison at a sensor reading of 0V
        /// </summary>
        /// <returns></returns>
        private double Get_Sensor_Value_At_0V()
        {
            // Fits a straight line through the two calibration points (mV, output) and returns its
            // value at 0 mV. For (500, 0) and (4500, 100) the slope is 0.025, giving 100 - 0.025 *
            // 4500 = -12.5. If both mV values are equal, the double division gives an infinite or
            // NaN result.
            double x1 = Properties.Settings.Default.load_sensor_mV1;
            double y1 = Properties.Settings.Default.load_sensor_output1;
            double x2 = Properties.Settings.Default.load_sensor_mV2;
            double y2 = Properties.Settings.Default.load_sensor_output2;
            double slope = (y2 - y1) / (x2 - x1);
            return y2 - slope * x2;
        }

        /// <summary>
        /// Gets a real world sensor value converison at a sensor reading of 5V
        /// </summary>
        /// <returns></returns>
        private double Get_Sensor_Value_At_5V()
        {
            // Evaluates the same calibration line at 5000 mV. With the points (500, 0) and (4500,
            // 100) this gives 0.025 * (5000 - 500) + 0 = 112.5.
            double x1 = Properties.Settings.Default.load_sensor_mV1;
            double y1 = Properties.Settings.Default.load_sensor_output1;
            double x2 = Properties.Settings.Default.load_sensor_mV2;
            double y2 = Properties.Settings.Default.load_sensor_output2;
            return (y2 - y1) / (x2 - x1) * (5000 - x1) + y1;
        }
    }
}

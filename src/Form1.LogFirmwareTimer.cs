/*
 * Reads the device's per-cylinder knock log and draws it as a 16 by 16 color grid, clears that log
 * on the device, runs firmware updates on a background worker, and handles live data from the
 * serial port on a timer. The log buttons change the shared flags log_cyl and log_data_level, and
 * every change ends in Populate_Log_Table, which rebuilds the grid from knock_log. Read_Device_Log
 * fills knock_log. Each serial exchange follows the same order: connect if needed, stop streaming,
 * throw away pending input, send a command, then busy-wait with wait_ms before reading the reply.
 * timer1_Tick parses the 17-byte live frames, tracks maxima, updates the graph and screen, and
 * closes the port after a long silence.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Valralio;

using System.Threading;
using System.IO;
using TeeChart;
using PellaTro.Properties;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;

namespace PellaTro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// CLICK functions
        /// </summary>
        #region "CLICK functions"
        // LOG

        // Cyl all
        private void bt_log_cyl_all_Click(object sender, EventArgs e)
        {
            // One button toggles all eight cylinders as a group. If no cylinder is selected it
            // selects all of them; if one or more are selected it clears all of them. For example,
            // with three selected, a click clears all eight rather than filling in the other five.
            int cyl_active;

            //count how many cyl are active
            cyl_active = 0;
            for (int i = 0; i < 8; i++)
            {
                if (log_cyl[i])
                {
                    cyl_active++;
                }
            }

            //if none active... activate all
            if (cyl_active == 0)
            {
                // Each of the eight flags is paired with the cylinder button whose border shows
                // it: yellow means the cylinder is included, dim gray means it is left out.
                log_cyl[0] = true;
                log_cyl[1] = true;
                log_cyl[2] = true;
                log_cyl[3] = true;
                log_cyl[4] = true;
                log_cyl[5] = true;
                log_cyl[6] = true;
                log_cyl[7] = true;
                bt_log_cyl1.Appearance.BorderColor = Color.Yellow;
                bt_log_cyl2.Appearance.BorderColor = Color.Yellow;
                bt_log_cyl3.Appearance.BorderColor = Color.Yellow;
                bt_log_cyl4.Appearance.BorderColor = Color.Yellow;
                bt_log_cyl5.Appearance.BorderColor = Color.Yellow;
                bt_log_cyl6.Appearance.BorderColor = Color.Yellow;
                bt_log_cyl7.Appearance.BorderColor = Color.Yellow;
                bt_log_cyl8.Appearance.BorderColor = Color.Yellow;
                // The grid is redrawn from knock_log with the new selection. Focus moves back to
                // the chart so the clicked button does not stay focused.
                Populate_Log_Table();
                ax_chart_Log1.Focus();
            }
            //else dactivate all
            else
            {
                log_cyl[0] = false;
                log_cyl[1] = false;
                log_cyl[2] = false;
                log_cyl[3] = false;
                log_cyl[4] = false;
                log_cyl[5] = false;
                log_cyl[6] = false;
                log_cyl[7] = false;
                bt_log_cyl1.Appearance.BorderColor = Color.DimGray;
                bt_log_cyl2.Appearance.BorderColor = Color.DimGray;
                bt_log_cyl3.Appearance.BorderColor = Color.DimGray;
                bt_log_cyl4.Appearance.BorderColor = Color.DimGray;
                bt_log_cyl5.Appearance.BorderColor = Color.DimGray;
                bt_log_cyl6.Appearance.BorderColor = Color.DimGray;
                bt_log_cyl7.Appearance.BorderColor = Color.DimGray;
                bt_log_cyl8.Appearance.BorderColor = Color.DimGray;
                Populate_Log_Table();
                ax_chart_Log1.Focus();
            }
        }


        // Cyl 1
        private void bt_log_cyl1_Click(object sender, EventArgs e)
        {
            // Each per-cylinder handler flips one log_cyl entry (cylinder n uses index n-1) and
            // redraws the grid. It then sets the border to match the new state and returns focus
            // to the chart. The seven handlers after this one repeat the pattern for indexes 1 to
            // 7.
            if (log_cyl[0])
            {
                log_cyl[0] = false;
                Populate_Log_Table();
                bt_log_cyl1.Appearance.BorderColor = Color.DimGray;
                ax_chart_Log1.Focus();
            }
            else
            {
                log_cyl[0] = true;
                Populate_Log_Table();
                bt_log_cyl1.Appearance.BorderColor = Color.Yellow;
                ax_chart_Log1.Focus();
            }
        }

        // Cyl 2
        private void bt_log_cyl2_Click(object sender, EventArgs e)
        {
            if (log_cyl[1])
            {
                log_cyl[1] = false;
                Populate_Log_Table();
                bt_log_cyl2.Appearance.BorderColor = Color.DimGray;
                ax_chart_Log1.Focus();
            }
            else
            {
                log_cyl[1] = true;
                Populate_Log_Table();
                bt_log_cyl2.Appearance.BorderColor = Color.Yellow;
                ax_chart_Log1.Focus();
            }
        }

        // Cyl 3
        private void bt_log_cyl3_Click(object sender, EventArgs e)
        {
            if (log_cyl[2])
            {
                log_cyl[2] = false;
                Populate_Log_Table();
                bt_log_cyl3.Appearance.BorderColor = Color.DimGray;
                ax_chart_Log1.Focus();
            }
            else
            {
                log_cyl[2] = true;
                Populate_Log_Table();
                bt_log_cyl3.Appearance.BorderColor = Color.Yellow;
                ax_chart_Log1.Focus();
            }
        }

        // Cyl 4
        private void bt_log_cyl4_Click(object sender, EventArgs e)
        {
            if (log_cyl[3])
            {
                log_cyl[3] = false;
                Populate_Log_Table();
                bt_log_cyl4.Appearance.BorderColor = Color.DimGray;
                ax_chart_Log1.Focus();
            }
            else
            {
                log_cyl[3] = true;
                Populate_Log_Table();
                bt_log_cyl4.Appearance.BorderColor = Color.Yellow;
                ax_chart_Log1.Focus();
            }
        }

        // Cyl 5
        private void bt_log_cyl5_Click(object sender, EventArgs e)
        {
            if (log_cyl[4])
            {
                log_cyl[4] = false;
                Populate_Log_Table();
                bt_log_cyl5.Appearance.BorderColor = Color.DimGray;
                ax_chart_Log1.Focus();
            }
            else
            {
                log_cyl[4] = true;
                Populate_Log_Table();
                bt_log_cyl5.Appearance.BorderColor = Color.Yellow;
                ax_chart_Log1.Focus();
            }
        }

        // Cyl 6
        private void bt_log_cyl6_Click(object sender, EventArgs e)
        {
            if (log_cyl[5])
            {
                log_cyl[5] = false;
                Populate_Log_Table();
                bt_log_cyl6.Appearance.BorderColor = Color.DimGray;
                ax_chart_Log1.Focus();
            }
            else
            {
                log_cyl[5] = true;
                Populate_Log_Table();
                bt_log_cyl6.Appearance.BorderColor = Color.Yellow;
                ax_chart_Log1.Focus();
            }
        }

        // Cyl 7
        private void bt_log_cyl7_Click(object sender, EventArgs e)
        {
            if (log_cyl[6])
            {
                log_cyl[6] = false;
                Populate_Log_Table();
                bt_log_cyl7.Appearance.BorderColor = Color.DimGray;
                ax_chart_Log1.Focus();
            }
            else
            {
                log_cyl[6] = true;
                Populate_Log_Table();
                bt_log_cyl7.Appearance.BorderColor = Color.Yellow;
                ax_chart_Log1.Focus();
            }
        }

        // Cyl 8
        private void bt_log_cyl8_Click(object sender, EventArgs e)
        {
            if (log_cyl[7])
            {
                log_cyl[7] = false;
                Populate_Log_Table();
                bt_log_cyl8.Appearance.BorderColor = Color.DimGray;
                ax_chart_Log1.Focus();
            }
            else
            {
                log_cyl[7] = true;
                Populate_Log_Table();
                bt_log_cyl8.Appearance.BorderColor = Color.Yellow;
                ax_chart_Log1.Focus();
            }
        }

        // Select Log data type LEVEL
        private void bt_log_knock_level_data_Click(object sender, EventArgs e)
        {
            // Selects the level view, where each grid cell shows the highest level among the
            // selected cylinders. The borders change only when the mode actually switches. The
            // chart is always refocused and redrawn, even when level mode was already active.
            if (log_data_level == false)
            {
                log_data_level = true;
                bt_log_knock_level_data.Appearance.BorderColor = System.Drawing.Color.Chartreuse;
                bt_log_knock_count_data.Appearance.BorderColor = System.Drawing.Color.DimGray;
            }
            ax_chart_Log1.Focus();
            Populate_Log_Table();
        }

        // Select Log data type COUNT
        private void bt_log_knock_count_data_Click(object sender, EventArgs e)
        {
            // Selects the count view, where each grid cell shows the sum of the selected
            // cylinders' counts. This mirrors the level handler: the borders swap only on a real
            // mode change, and the grid is redrawn on every click.
            if (log_data_level == true)
            {
                log_data_level = false;
                bt_log_knock_level_data.Appearance.BorderColor = System.Drawing.Color.DimGray;
                bt_log_knock_count_data.Appearance.BorderColor = System.Drawing.Color.Chartreuse;
            }
            ax_chart_Log1.Focus();
            Populate_Log_Table();
        }


        //----------------------------------------------------
        private void Read_Device_Log ()
        {
            // Counts successful reads plus validated frames across all eight cylinder requests.
            // The total must reach 16 for the read to be reported as good.
            int ok_log = 0;
            //verify device
            if (device_detected == false)
            {
                // If no device is known yet, a connection attempt is made first. device_detected
                // is checked again afterwards, so a failed attempt falls through to the not-found
                // message.
                Connect_to_Device();
            }

            if (device_detected == true)
            {
                // Live streaming is stopped, with a pause afterwards, so that realtime frames do
                // not mix into the log replies read below.
                Stop_Data_Streaming();
                wait_ms(100);
                //read data
                try
                {

                    lb_log_status.BackColor = Color.Yellow;
                    lb_log_status.ForeColor = Color.Black;
                    lb_log_status.Text = "Connecting...";
                    // Refresh repaints the label at once. wait_ms blocks the UI thread, so a
                    // change of text would otherwise not show until the whole read finishes.
                    lb_log_status.Refresh();
                    byte[] buffer = new byte[1024];
                    
                    for (int i=0;i<8;i++)
                    {
                         // Any bytes left in the port are discarded before each request, so the
                         // reply read below starts at its own header.
                         USB_Comms.sp.ReadExisting();
                        ser_command_buffer[0] = (byte)('S');
                        ser_command_buffer[1] = (byte)('K');
                        ser_command_buffer[2] = (byte)('L');
                        // The request is three command bytes followed by the zero-based cylinder
                        // index 0 to 7. The device must echo this index in byte 2 of its reply.
                        ser_command_buffer[3] = (byte)(i); //CYL
                        USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 4);
                        lb_log_status.BackColor = Color.Green;
                        lb_log_status.ForeColor = Color.White;
                        lb_log_status.Text = "Reading...";
                        lb_log_status.Refresh();
                        wait_ms(100);
                        // A full reply is 516 bytes: two header bytes, the cylinder byte, 256
                        // level bytes, 256 count bytes and one checksum byte. If less than that
                        // has arrived after 100 ms, the code waits another 200 ms once before
                        // reading.
                        if (USB_Comms.sp.BytesToRead < (256 * 2 + 4))
                        {
                            wait_ms(200);
                        }
                        // The buffer is reused for all cylinders. If a reply is short or invalid,
                        // the matching knock_log rows keep the values they held before.
                        ok_log += USB_Comms.Read_Received_Data(ref buffer, 516);

                        // CHEck the checksum
                        byte chk = 0;
                        // The checksum is the byte-wise sum of the 512 data bytes at offsets 3 to
                        // 514, wrapping modulo 256. For example, data bytes summing to 1000 give a
                        // checksum of 1000 - 3*256 = 232.
                        for (int j = 0; j < 512; j++)
                        {
                            chk += buffer[j + 3];
                        }
                        // A frame is accepted only when the checksum, the echoed cylinder index
                        // and the two header bytes all match.
                        if ((chk == buffer[515]) && (buffer[2] == i) && (buffer[0] == 'K') && (buffer[1] == 'L'))
                        {
                            // The first half of the data goes into row i of knock_log (levels).
                            // The second half goes into row i+8 (counts). So rows 0 to 7 hold
                            // levels and rows 8 to 15 hold counts for cylinders 1 to 8.
                            for (int j = 0; j < 256; j++)
                            {
                                knock_log[i, j] = buffer[j + 3];
                                knock_log[i + 8, j] = buffer[j + 256 + 3];
                            }

                            ok_log++;
                        }

                    }
                    // If each read adds 1 and every frame passes the checks, the eight cylinders
                    // give 8 + 8 = 16. The grid is redrawn only on success; on failure knock_log
                    // may still hold a mix of new and old rows.
                    if (ok_log >= 16)
                    {
                        lb_log_status.BackColor = Color.FromArgb(64, 64, 64);
                        lb_log_status.ForeColor = Color.White;
                        lb_log_status.Text = "Read.";
                        lb_log_status.Refresh();
                        Populate_Log_Table();
                    }
                    else
                    {
                        lb_log_status.BackColor = Color.Red;
                        lb_log_status.ForeColor = Color.White;
                        lb_log_status.Text = "Failed.";
                        lb_log_status.Refresh();
                    }

                }
                catch(Exception)
                {
                    // Any exception during the exchange, including a serial timeout or an I/O
                    // error, is shown as a failure without further detail.
                    lb_log_status.BackColor = Color.Red;
                    lb_log_status.ForeColor = Color.White;
                    lb_log_status.Text = "Failed.";
                    lb_log_status.Refresh();
                }
            }
            else
            {
                lb_log_status.BackColor = Color.Red;
                lb_log_status.ForeColor = Color.White;
                lb_log_status.Text = "Device not found.";
                lb_log_status.Refresh();
            }
        }

        /// <summary>
        /// Builds 256 grid points, one for each of the 16 columns and 16 rows. Each cell at index
        /// col + row*16 is reduced over the selected cylinders. For example, row 2, column 5 reads
        /// entry 37 of each cylinder's row in knock_log.
        /// </summary>
        private void Populate_Log_Table()
        {
            double[] x = new double[256];
            double[] y = new double[256];
            double[] z = new double[256];

            // The series is emptied first, so each call replaces the whole grid instead of adding
            // to it.
            ax_chart_Log1.Series(0).Clear();
            int ck = 0;
            for (int row = 0; row < 16; row++)
            {
                for (int col = 0; col < 16; col++)
                {
                    // x holds the column number and y holds the row number. ck walks the arrays in
                    // row order, from 0 to 255.
                    x[ck] = col;
                    y[ck] = row;

                    if (log_data_level == true)
                    {
                        // Level mode takes the maximum over the selected cylinders' level rows,
                        // starting from 0. If no cylinder is selected, every cell is 0.
                        int lev = 0;
                        if (log_cyl[0])
                        {
                            if (knock_log[0, (col + row * 16)] > lev)
                            {
                                lev = knock_log[0, (col + row * 16)];
                            }
                        }
                        if (log_cyl[1])
                        {
                            if (knock_log[1, (col + row * 16)] > lev)
                            {
                                lev = knock_log[1, (col + row * 16)];
                            }
                        }
                        if (log_cyl[2])
                        {
                            if (knock_log[2, (col + row * 16)] > lev)
                            {
                                lev = knock_log[2, (col + row * 16)];
                            }
                        }
                        if (log_cyl[3])
                        {
                            if (knock_log[3, (col + row * 16)] > lev)
                            {
                                lev = knock_log[3, (col + row * 16)];
                            }
                        }
                        if (log_cyl[4])
                        {
                            if (knock_log[4, (col + row * 16)] > lev)
                            {
                                lev = knock_log[4, (col + row * 16)];
                            }
                        }
                        if (log_cyl[5])
                        {
                            if (knock_log[5, (col + row * 16)] > lev)
                            {
                                lev = knock_log[5, (col + row * 16)];
                            }
                        }
                        if (log_cyl[6])
                        {
                            if (knock_log[6, (col + row * 16)] > lev)
                            {
                                lev = knock_log[6, (col + row * 16)];
                            }
                        }
                        if (log_cyl[7])
                        {
                            if (knock_log[7, (col + row * 16)] > lev)
                            {
                                lev = knock_log[7, (col + row * 16)];
                            }
                        }
                        // For example, levels of 12, 40 and 7 in the three selected cylinders give
                        // 40 for this cell.
                        z[ck] = lev;
                    }
                    else
                    {
                        // Count mode adds up the selected cylinders' count rows 8 to 15. With
                        // eight byte values the sum is at most 8 * 255 = 2040, which fits easily
                        // in an int.
                        int lev = 0;
                        if (log_cyl[0])
                        {
                            lev += knock_log[8, (col + row * 16)];
                        }
                        if (log_cyl[1])
                        {
                            lev += knock_log[9, (col + row * 16)];
                        }
                        if (log_cyl[2])
                        {
                            lev += knock_log[10, (col + row * 16)];
                        }
                        if (log_cyl[3])
                        {
                            lev += knock_log[11, (col + row * 16)];
                        }
                        if (log_cyl[4])
                        {
                            lev += knock_log[12, (col + row * 16)];
                        }
                        if (log_cyl[5])
                        {
                            lev += knock_log[13, (col + row * 16)];
                        }
                        if (log_cyl[6])
                        {
                            lev += knock_log[14, (col + row * 16)];
                        }
                        if (log_cyl[7])
                        {
                            lev += knock_log[15, (col + row * 16)];
                        }
                        z[ck] = lev;
                    }

                    ck++;
                }
            }

            // The cell values are passed as the second array and the row numbers as the third. The
            // order of the arrays matters to the grid series.
            ax_chart_Log1.Series(0).asColorGrid.AddArrayXYZ(x, z, y);
        }

        private void Clear_Device_Log()
        {
            // Set to 1 only when the device answers the erase command with the expected two-byte
            // reply.
            int ok_erase = 0;
            //verify device
            if (device_detected == false)
            {
                Connect_to_Device();
            }

            if (device_detected == true)
            {
                // As with reading, streaming is stopped and pending input is discarded, so the
                // two-byte reply is not confused with realtime data.
                Stop_Data_Streaming();
                wait_ms(100);
                //read data
                try
                {
                    USB_Comms.sp.ReadExisting();
                    ser_command_buffer[0] = (byte)('E');
                    ser_command_buffer[1] = (byte)('K');
                    ser_command_buffer[2] = (byte)('L');
                    // The erase request is three bytes with no cylinder byte. Only the device's
                    // log is erased: knock_log and the grid here are left unchanged.
                    USB_Comms.Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                    lb_log_status.BackColor = Color.Yellow;
                    lb_log_status.ForeColor = Color.Black;
                    lb_log_status.Text = "Clearing...";
                    lb_log_status.Refresh();
                    wait_ms(300);
                    // The code waits up to 300 ms plus another 300 ms for the two-byte
                    // acknowledgement. It reads only if both bytes have arrived by then.
                    if (USB_Comms.sp.BytesToRead < 2)
                    {
                        wait_ms(300);
                    }
                    byte[] buffer = new byte[2];
                    if (USB_Comms.sp.BytesToRead >= 2)
                    {
                        USB_Comms.Read_Received_Data(ref buffer, 2);
                        // The acknowledgement must be exactly these two characters. Any other
                        // reply, or a reply that comes too late, counts as a failure.
                        if ((buffer[0] == 'E') && (buffer[1] == 'R'))
                        {
                            ok_erase = 1;
                        }
                        else
                        {
                            ok_erase = 0;
                        }
                    }
                    else
                    {
                        ok_erase = 0;
                    }
                    if (ok_erase > 0)
                    {
                        lb_log_status.BackColor = Color.FromArgb(64, 64, 64);
                        lb_log_status.ForeColor = Color.White;
                        lb_log_status.Text = "Cleared.";
                        lb_log_status.Refresh();
                    }
                    else
                    {
                        lb_log_status.BackColor = Color.Red;
                        lb_log_status.ForeColor = Color.White;
                        lb_log_status.Text = "Failed.";
                        lb_log_status.Refresh();
                    }

                }
                catch (Exception)
                {
                    lb_log_status.BackColor = Color.Red;
                    lb_log_status.ForeColor = Color.White;
                    lb_log_status.Text = "Failed.";
                    lb_log_status.Refresh();
                }
            }
            else
            {
                lb_log_status.BackColor = Color.Red;
                lb_log_status.ForeColor = Color.White;
                lb_log_status.Text = "Device not found.";
                lb_log_status.Refresh();
            }

        }

        private void Adjust_Log_Graph_Vertical_Axis()
        {
            // Sets the grid's left axis title, range and tick step from the configured sensor
            // type. Any unlisted value uses the same setup as type 1.
            switch (PellaTro.Properties.Settings.Default.load_sensor_type)
            {
                // Each case first opens the axis to -10000..10000 and then sets it to the values
                // returned for 5 V and 0 V. The tick step for most types is one sixteenth of the
                // range, which matches the 16 rows of the grid.
                case 1:
                    ax_chart_Log1.Axis.Left.Title.Caption = "LOAD % / Volts";
                    ax_chart_Log1.Axis.Left.Maximum = 10000;
                    ax_chart_Log1.Axis.Left.Minimum = -10000;
                    ax_chart_Log1.Axis.Left.Maximum = Get_Sensor_Value_At_5V();
                    ax_chart_Log1.Axis.Left.Minimum = Get_Sensor_Value_At_0V();
                    double delta = ax_chart_Log1.Axis.Left.Maximum - ax_chart_Log1.Axis.Left.Minimum;
                    // For example, a range from 0 to 250 gives a step of 15.625.
                    ax_chart_Log1.Axis.Left.Increment = (delta / 16.0);
                    break;
                case 2:
                    ax_chart_Log1.Axis.Left.Title.Caption = "TPS %";
                    ax_chart_Log1.Axis.Left.Maximum = 10000;
                    ax_chart_Log1.Axis.Left.Minimum = -10000;
                    ax_chart_Log1.Axis.Left.Maximum = Get_Sensor_Value_At_5V();
                    ax_chart_Log1.Axis.Left.Minimum = Get_Sensor_Value_At_0V();
                    // The TPS type uses a fixed step of 10 and does not divide the range by 16.
                    ax_chart_Log1.Axis.Left.Increment = 10;
                    break;
                case 3:
                    ax_chart_Log1.Axis.Left.Title.Caption = "MAP mbar";
                    ax_chart_Log1.Axis.Left.Maximum = 10000;
                    ax_chart_Log1.Axis.Left.Minimum = -10000;
                    ax_chart_Log1.Axis.Left.Maximum = Get_Sensor_Value_At_5V();
                    ax_chart_Log1.Axis.Left.Minimum = Get_Sensor_Value_At_0V();
                    // delta is declared in the first case. It can be assigned here because all
                    // sections of a switch share one scope.
                    delta = ax_chart_Log1.Axis.Left.Maximum - ax_chart_Log1.Axis.Left.Minimum;
                    ax_chart_Log1.Axis.Left.Increment = (delta / 16.0);
                    break;
                case 4:
                    ax_chart_Log1.Axis.Left.Title.Caption = "MAP kPa";
                    ax_chart_Log1.Axis.Left.Maximum = 10000;
                    ax_chart_Log1.Axis.Left.Minimum = -10000;
                    ax_chart_Log1.Axis.Left.Maximum = Get_Sensor_Value_At_5V();
                    ax_chart_Log1.Axis.Left.Minimum = Get_Sensor_Value_At_0V();
                    delta = ax_chart_Log1.Axis.Left.Maximum - ax_chart_Log1.Axis.Left.Minimum;
                    ax_chart_Log1.Axis.Left.Increment = (delta / 16.0);
                    break;
                case 5:
                    ax_chart_Log1.Axis.Left.Title.Caption = "MAP bar";
                    ax_chart_Log1.Axis.Left.Maximum = 10000;
                    ax_chart_Log1.Axis.Left.Minimum = -10000;
                    ax_chart_Log1.Axis.Left.Maximum = Get_Sensor_Value_At_5V();
                    ax_chart_Log1.Axis.Left.Minimum = Get_Sensor_Value_At_0V();
                    delta = ax_chart_Log1.Axis.Left.Maximum - ax_chart_Log1.Axis.Left.Minimum;
                    ax_chart_Log1.Axis.Left.Increment = (delta / 16.0);
                    break;
                case 6:
                    ax_chart_Log1.Axis.Left.Title.Caption = "MAP psi";
                    ax_chart_Log1.Axis.Left.Maximum = 10000;
                    ax_chart_Log1.Axis.Left.Minimum = -10000;
                    ax_chart_Log1.Axis.Left.Maximum = Get_Sensor_Value_At_5V();
                    ax_chart_Log1.Axis.Left.Minimum = Get_Sensor_Value_At_0V();
                    delta = ax_chart_Log1.Axis.Left.Maximum - ax_chart_Log1.Axis.Left.Minimum;
                    ax_chart_Log1.Axis.Left.Increment = (delta / 16.0);
                    break;
                default:
                    ax_chart_Log1.Axis.Left.Title.Caption = "LOAD % / Volts";
                    ax_chart_Log1.Axis.Left.Maximum = 10000;
                    ax_chart_Log1.Axis.Left.Minimum = -10000;
                    ax_chart_Log1.Axis.Left.Maximum = Get_Sensor_Value_At_5V();
                    ax_chart_Log1.Axis.Left.Minimum = Get_Sensor_Value_At_0V();
                    delta = ax_chart_Log1.Axis.Left.Maximum - ax_chart_Log1.Axis.Left.Minimum;
                    ax_chart_Log1.Axis.Left.Increment = (delta / 16.0);
                    break;
            }
        }

        private void bt_update_firmware_Click(object sender, EventArgs e)
        {
            // The current notes text is kept so that the update log can be appended to it later,
            // both on failure here and when the worker completes.
            release_notes = tb_firmware_release_notes.Text;

            tb_firmware_release_notes.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);

            // These two USB_Comms fields are set before the update starts, because the update
            // routine reads them while it talks to the device.
            USB_Comms.response_byte = 0x50;
            USB_Comms.expected_string = "VALRALIO_KNOCK_V2";

            USB_Comms.programming_log = "   \r\n";
            USB_Comms.programming_log += "Firmware update LOG.\r\n";
            USB_Comms.programming_log += "Starting with " + bt_update_comport.Text + " selected \r\n";

            // The background worker starts only when this preparation step returns true. Otherwise
            // the collected log is shown under the notes straight away.
            if (USB_Comms.Update_Firmware_label_status(ref tb_firmware_release_notes, ref lb_update_status, bt_update_comport.Text) == true)
            {
                // The button stays disabled until RunWorkerCompleted re-enables it, so a second
                // update cannot start while one is running.
                bt_update_firmware.Enabled = false;
                lb_update_status.Text = "Preparing...";
                tb_firmware_release_notes.Focus();
                // Start the asynchronous operation.
                bootloaderWorker.RunWorkerAsync();
            }
            else
            {
                tb_firmware_release_notes.Text = release_notes + USB_Comms.programming_log;
            }
        }

        private void bootloaderWorker_DoWork(object sender,
                               DoWorkEventArgs e)
        {
            // The worker itself is passed in, which gives the update routine a way to report
            // progress back to the UI thread through ProgressChanged.
            USB_Comms.Complete_Firmware_Update(bootloaderWorker);
        }

        private void bootloaderWorker_ProgressChanged(object sender,
                                       ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the label can be updated directly.
            lb_update_status.Text = "Programming " + e.ProgressPercentage.ToString() + "%";
        }

        private void bootloaderWorker_RunWorkerCompleted(object sender,
                                         RunWorkerCompletedEventArgs e)
        {
            // The status shows how many lines were programmed out of the file's total. The notes
            // text is restored with the update log appended.
            lb_update_status.Text = "Updated:" + USB_Comms.LinesOk.ToString() + " out of:" + USB_Comms.FileLines.ToString();
            bt_update_firmware.Enabled = true;
            tb_firmware_release_notes.Text = release_notes + USB_Comms.programming_log;
        }



        private void Load_Release_Notes()
        {
            // The notes file is read from the application's base directory. File.ReadAllText
            // throws if the file is missing, and nothing here catches it.
            string release_notes_source = AppDomain.CurrentDomain.BaseDirectory + @"Release Notes.txt";
            tb_firmware_release_notes.Text = System.IO.File.ReadAllText(release_notes_source);
        }


        #endregion

        // PRODUCTION
        private void bt_program_serial_Click(object sender, EventArgs e)
        {
        }

        private void bt_enable_device_Click(object sender, EventArgs e)
        {
        }

        private void bt_enable_dual_knock_Click(object sender, EventArgs e)
        {
        }

        private void bt_production_test_Click(object sender, EventArgs e)
        {
        }

        private void bt_produce_unlock_code_Click(object sender, EventArgs e)
        {
        }

        private void bt_produce_dual_code_Click(object sender, EventArgs e)
        {
        }
        private void bt_produce_canbus_code_Click(object sender, EventArgs e)
        {
        }

        
        private void Reset_Com_Port_to_Auto()
        {
            // Every COM port selector is set back to automatic selection.
            bt_realtime_comport.Text = "Auto COM PORT";
            bt_update_comport.Text = "Auto COM PORT";
            bt_configuration_comport.Text = "Auto COM PORT";
            bt_log_comport.Text = "Auto COM PORT";
            bt_update_comport.Text = "Auto COM PORT";
            bt_production_comport.Text = "Auto COM PORT";
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

            // Leaving the realtime tab while a connection is open and the realtime worker is idle
            // sets order_com_port_closed and starts that worker. If the worker is already busy,
            // nothing happens.
            if (xtraTabControl1.SelectedTabPage != tab_Realtime && connection_ok == true && USB_Comms.sp != null && USB_Comms.sp.IsOpen == true && realtimeWorker.IsBusy == false)
            {
                order_com_port_closed = true;
                realtimeWorker.RunWorkerAsync();
            }
        }

        private uint ColorToUInt(Color color)
        {
            // Packs the color as 0x00BBGGRR, with red in the low byte and alpha dropped. For
            // example, R=255, G=128, B=0 gives 0x0080FF = 33023.
            return (uint)((color.B << 16) | (color.G << 8) | (color.R << 0));
        }

        private void Show_Help_File()
        {
            try
            {
                // Opens the compiled help file from the startup folder. Any failure here is
                // reported only through a message box.
                Help.ShowHelp(this, Application.StartupPath + @"\" + "Knock_Monitor_Instructions_Manual_V1.1.chm");
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to load help file");
            }
        }
        private static bool IsOnline()
        {
            // The ping is synchronous and blocks the caller until it gets a reply or times out.
            // Any status other than success, or any exception, returns false.
            using (Ping ping = new Ping())
            try
            {
                PingReply pingresult = ping.Send("www.vendor-site.example");
                if (pingresult.Status == IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }



        //----------------------------------------------------
        // TIMER FOR DISPLAY UPDATES & REALTIME DATA HANDLING
        //----------------------------------------------------
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Counts timer ticks since the last batch of live data. It is reset to 0 whenever
            // enough bytes arrive, so it measures how long the device has been silent.
            ticks_100Hz++;

            if (device_detected == true)
            {

                // After more than 40 silent ticks the display shows an idle state and the port
                // name instead of green.
                if (ticks_100Hz > 40)
                {
                    realtime_active = false;
                    lb_realtime_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    if (device_detected == true)
                    {
                        lb_realtime_status.Text = "KNOCK V2 @ " + USB_Comms.sp.PortName;
                    }
                    else
                    {
                        lb_realtime_status.Text = "STATUS";
                    }
                }

                //handles realtime incoming data
                try
                {
                    // The flag stays false while frames are being read, so other code checking it
                    // does not close the port in the middle of a frame.
                    com_port_safe_to_close = false;

                    int qty_frames;

                    // Frames are 17 bytes long. Data is processed only when more than 17 bytes are
                    // waiting, and the count is rounded down. For example, 40 waiting bytes give 2
                    // frames and leave 6 bytes for later.
                    if (USB_Comms.sp.BytesToRead > 17)
                    {
                        qty_frames = USB_Comms.sp.BytesToRead / 17;
                        ticks_100Hz = 0;
                        realtime_active = true;
                        lb_realtime_status.BackColor = Color.Green;
                    }
                    else
                    {
                        qty_frames = 0;
                    }

                    for (int x = 0; x < qty_frames; x++)
                    {
                        // input_buffer is cleared for each frame. The loop keeps reading until at
                        // least 17 bytes have been read and a 0x03 byte has been seen.
                        int idx = 0;
                        bool package_end = false;
                        Array.Clear(input_buffer, 0, 50);
                        while ((!package_end) || (idx < 17))
                        {
                            input_buffer[idx] = (byte)(USB_Comms.sp.ReadByte());
                            if (input_buffer[idx] == 0x03)
                            {
                                package_end = true;
                            }
                            idx++;
                        }

                        // A frame counts as valid only if it starts with 0x02 and its byte 16 is
                        // 0x03. The bytes in between are not checked further.
                        if ((input_buffer[0] == 0x02) && (input_buffer[16] == 0x03))
                        {
                            // RPM is a big-endian 16-bit value. For example, bytes 0x0B and 0xB8
                            // give 11*256 + 184 = 3000.
                            real_Rpm = (input_buffer[1] * 256) + (input_buffer[2]);
                            real_Load = (input_buffer[3] * 256) + (input_buffer[4]);
                            // Load is also big-endian and is then scaled by 347/64. For example, a
                            // raw value of 64 gives 347.
                            real_Load = real_Load * 347 / 64;
                            real_Level_Sens1 = (input_buffer[5]);
                            real_Level_Sens2 = (input_buffer[6]);
                            real_KnockLevel[0] = (input_buffer[7]);
                            real_KnockLevel[1] = (input_buffer[8]);
                            real_KnockLevel[2] = (input_buffer[9]);
                            real_KnockLevel[3] = (input_buffer[10]);
                            real_KnockLevel[4] = (input_buffer[11]);
                            real_KnockLevel[5] = (input_buffer[12]);
                            real_KnockLevel[6] = (input_buffer[13]);
                            real_KnockLevel[7] = (input_buffer[14]);
                            real_KnockThreshold = (input_buffer[15]);

                            // Each valid frame adds 2 to the log time counter and appends a log
                            // entry through Append_Log_Data.
                            serial_frames_count++;
                            log_10ms_ticks_from_start += 2;
                            Append_Log_Data();
                        }
                        // Until five valid frames have been counted, all live values are forced to
                        // zero. This holds even when the current frame was invalid, so the maxima
                        // and the graph below see zeros at startup.
                        if (serial_frames_count < 5)
                        {
                            real_Rpm = 0;
                            real_Load = 0;
                            real_Level_Sens1 = 0;
                            real_Level_Sens2 = 0;
                            real_KnockLevel[0] = 0;
                            real_KnockLevel[1] = 0;
                            real_KnockLevel[2] = 0;
                            real_KnockLevel[3] = 0;
                            real_KnockLevel[4] = 0;
                            real_KnockLevel[5] = 0;
                            real_KnockLevel[6] = 0;
                            real_KnockLevel[7] = 0;
                            real_KnockThreshold = 0;
                        }

                        // These are peak-hold values. They only rise here, and nothing in this
                        // tick resets them.
                        if (real_Rpm > real_RpmMax)
                        {
                            real_RpmMax = real_Rpm;
                        }

                        if (real_KnockLevel[0] > real_KnockLevelMax[0])
                        {
                            real_KnockLevelMax[0] = real_KnockLevel[0];
                        }
                        if (real_KnockLevel[1] > real_KnockLevelMax[1])
                        {
                            real_KnockLevelMax[1] = real_KnockLevel[1];
                        }
                        if (real_KnockLevel[2] > real_KnockLevelMax[2])
                        {
                            real_KnockLevelMax[2] = real_KnockLevel[2];
                        }
                        if (real_KnockLevel[3] > real_KnockLevelMax[3])
                        {
                            real_KnockLevelMax[3] = real_KnockLevel[3];
                        }
                        if (real_KnockLevel[4] > real_KnockLevelMax[4])
                        {
                            real_KnockLevelMax[4] = real_KnockLevel[4];
                        }
                        if (real_KnockLevel[5] > real_KnockLevelMax[5])
                        {
                            real_KnockLevelMax[5] = real_KnockLevel[5];
                        }
                        if (real_KnockLevel[6] > real_KnockLevelMax[6])
                        {
                            real_KnockLevelMax[6] = real_KnockLevel[6];
                        }
                        if (real_KnockLevel[7] > real_KnockLevelMax[7])
                        {
                            real_KnockLevelMax[7] = real_KnockLevel[7];
                        }

                        // When the option is checked, the graph is updated only if RPM has risen
                        // above the last graphed value. previous_rpm changes only when a point is
                        // actually drawn.
                        if (!ck_ignore_dropping_rpm.Checked || (real_Rpm > previous_rpm))
                        {
                            UpdateGraph();
                            previous_rpm = real_Rpm;
                        }

                        UpdateScreen();
                    }
                    com_port_safe_to_close = true;
                }
                catch
                {
                    // Any exception while reading is treated as a lost device: the port is closed,
                    // the timer stops, and the device is marked as not detected.
                    USB_Comms.Close_Serial_Port();
                    timer1.Stop();
                    Thread.Sleep(20);
                    device_detected = false;
                    lb_realtime_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    lb_realtime_status.Text = "Disconnected.";
                }
                com_port_safe_to_close = true;
            }

            // This check also runs when device_detected is false. After more than 300 silent ticks
            // the port is closed and the timer stopped in the same way as after a read error.
            if (ticks_100Hz > 300)
            {
                USB_Comms.Close_Serial_Port();
                timer1.Stop();
                Thread.Sleep(20);
                device_detected = false;
                lb_realtime_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                lb_realtime_status.Text = "Disconnected.";
            }
            //------------------------------------
        }
        //----------------------------------------

        private void wait_ms(uint ms)
        {
            // This is a busy-wait on the shared stopwatch. It uses the CPU and does not process
            // window messages for the whole wait, which is why callers Refresh labels before
            // waiting.
            stopwatch.Restart();
            do { } while (stopwatch.ElapsedMilliseconds < ms);
        }

    }
}

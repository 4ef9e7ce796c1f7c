/*
 * Exercises the jobs that talk to the unit over a pseudo-terminal: connecting and streaming, the
 * realtime chart's controls, dragging thresholds, saving recorded data, writing and reading
 * presets, the knock log and a short reply. Tests that need the unit wrap their forms in using
 * (new Unit()); the unit keeps presets, the active preset and its log in process memory, so two
 * forms opened inside one block see what the first one wrote. Without that block no unit answers
 * at the port, which the device-not-found test relies on.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxTeeChart;
using Xunit;

namespace PellaTro.Tests
{
    /// <summary>The jobs that talk to the unit, with its stand-in on a pseudo-terminal.</summary>
    public class LinkTests
    {
        static void Read_From_Device(Form1 form)
        {
            Ui.Show_Tab(form, "tab_Configuration");
            Ui.Click(form, "bt_config_read_from_device");
        }

        static void Connect(Form1 form)
        {
            Ui.Click(form, "bt_realtime_connect");
            // Connected means more than 20 stream frames counted within 5 s; the unit sends one
            // every 20 ms once no command has arrived for 600 ms.
            Assert.True(Ui.WaitFor(() => Ui.Get<int>(form, "serial_frames_count") > 20, 5000));
        }

        [Fact]
        public void Connect_shows_the_unit_and_its_stream_and_stop_stops_it()
        {
            using (new Unit())
                Ui.WithForm(form =>
                {
                    // A unit older than the latest firmware is reported, and the link still comes up.
                    Ui.Set(form, "latest_firmware", (byte)80);
                    string warning = null;
                    // The box is found by its caption, recorded and closed so the connect can go
                    // on.
                    using (Ui.Answer<Form>(box => { warning = box.Text; box.Close(); }, box => box.Text.StartsWith("Older")))
                        Connect(form);

                    Assert.Equal("Older v0.72 firmware detected!", warning);
                    Assert.Equal("v0.72", Ui.Text(form, "lb_realtime_firmware"));
                    Assert.Equal("PRESET 1", Ui.Text(form, "lb_realtime_active_preset"));
                    Assert.Equal("STOP", Ui.Text(form, "bt_realtime_connect"));
                    Assert.StartsWith("Receiving:", Ui.Text(form, "lb_realtime_status"));
                    // The simulated rpm never drops below 1980 (2000 less up to 20 of jitter), so
                    // 1900 leaves margin.
                    Assert.True(int.Parse(Ui.Text(form, "lb_realtime_rpm")) >= 1900);
                    // Each frame's sensor byte takes the highest level of the cylinders on it, at
                    // least 15 plus rpm / 250, so it is never zero with the default presets.
                    Assert.NotEqual("0", Ui.Text(form, "lb_realtime_sensor1"));
                    var chart = Ui.Get<AxTChart>(form, "chart_Realtime");
                    Assert.Contains(Enumerable.Range(0, 280), i => chart.Series(8).get_PointValue(i) > 0);

                    Ui.Click(form, "bt_realtime_connect");
                    Assert.Equal("Connect", Ui.Text(form, "bt_realtime_connect"));
                    int frames = Ui.Get<int>(form, "serial_frames_count");
                    // The frame count must stay put for 300 ms, fifteen frame periods.
                    Ui.Pump(300);
                    Assert.Equal(frames, Ui.Get<int>(form, "serial_frames_count"));
                });
        }

        [Fact]
        public void Without_a_unit_connect_says_device_not_found()
        {
            Ui.WithForm(form =>
            {
                Ui.Click(form, "bt_realtime_connect");
                Assert.Equal("Device not found.", Ui.Text(form, "lb_realtime_status"));
                Assert.Equal("Device not found.", Ui.Text(form, "lb_config_status"));
                Assert.Equal("Connect", Ui.Text(form, "bt_realtime_connect"));
            });
        }

        [Fact]
        public void Graph_controls_toggle_cylinders_and_axis_clear_reset_and_follow_the_cursor()
        {
            using (new Unit())
                Ui.WithForm(form =>
                {
                    Connect(form);
                    var chart = Ui.Get<AxTChart>(form, "chart_Realtime");
                    // Cylinder 2 is series 1; its button turns grey while the series is hidden.
                    Ui.Click(form, "bt_realtime_cyl2");
                    Assert.False(chart.Series(1).Active);
                    Assert.Equal(Color.DimGray, Ui.Get<DevExpress.XtraEditors.SimpleButton>(form, "bt_realtime_cyl2").Appearance.BorderColor);
                    Ui.Click(form, "bt_realtime_cyl2");
                    Assert.True(chart.Series(1).Active);

                    // Clicking the count label zeroes the peak levels and the knock counts,
                    // checked here on the level array and cylinder 3's count.
                    Ui.Click(form, "lb_realtime_cnt1");
                    Assert.All(Ui.Get<byte[]>(form, "real_KnockLevelMax"), peak => Assert.Equal(0, peak));
                    Assert.Equal(0, Ui.Get<byte>(form, "real_KnockCount3"));
                    Ui.Click(form, "bt_realtime_clear_data");
                    Assert.All(Enumerable.Range(0, 280), i => Assert.Equal(0, chart.Series(8).get_PointValue(i)));

                    // The x-axis button swaps series 0 for series 10, which fills from the stream
                    // during the second of pumping; switching back restores the 9000 rpm axis end.
                    Ui.Click(form, "bt_realtime_x_axis");
                    Assert.True(chart.Series(10).Active);
                    Assert.False(chart.Series(0).Active);
                    Ui.Pump(1000);
                    Assert.Contains(Enumerable.Range(0, chart.Series(10).Count), i => chart.Series(10).get_PointValue(i) > 0);
                    Ui.Click(form, "bt_realtime_x_axis");
                    Assert.True(chart.Series(0).Active);
                    Assert.Equal(9000, chart.Axis.Bottom.Maximum);

                    // With dropping rpm ignored, previous_rpm may only rise; each Pump(1) lasts at
                    // least one 5 ms sleep, so 400 rounds span about 2 s.
                    Ui.Get<CheckBox>(form, "ck_ignore_dropping_rpm").Checked = true;
                    int previous = Ui.Get<int>(form, "previous_rpm");
                    // The stream's rpm jitters from frame to frame, so unchecked it would drop within these 2 s.
                    for (int i = 0; i < 400; i++)
                    {
                        Ui.Pump(1);
                        Assert.True(Ui.Get<int>(form, "previous_rpm") >= previous);
                        previous = Ui.Get<int>(form, "previous_rpm");
                    }

                    // A move to the chart's middle sets the cursor tool, and the annotation tool
                    // must show its x value in rpm.
                    Ui.Call(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, chart.Width / 2, chart.Height / 2, 0));
                    int rpm = (int)chart.Tools.get_Items(0).asTeeCursor.XVal;
                    Assert.Equal(rpm + " rpm", chart.Tools.get_Items(2).asAnnotation.Text);
                });
        }

        /// <summary>
        /// Moves point 'point' of the threshold line (series 11) to 'value' by a mouse down, move
        /// and up at the matching pixels.
        /// </summary>
        static void Drag(AxTChart chart, int point, double value)
        {
            var range = new object[4];
            // Plot_Layout returns the plot area and leaves the x and y limits in range, in the
            // order x min, x max, y min, y max.
            var plot = (Rectangle)Ui.Call(chart, "Plot_Layout", range);
            // Maps a value to a pixel linearly, with y counted up from the bottom: for x limits 0
            // to 10 over a plot 200 wide starting at 50, x = 5 lands at 150.
            Func<double, double, Point> pixel = (x, y) => new Point(
                plot.Left + (int)Math.Round((x - (double)range[0]) / ((double)range[1] - (double)range[0]) * plot.Width),
                plot.Bottom - (int)Math.Round((y - (double)range[2]) / ((double)range[3] - (double)range[2]) * plot.Height));
            var line = chart.Series(11);
            var from = pixel(line.XValues.get_Value(point), line.YValues.get_Value(point));
            var to = pixel(line.XValues.get_Value(point), value);
            foreach (var step in new[] { Tuple.Create("OnMouseDown", from), Tuple.Create("OnMouseMove", to), Tuple.Create("OnMouseUp", to) })
                Ui.Call(chart, step.Item1, new MouseEventArgs(MouseButtons.Left, 1, step.Item2.X, step.Item2.Y, 0));
        }

        [Fact]
        public void Dragged_threshold_goes_out_of_sync_and_update_sends_it_to_the_stream()
        {
            using (new Unit())
                Ui.WithForm(form =>
                {
                    Connect(form);
                    var chart = Ui.Get<AxTChart>(form, "chart_Realtime");
                    // Only points 0 to 7 are dragged: the stream's rpm stays within 2000 to 9000,
                    // where the unit interpolates its threshold between entries 0 and 7 alone.
                    for (int point = 0; point < 8; point++) Drag(chart, point, 200);
                    Assert.Equal(Color.Orange, Ui.Get<Control>(form, "bt_realtime_update_threshold").ForeColor);
                    var preset = Ui.Get<configuration_collection>(form, "myconfig").AllConfigs[0];
                    // Pixel rounding lets the dragged value miss 200 by a little.
                    Assert.InRange(preset.knock_threshold[3], 198, 202);

                    Ui.Click(form, "bt_realtime_update_threshold");
                    Assert.NotEqual(Color.Orange, Ui.Get<Control>(form, "bt_realtime_update_threshold").ForeColor);
                    // The unit stores the sent thresholds, so the following frames carry about 200
                    // as their threshold.
                    Assert.True(Ui.WaitFor(() => Ui.Get<byte>(form, "real_KnockThreshold") >= 198, 5000));
                });
        }

        [Fact]
        public void Save_data_writes_the_recorded_stream_over_the_chosen_file()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "earlier\r\n");
            using (new Unit())
                Ui.WithForm(form =>
                {
                    Connect(form);
                    Ui.AnswerFile(path);
                    Ui.Click(form, "bt_realtime_save_data");
                });
            // WithForm has closed the form and the port before the file is read.
            var lines = File.ReadAllLines(path);
            File.Delete(path);
            // The dialog asked before replacing the file, and the answer was yes.
            Assert.StartsWith("TIME,RPM,LOAD,THRESHOLD,KNOCK LEV1,KNOCK LEV2,CYL1,CYL3,CYL4,CYL2", lines[0]);
            // More than 20 lines shows recorded frames were written, not just the header.
            Assert.True(lines.Length > 20);
            Assert.All(lines.Skip(1), row => Assert.Equal(14, row.Split(',').Length));
        }

        [Fact]
        public void Configuration_written_is_verified_and_read_again_after_a_restart()
        {
            using (new Unit())
            {
                Ui.WithForm(form =>
                {
                    Read_From_Device(form);
                    Assert.Equal("Read.", Ui.Text(form, "lb_config_status"));
                    // The unit keeps each name padded with spaces to 10 bytes; the labels show
                    // them without the spaces.
                    Assert.Equal("PRESET 1", Ui.Text(form, "lb_config_preset_name"));
                    Assert.Equal("PRESET 10", Ui.Text(form, "bt_config_preset10"));

                    var preset = Ui.Get<configuration_collection>(form, "myconfig").AllConfigs[1];
                    preset.sname = "TRACK";
                    // The name is converted to bytes explicitly, and entry 16 is the last of the
                    // 17 thresholds the unit keeps per preset.
                    preset.Convert_String_Settings_to_Bytes();
                    preset.knock_threshold[16] = 222;
                    Ui.Click(form, "bt_config_write_to_device");
                    Assert.Equal("Verified.", Ui.Text(form, "lb_config_status"));

                    // A port closed under the link, as the end of a firmware update leaves it, fails both and says so.
                    Valralio.USB_Comms.Close_Serial_Port();
                    Ui.Click(form, "bt_config_write_to_device");
                    Assert.Equal("Failed.", Ui.Text(form, "lb_config_status"));
                    Read_From_Device(form);
                    Assert.Equal("Failed.", Ui.Text(form, "lb_config_status"));
                });
                // A second form starts with nothing read, so the values it shows come back from
                // the unit's memory.
                Ui.WithForm(form =>
                {
                    Read_From_Device(form);
                    Assert.Equal("TRACK", Ui.Text(form, "bt_config_preset2"));
                    Assert.Equal(222, Ui.Get<configuration_collection>(form, "myconfig").AllConfigs[1].knock_threshold[16]);
                });
            }
        }

        [Fact]
        public void Preset_button_makes_that_preset_the_units_active_one()
        {
            using (new Unit())
            {
                Ui.WithForm(form =>
                {
                    Read_From_Device(form);
                    // The preset button alone changes the unit's active preset; the next form's
                    // connect reads it back from the DRF reply.
                    Ui.Click(form, "bt_config_preset3");
                    Assert.Equal("PRESET 3", Ui.Text(form, "lb_config_preset_name"));
                });
                Ui.WithForm(form =>
                {
                    Connect(form);
                    Assert.Equal("PRESET 3", Ui.Text(form, "lb_realtime_active_preset"));
                });
            }
        }

        static double[] Grid(Form1 form)
        {
            // Series 0 of the log chart holds one value per map cell, 256 in all.
            var grid = Ui.Get<AxTChart>(form, "ax_chart_Log1").Series(0);
            return Enumerable.Range(0, grid.Count).Select(i => grid.get_PointValue(i)).ToArray();
        }

        [Fact]
        public void Log_read_shows_levels_and_counts_per_cylinder_and_clear_empties_it()
        {
            using (new Unit())
                Ui.WithForm(form =>
                {
                    Connect(form);
                    // 1.5 s of frames fills the unit's level and count maps; the stream is then
                    // stopped before the log is read.
                    Ui.Pump(1500);
                    Ui.Click(form, "bt_realtime_connect");

                    Ui.Show_Tab(form, "tab_Log");
                    Ui.Click(form, "bt_log_read_from_device");
                    Assert.Equal("Read.", Ui.Text(form, "lb_log_status"));
                    var levels = Grid(form);
                    Assert.Equal(256, levels.Length);
                    Assert.Contains(levels, level => level > 0);

                    Ui.Click(form, "bt_log_knock_count_data");
                    var log = Ui.Get<byte[,]>(form, "knock_log");
                    // Counts shown for all cylinders are, per cell, the sum of knock_log rows 8 to
                    // 15.
                    Assert.Equal(Enumerable.Range(0, 256).Select(cell => (double)Enumerable.Range(8, 8).Sum(row => log[row, cell])), Grid(form));
                    // The all button here turns every cylinder off, leaving zeros; the cyl2 button
                    // then shows row 9 alone.
                    Ui.Click(form, "bt_log_cyl_all");
                    Assert.All(Grid(form), count => Assert.Equal(0, count));
                    Ui.Click(form, "bt_log_cyl2");
                    Assert.Equal(Enumerable.Range(0, 256).Select(cell => (double)log[9, cell]), Grid(form));

                    Ui.Click(form, "bt_log_clear");
                    Assert.Equal("Cleared.", Ui.Text(form, "lb_log_status"));
                    Ui.Click(form, "bt_log_knock_level_data");
                    // Clicked twice, the all button ends with every cylinder on again, so the
                    // empty grid after the read comes from the cleared log.
                    Ui.Click(form, "bt_log_cyl_all");
                    Ui.Click(form, "bt_log_cyl_all");
                    Ui.Click(form, "bt_log_read_from_device");
                    Assert.Equal("Read.", Ui.Text(form, "lb_log_status"));
                    Assert.All(Grid(form), level => Assert.Equal(0, level));
                });
        }

        [Fact]
        public void A_short_reply_reads_as_failed()
        {
            using (new Unit())
                Ui.WithForm(form =>
                {
                    Assert.Equal(1, Valralio.USB_Comms.Open_Serial_Port("Auto COM PORT"));
                    Valralio.USB_Comms.Encode_and_Send_Serial_Command(new[] { (byte)'D', (byte)'R', (byte)'F' }, 3);
                    var reply = new byte[516];
                    // The DRF reply is 9 bytes, short of the 516 asked for, so the read returns 0
                    // while the bytes that did come are still in the buffer.
                    Assert.Equal(0, Valralio.USB_Comms.Read_Received_Data(ref reply, 516));
                    Assert.Equal((byte)'F', reply[0]);
                });
        }
    }
}

/*
 * Drives Form1's input dialogs through Ui: a port chosen on one tab, a field dialog dismissed
 * without a choice, and the load sensor setup, whose calibration changes the live load value, the
 * log chart axis and the stored settings. Dialogs are answered by timers armed before the click
 * that opens them.
 */
using System.Windows.Forms;
using AxTeeChart;
using PellaTro.Properties;
using Xunit;

namespace PellaTro.Tests
{
    public class DialogTests
    {
        static readonly string[] port_buttons = { "bt_realtime_comport", "bt_configuration_comport", "bt_log_comport", "bt_update_comport" };

        [Fact]
        public void A_port_chosen_on_one_tab_shows_on_every_port_button()
        {
            Ui.WithForm(form =>
            {
                // The index comes from the form's own port list, so the pick relies on the drop
                // list dialog listing ports in the same order.
                int port = Ui.Get<ComboBox>(form, "cb_com_ports").Items.IndexOf("/dev/ttyS0");
                Ui.Pick(form, "bt_log_comport", port);
                foreach (var button in port_buttons) Assert.Equal("/dev/ttyS0", Ui.Text(form, button));
            });
        }

        [Fact]
        public void Closing_a_field_dialog_without_a_pick_keeps_the_value()
        {
            Ui.WithForm(form =>
            {
                var preset = Ui.Get<configuration_collection>(form, "myconfig").AllConfigs[0];
                preset.rpm_range = 2;
                // The answer closes the dialog without OK, so rpm_range must keep the 2 set above.
                using (Ui.Answer<Valralio.DataTypes.Data_Input_Window_dropbox>(dialog => dialog.Close()))
                    Ui.Click(form, "lb_config_rpm_range");
                Assert.Equal(2, preset.rpm_range);
            });
        }

        [Fact]
        public void Load_sensor_setup_sets_the_load_value_its_caption_and_the_log_axis_and_is_kept()
        {
            try
            {
                Ui.WithForm(form =>
                {
                    using (Ui.Answer<Load_Sensor_Setup>(dialog =>
                    {
                        // Index 2 is stored as load_sensor_type 3, as checked after the form
                        // closes.
                        Ui.Find<ComboBox>(dialog, "cb_type").SelectedIndex = 2;
                        // The two calibration points, 500 mV to 200 and 4500 mV to 1000, give a
                        // slope of 0.2 per mV.
                        Ui.Find<NumericUpDown>(dialog, "nm_mV1").Value = 500;
                        Ui.Find<NumericUpDown>(dialog, "nm_out1").Value = 200;
                        Ui.Find<NumericUpDown>(dialog, "nm_mV2").Value = 4500;
                        Ui.Find<NumericUpDown>(dialog, "nm_out2").Value = 1000;
                        Ui.Find<Button>(dialog, "bt_ok").PerformClick();
                    }))
                        Ui.Click(form, "lb_realtime_load");

                    Assert.Equal("MAP mbar", Ui.Text(form, "groupControl_load_sensor"));
                    var axis = Ui.Get<AxTChart>(form, "ax_chart_Log1").Axis.Left;
                    Assert.Equal("MAP mbar", axis.Title.Caption);
                    // The axis spans the output at 0 and 5000 mV: 200 - 0.2 * 500 = 100 and 200 +
                    // 0.2 * 4500 = 1100.
                    Assert.Equal(100, axis.Minimum, 6);
                    Assert.Equal(1100, axis.Maximum, 6);
                    Ui.Set(form, "real_Load", 2500);
                    Ui.Call(form, "Refresh_Display");
                    // Read as millivolts, 2500 gives 200 + 0.2 * (2500 - 500) = 600.
                    Assert.Equal("600", Ui.Text(form, "lb_realtime_load"));

                    using (Ui.Answer<Load_Sensor_Setup>(dialog => dialog.Close()))
                        Ui.Click(form, "groupControl_load_sensor");
                    Assert.Equal("MAP mbar", Ui.Text(form, "groupControl_load_sensor"));
                });
                // Reload reads the stored values back, showing that OK saved the setup.
                Settings.Default.Reload();
                Assert.Equal(3, Settings.Default.load_sensor_type);
                Assert.Equal(4500, Settings.Default.load_sensor_mV2);
                Assert.Equal(1000, Settings.Default.load_sensor_output2);
            }
            finally
            {
                // Reset returns the settings to their defaults so later tests start from them.
                Settings.Default.Reset();
            }
        }
    }
}

/*
 * Drives the main form through the Ui helper to check that the configuration tab shows, edits,
 * saves and reopens presets held in the configuration_collection named myconfig. The same file
 * also tests configuration_setup directly: writing a preset to a raw byte image and reading it
 * back, Verify_Preset's corrections, and the collection's Checksum. The UI tests set preset fields
 * in code or through field dialogs. They then read labels, controls and the realtime chart back by
 * control name.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxTeeChart;
using Xunit;

namespace PellaTro.Tests
{
    public class PresetTests
    {
        [Fact]
        public void Preset_button_shows_that_preset_in_every_field()
        {
            Ui.WithForm(form =>
            {
                var config = Ui.Get<configuration_collection>(form, "myconfig");
                // AllConfigs is indexed from zero, so index 3 is the preset behind the fourth
                // preset button clicked below, and current_preset is expected to read 3.
                var preset = config.AllConfigs[3];
                preset.sname = "TURBO";
                preset.cylinders = 6;
                preset.sfiring_order = "1 5 3 6 2 4";
                preset.scylinder_sensor = "1 1 1 2 2 2";
                // Converts the name, firing order and cylinder sensor strings to their byte form
                // before the click below loads this preset into the fields.
                preset.Convert_String_Settings_to_Bytes();
                preset.knock_freq = 40;
                preset.knock_gain2 = 7;
                preset.trigger_edge = 1;
                preset.pulses_per_cycle = 3;
                preset.rpm_range = 2;
                preset.analog2_type = 2;
                preset.can_mode = 1;
                preset.can_transmit_ID = 0x2AB;
                preset.sound_preamp = 3;
                preset.warning_red_level = 210;
                preset.knock_threshold[5] = 140;

                Ui.Show_Tab(form, "tab_Configuration");
                Ui.Click(form, "bt_config_preset4");

                Assert.Equal(3, Ui.Get<int>(form, "current_preset"));
                Assert.Equal("TURBO", Ui.Text(form, "lb_config_preset_name"));
                // A knock_freq of 40 is expected to show entry 18 of the frequency and bore
                // tables, joined as Hz then mm, not the raw value.
                Assert.Equal(config.values_knock_freq[18] + "Hz " + config.values_knock_bore[18] + "mm", Ui.Text(form, "lb_config_knock_frequency"));
                Assert.Equal(config.values_knock_gain[7].ToString(), Ui.Text(form, "lb_config_gain2"));
                // No trigger mode field is set in this test, yet the label is expected to show
                // entry 6 of values_trigger_mode.
                Assert.Equal(config.values_trigger_mode[6], Ui.Text(form, "lb_config_trigger_mode"));
                Assert.Equal(config.values_trigger_edge[1], Ui.Text(form, "lb_config_trigger_edge"));
                Assert.Equal("3", Ui.Text(form, "lb_config_pulses_per_cycle"));
                Assert.Equal("1 5 3 6 2 4", Ui.Text(form, "lb_config_firing_order"));
                Assert.Equal("1 1 1 2 2 2", Ui.Text(form, "lb_config_cylinder_sensor"));
                Assert.Equal(config.values_rpm_range[2], Ui.Text(form, "lb_config_rpm_range"));
                Assert.Equal(config.values_an_out[2], Ui.Text(form, "lb_config_anout2"));
                Assert.Equal(config.values_can_modes[1], Ui.Text(form, "lb_config_can_mode"));
                Assert.Equal(0x2AB, Ui.Get<NumericUpDown>(form, "nm_config_cantx_id").Value);
                Assert.Equal(config.values_audio_preamp[3], Ui.Text(form, "lb_config_audio_preamp"));
                Assert.Equal("210", Ui.Text(form, "lb_config_alarm_level_red"));
                // The yellow level was not set here and is expected to read OFF, while the red
                // level of 210 shows as its number.
                Assert.Equal("OFF", Ui.Text(form, "lb_config_alarm_level_yellow"));
                // The realtime cylinder buttons follow the firing order: the second shows Cylinder
                // 5, the second entry of 1 5 3 6 2 4, and the seventh shows --- because this
                // preset has six cylinders.
                Assert.Equal("Cylinder 5", Ui.Text(form, "bt_realtime_cyl2"));
                Assert.Equal("---", Ui.Text(form, "bt_realtime_cyl7"));
                var chart = Ui.Get<AxTChart>(form, "chart_Realtime");
                Assert.Equal(7000, chart.Axis.Bottom.Minimum);
                // Series 11 is expected to carry the knock thresholds, so point 5 holds the 140
                // set on knock_threshold[5].
                Assert.Equal(140, chart.Series(11).get_PointValue(5));
            });
        }

        [Fact]
        public void Every_field_dialog_changes_its_field_and_an_out_of_range_value_comes_back_corrected()
        {
            Ui.WithForm(form =>
            {
                var config = Ui.Get<configuration_collection>(form, "myconfig");
                Ui.Show_Tab(form, "tab_Configuration");
                // Preset button 1 selects AllConfigs[0], the preset read by the checks at the end
                // of this test.
                Ui.Click(form, "bt_config_preset1");
                // Each tuple holds a label name, the choice passed to its dialog and the text
                // expected afterward. Pulses choice 5 shows 6. The last rows pass values outside
                // the range and expect corrected text: 99 comes back as 100, a yellow count of 254
                // as OFF, and a red count of 0 as 1.
                var picks = new[]
                {
                    Tuple.Create("lb_config_knock_frequency", 5, config.values_knock_freq[5] + "Hz " + config.values_knock_bore[5] + "mm"),
                    Tuple.Create("lb_config_gain1", 9, config.values_knock_gain[9].ToString()),
                    Tuple.Create("lb_config_gain2", 2, config.values_knock_gain[2].ToString()),
                    Tuple.Create("lb_config_trigger_mode", 4, config.values_trigger_mode[4]),
                    Tuple.Create("lb_config_trigger_edge", 1, config.values_trigger_edge[1]),
                    Tuple.Create("lb_config_pulses_per_cycle", 5, "6"),
                    Tuple.Create("lb_config_rpm_range", 3, config.values_rpm_range[3]),
                    Tuple.Create("lb_config_anout1", 3, config.values_an_out[3]),
                    Tuple.Create("lb_config_anout2", 4, config.values_an_out[4]),
                    Tuple.Create("lb_config_an_freq", 2, config.values_an_freq[2]),
                    Tuple.Create("lb_config_can_mode", 2, config.values_can_modes[2]),
                    Tuple.Create("lb_config_audio_filter", 3, config.values_audio_filter[3]),
                    Tuple.Create("lb_config_audio_mix", 1, config.values_audio_mix[1]),
                    Tuple.Create("lb_config_audio_warning", 2, config.values_audio_warning[2]),
                    Tuple.Create("lb_config_audio_preamp", 1, config.values_audio_preamp[1]),
                    Tuple.Create("lb_config_alarm_level_yellow", 99, "100"),
                    Tuple.Create("lb_config_alarm_count_yellow", 254, "OFF"),
                    Tuple.Create("lb_config_alarm_level_red", 199, "200"),
                    Tuple.Create("lb_config_alarm_count_red", 0, "1"),
                };
                // All picks land on the same preset one after another, so each check runs with the
                // earlier picks still in place.
                foreach (var pick in picks)
                {
                    Ui.Pick(form, pick.Item1, pick.Item2);
                    Assert.Equal(pick.Item3, Ui.Text(form, pick.Item1));
                }

                // Typed names come back upper-cased, both on the label and on the preset button
                // caption.
                Ui.Type(form, "lb_config_preset_name", "track");
                Assert.Equal("TRACK", Ui.Text(form, "lb_config_preset_name"));
                Assert.Equal("TRACK", Ui.Text(form, "bt_config_preset1"));
                Ui.Type(form, "lb_config_cylinder_sensor", "2 1 2 1");
                Assert.Equal("2 1 2 1", Ui.Text(form, "lb_config_cylinder_sensor"));
                // The out-of-range 9 in this four-entry firing order is expected to come back as
                // 2, while the valid entries are kept.
                Ui.Type(form, "lb_config_firing_order", "1 9 4 2");
                Assert.Equal("1 2 4 2", Ui.Text(form, "lb_config_firing_order"));
                // Setting the numeric control directly is expected to reach can_transmit_ID of the
                // preset in use, and Verify_Preset then reports no corrections.
                Ui.Get<NumericUpDown>(form, "nm_config_cantx_id").Value = 0x7FF;
                Assert.Equal(0x7FFu, config.AllConfigs[0].can_transmit_ID);
                Assert.Equal(0, config.AllConfigs[0].Verify_Preset());
            });
        }

        [Fact]
        public void Saved_presets_open_again_after_a_change()
        {
            // A new GUID as file name keeps runs apart in the shared temp folder; the file is
            // deleted after the form closes.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".kcf");
            Ui.WithForm(form =>
            {
                var config = Ui.Get<configuration_collection>(form, "myconfig");
                Ui.Show_Tab(form, "tab_Configuration");
                config.AllConfigs[2].sname = "SAVED";
                config.AllConfigs[2].Convert_String_Settings_to_Bytes();
                config.AllConfigs[2].knock_threshold[0] = 99;
                // The checksum is taken before saving, so matching it after reopening shows the
                // file restored the presets as saved.
                int saved = config.Checksum();
                // AnswerFile is called before each save and open click, so that click works on
                // this path.
                Ui.AnswerFile(path);
                Ui.Click(form, "bt_config_save");
                Assert.Equal(1280, new FileInfo(path).Length);

                // The preset is changed after saving, so opening the file must bring back SAVED
                // and the threshold of 99.
                config.AllConfigs[2].sname = "CHANGED";
                config.AllConfigs[2].Convert_String_Settings_to_Bytes();
                config.AllConfigs[2].knock_threshold[0] = 1;
                Ui.AnswerFile(path);
                Ui.Click(form, "bt_config_open");
                Assert.Equal(saved, config.Checksum());
                Assert.Equal("SAVED", Ui.Text(form, "bt_config_preset3"));
            });
            File.Delete(path);
        }

        /// <summary>
        /// Builds a preset with eight cylinders to match its eight-entry strings. Every other byte
        /// field gets consecutive values from 1 in reflection order, and the 17 thresholds run from
        /// 250 down to 234, so a field that is lost or swapped in the image changes the comparison.
        /// </summary>
        static configuration_setup Unusual()
        {
            var preset = new configuration_setup();
            preset.sname = "ODD ONE";
            preset.cylinders = 8;
            preset.sfiring_order = "8 7 6 5 4 3 2 1";
            preset.scylinder_sensor = "2 2 1 1 2 2 1 1";
            preset.Convert_String_Settings_to_Bytes();
            byte value = 1;
            foreach (var field in typeof(configuration_setup).GetFields().Where(f => f.FieldType == typeof(byte) && f.Name != "cylinders"))
                field.SetValue(preset, value++);
            preset.can_transmit_ID = 0x5A5;
            for (int i = 0; i < 17; i++) preset.knock_threshold[i] = (ushort)(250 - i);
            return preset;
        }

        [Fact]
        public void The_preset_image_carries_every_field_and_verify_corrects_each_field_out_of_range()
        {
            var preset = Unusual();
            // These fields are set after Unusual, and Verify_Preset runs on the source before it
            // is written, so the read-back preset is compared with the verified one.
            preset.r_act = 7;
            preset.knock_freq = 40;
            preset.pulses_per_cycle = 8;
            preset.warning_red_counter = 255;
            preset.Verify_Preset();
            // Only the first 128 bytes of the 256-byte image are copied, at offset 4 of the frame.
            // Raw_Data_to_Preset reads from that offset and is expected to return 0.
            var image = new byte[256];
            preset.Preset_to_Raw_Data(ref image);
            var read = new configuration_setup();
            var frame = new byte[133];
            Array.Copy(image, 0, frame, 4, 128);
            Assert.Equal(0, read.Raw_Data_to_Preset(frame, 4));
            // Every public field is compared through reflection; enumerable fields other than
            // strings are compared element by element.
            foreach (var field in typeof(configuration_setup).GetFields())
            {
                object expected = field.GetValue(preset), actual = field.GetValue(read);
                if (expected is IEnumerable && !(expected is string))
                    Assert.Equal(((IEnumerable)expected).Cast<object>(), ((IEnumerable)actual).Cast<object>());
                else
                    Assert.Equal(expected, actual);
            }
            Assert.Equal(7, read.r_act);
            Assert.Equal("8 7 6 5 4 3 2 1", read.sfiring_order);

            // Nine fields are set out of range on a fresh preset. The first Verify_Preset reports
            // 9 corrections, and a second run reports 0 because the first left every field valid.
            var wrong = new configuration_setup();
            wrong.knock_freq = 21;
            wrong.knock_gain1 = 16;
            wrong.cylinders = 9;
            wrong.pulses_per_cycle = 0;
            wrong.rpm_range = 4;
            wrong.can_transmit_ID = 0x800;
            wrong.warning_yellow_level = 0;
            wrong.knock_threshold[16] = 300;
            wrong.r_act = 10;
            Assert.Equal(9, wrong.Verify_Preset());
            Assert.Equal(0, wrong.Verify_Preset());
            var fresh = new configuration_setup();
            // Corrected knock_freq, cylinders and can_transmit_ID fall back to a fresh preset's
            // values, while the threshold of 300 becomes 255.
            Assert.Equal(fresh.knock_freq, wrong.knock_freq);
            Assert.Equal(fresh.cylinders, wrong.cylinders);
            Assert.Equal(fresh.can_transmit_ID, wrong.can_transmit_ID);
            Assert.Equal(255, wrong.knock_threshold[16]);
        }

        [Fact]
        public void Checksum_follows_the_presets_as_they_stand()
        {
            // Raising and then restoring one threshold must change and then restore the checksum,
            // so Checksum is worked out from the current fields on each call.
            var config = new configuration_collection();
            int before = config.Checksum();
            config.AllConfigs[9].knock_threshold[16]++;
            Assert.NotEqual(before, config.Checksum());
            config.AllConfigs[9].knock_threshold[16]--;
            Assert.Equal(before, config.Checksum());
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PellaTro
{
    /// <summary>
    /// The unit's ten presets, their 1280-byte image (fram_data, preset i at i*128), the tables the
    /// preset fields index, and the configuration file.
    /// </summary>
    public class configuration_collection
    {
        public configuration_setup[] AllConfigs = new configuration_setup[10];
        public byte[] fram_data = new byte[1280];

        /// <summary>
        /// Knock detection frequency in Hz for the stored codes 22..63 (index = knock_freq - 22),
        /// 4000..20400 Hz in 400 Hz steps; values_knock_bore holds the bore (mm) knocking there.
        /// </summary>
        public int[] values_knock_freq = new int[42];
        public int[] values_knock_bore = new int[42];
        /// <summary>
        /// Sensor gains in 3dB steps, indexed by knock_gain1 / knock_gain2.
        /// </summary>
        public double[] values_knock_gain = { 0.125, 0.18, 0.25, 0.35, 0.5, 0.71, 1, 1.41, 2, 2.83, 4, 5.66, 8, 11.3, 16, 22.6 };
        /// <summary>
        /// Indexed by cylinders: 0 = no cylinder trigger.
        /// </summary>
        public string[] values_trigger_mode = { "No Cylinder Trigger", "1 Cylinder", "2 Cylinders", "3 Cylinders", "4 Cylinders", "5 Cylinders", "6 Cylinders", "7 Cylinders", "8 Cylinders" };
        public string[] values_trigger_edge = { "Rising Edge", "Falling Edge" };
        /// <summary>
        /// The ranges of Set_Realtime_Rpm_Range.
        /// </summary>
        public string[] values_rpm_range = { "2000-9000 rpm", "4000-11000 rpm", "7000-14000 rpm", "4000-16000 rpm" };
        public string[] values_an_out = { "Off", "Knock Level", "Knock Peak", "Knock Count", "Threshold" };
        public string[] values_an_freq = { "10 Hz", "20 Hz", "50 Hz", "100 Hz" };
        public string[] values_can_modes = { "Off", "250 kbit/s", "500 kbit/s" };
        public string[] values_audio_filter = { "Off", "Wide Band", "Knock Band", "Narrow Band" };
        public string[] values_audio_mix = { "Sensor 1", "Sensor 2", "Sensor 1 + 2" };
        public string[] values_audio_warning = { "Off", "Beep on Red", "Beep on Yellow and Red" };
        public string[] values_audio_preamp = { "0 dB", "+6 dB", "+12 dB", "+18 dB" };

        public configuration_collection()
        {
            for (int i = 0; i < values_knock_freq.Count(); i++)
            {
                values_knock_freq[i] = 4000 + (400 * i);
                values_knock_bore[i] = (int)Math.Round(1800000.0 / (Math.PI * values_knock_freq[i]));
            }
            for (int i = 0; i < AllConfigs.Count(); i++)
            {
                AllConfigs[i] = new configuration_setup();
                AllConfigs[i].sname = "PRESET " + (i + 1).ToString();
                AllConfigs[i].Convert_String_Settings_to_Bytes();
            }
        }

        /// <summary>
        /// Writes each preset's image at fram_data[i*128].
        /// </summary>
        public void Config_Data_To_Fram_Array()
        {
            byte[] data = new byte[128];
            for (int i = 0; i < AllConfigs.Count(); i++)
            {
                AllConfigs[i].Preset_to_Raw_Data(ref data);
                Array.Copy(data, 0, fram_data, i * 128, 128);
            }
        }

        /// <summary>
        /// Sum of byte * (position + 1) over the image of the presets as they stand now, so moved
        /// bytes (e.g. two presets swapped) give another value.
        /// </summary>
        public int Checksum()
        {
            Config_Data_To_Fram_Array();
            int sum = 0;
            for (int i = 0; i < fram_data.Length; i++)
            {
                sum += fram_data[i] * (i + 1);
            }
            return sum;
        }

        public void Save_Knock_Config_To_File()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Knock config (*.kcf)|*.kcf|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Config_Data_To_Fram_Array();
                File.WriteAllBytes(dialog.FileName, fram_data);
            }
        }

        /// <summary>
        /// Decodes a 1280-byte file into the ten presets; a file of another length changes nothing.
        /// </summary>
        public void Load_Knock_Config_From_File()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Knock config (*.kcf)|*.kcf|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                byte[] data = File.ReadAllBytes(dialog.FileName);
                if (data.Length == fram_data.Length)
                {
                    for (int i = 0; i < AllConfigs.Count(); i++)
                    {
                        AllConfigs[i].Raw_Data_to_Preset(data, i * 128);
                    }
                    Config_Data_To_Fram_Array();
                }
            }
        }
    }
}

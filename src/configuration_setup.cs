using System;
using System.Text;

namespace PellaTro
{
    /// <summary>
    /// One knock-sensing preset; every setting is a single byte (the CAN id a uint), with fixed-size
    /// arrays for the name, the threshold curve, firing order and cylinder sensors. It converts to
    /// and from its 128-byte image (layout in Preset_to_Raw_Data).
    /// </summary>
    public class configuration_setup
    {
        /// <summary>
        /// Stored as the values_knock_freq index + 22, valid 22..63.
        /// </summary>
        public byte knock_freq;
        /// <summary>
        /// Indexes into values_knock_gain (0..15), one per knock sensor.
        /// </summary>
        public byte knock_gain1;
        public byte knock_gain2;
        /// <summary>
        /// Fixed 10 bytes, padded with spaces rather than zeros, so a default setup carries a blank
        /// name of full length.
        /// </summary>
        public byte[] name = new byte[10];
        public string sname = "";
        /// <summary>
        /// The threshold curve: point i is at 2000 + 1000*i rpm (2000..18000); 0..255 each, one
        /// byte in the image.
        /// </summary>
        public ushort[] knock_threshold = new ushort[17];
        /// <summary>
        /// The trigger mode: 0 = no cylinder trigger (rolling time graph), else 1..8 cylinders.
        /// </summary>
        public byte cylinders;
        public byte trigger_edge;
        public byte pulses_per_cycle;
        public byte window_active;
        public byte window_start;
        public byte analog1_type;
        public byte analog2_type;
        public byte analog_frequency;
        public byte analog_counter_reset;
        public byte analog_counter_step;
        /// <summary>
        /// Entry i holds the cylinder number fired in slot i, numbered from 1, not 0.
        /// </summary>
        public byte[] firing_order = new byte[8];
        public string sfiring_order = "";
        /// <summary>
        /// Entry i holds the knock sensor (1 or 2) that hears the cylinder in slot i.
        /// </summary>
        public byte[] cylinder_sensor = new byte[8];
        public string scylinder_sensor = "";
        public byte rpm_range;
        public byte can_mode;
        public uint can_transmit_ID;
        public byte sound_filter;
        public byte sound_mix;
        public byte sound_warning;
        public byte sound_preamp;
        /// <summary>
        /// Alarms are 1..255, 255 = OFF.
        /// </summary>
        public byte warning_yellow_level;
        public byte warning_yellow_counter;
        public byte warning_red_level;
        public byte warning_red_counter;
        /// <summary>
        /// The unit's active preset (0..9), carried in the last byte of the image.
        /// </summary>
        public byte r_act;

        public configuration_setup()
        {
            name[0] = 0x20;
            name[1] = 0x20;                  //space
            name[2] = 0x20;                  //space
            name[3] = 0x20;                  //space
            name[4] = 0x20;                  //space
            name[5] = 0x20;                  //space
            name[6] = 0x20;                  //space
            name[7] = 0x20;                  //space
            name[8] = 0x20;                  //space
            name[9] = 0x20;                  //space

            knock_freq = 0x1E;                      //30: 7200Hz, 80mm bore
            // Gains and pulses per cycle start at 1 rather than 0, unlike most other settings.
            knock_gain1 = 0x01;
            knock_gain2 = 0x01;
            knock_threshold[0] = 0x01;              //2000rpm threshold level
            knock_threshold[1] = 0x01;              //3000rpm threshold level
            knock_threshold[2] = 0x01;              //4000rpm threshold level
            knock_threshold[3] = 0x01;              //5000rpm threshold level
            knock_threshold[4] = 0x01;              //6000rpm threshold level
            knock_threshold[5] = 0x01;              //7000rpm threshold level
            knock_threshold[6] = 0x01;              //8000rpm threshold level
            knock_threshold[7] = 0x01;              //9000rpm threshold level
            knock_threshold[8] = 0x01;              //10000rpm threshold level
            knock_threshold[9] = 0x01;              //11000rpm threshold level
            knock_threshold[10] = 0x01;             //12000rpm threshold level
            knock_threshold[11] = 0x01;             //13000rpm threshold level
            knock_threshold[12] = 0x01;             //14000rpm threshold level
            knock_threshold[13] = 0x01;             //15000rpm threshold level
            knock_threshold[14] = 0x01;             //16000rpm threshold level
            knock_threshold[15] = 0x01;             //17000rpm threshold level
            knock_threshold[16] = 0x01;             //18000rpm threshold level
            cylinders = 0x00;
            trigger_edge = 0x00;
            pulses_per_cycle = 0x01;
            window_active = 0x00;
            window_start = 0x00;
            analog1_type = 0x00;
            analog2_type = 0x00;
            analog_frequency = 0x00;
            analog_counter_reset = 0x00;
            analog_counter_step = 0x00;
            rpm_range = 0x00;
            can_mode = 0x00;
            can_transmit_ID = 0x100;
            sound_filter = 0x00;
            sound_mix = 0x00;
            sound_warning = 0x00;
            sound_preamp = 0x00;

            warning_yellow_level = 0xFF;  //OFF
            warning_yellow_counter = 0xFF;  //OFF
            warning_red_level = 0xFF;  //OFF
            warning_red_counter = 0xFF;  //OFF
            r_act = 0x00;

            // Default order fires cylinders in numeric sequence, 1 through 8.
            firing_order[0] = 1;         //cyl 1 firing order
            firing_order[1] = 2;
            firing_order[2] = 3;
            firing_order[3] = 4;
            firing_order[4] = 5;
            firing_order[5] = 6;
            firing_order[6] = 7;
            firing_order[7] = 8;
            // Every cylinder is heard by sensor 1 until set otherwise.
            for (int i = 0; i < 8; i++)
            {
                cylinder_sensor[i] = 1;
            }
            Convert_Byte_Settings_to_Strings();
        }

        /// <summary>
        /// Takes the edited text into the bytes: sname into name (10 chars, space padded), and the
        /// first `cylinders` digits of sfiring_order and scylinder_sensor (digit i at character
        /// 2*i, as the "0 0 0 0" mask gives it). A missing or non-digit entry becomes 0, which
        /// Verify_Preset corrects.
        /// </summary>
        public void Convert_String_Settings_to_Bytes()
        {
            string padded = (sname ?? "").PadRight(10).Substring(0, 10);
            Encoding.ASCII.GetBytes(padded, 0, 10, name, 0);
            for (int i = 0; i < Math.Min((int)cylinders, 8); i++)
            {
                firing_order[i] = Digit_At(sfiring_order, 2 * i);
                cylinder_sensor[i] = Digit_At(scylinder_sensor, 2 * i);
            }
        }

        /// <summary>
        /// Makes the text from the bytes: sname trimmed, the firing order and cylinder sensors as
        /// the first `cylinders` entries separated by single spaces (e.g. "1 3 4 2"); empty for 0.
        /// </summary>
        public void Convert_Byte_Settings_to_Strings()
        {
            sname = Encoding.ASCII.GetString(name).Trim();
            sfiring_order = "";
            scylinder_sensor = "";
            for (int i = 0; i < Math.Min((int)cylinders, 8); i++)
            {
                if (i > 0)
                {
                    sfiring_order += " ";
                    scylinder_sensor += " ";
                }
                sfiring_order += firing_order[i].ToString();
                scylinder_sensor += cylinder_sensor[i].ToString();
            }
        }

        static byte Digit_At(string text, int index)
        {
            if ((text == null) || (index >= text.Length) || !char.IsDigit(text[index])) return 0;
            return (byte)(text[index] - '0');
        }

        /// <summary>
        /// Brings every field back into the range its table or dialog allows, using the
        /// constructor's default when out of range (thresholds above 255 become 255). Returns how
        /// many fields it changed, each array entry counting one.
        /// </summary>
        public int Verify_Preset()
        {
            int changed = 0;
            for (int i = 0; i < 10; i++)
            {
                changed += Fix(ref name[i], 0x20, 0x7E, 0x20);
            }
            changed += Fix(ref knock_freq, 22, 63, 0x1E);
            changed += Fix(ref knock_gain1, 0, 15, 0x01);
            changed += Fix(ref knock_gain2, 0, 15, 0x01);
            changed += Fix(ref cylinders, 0, 8, 0x00);
            changed += Fix(ref trigger_edge, 0, 1, 0x00);
            changed += Fix(ref pulses_per_cycle, 1, 8, 0x01);
            for (int i = 0; i < 8; i++)
            {
                changed += Fix(ref firing_order[i], 1, 8, (byte)(i + 1));
                changed += Fix(ref cylinder_sensor[i], 1, 2, 1);
            }
            changed += Fix(ref rpm_range, 0, 3, 0x00);
            changed += Fix(ref analog1_type, 0, 4, 0x00);
            changed += Fix(ref analog2_type, 0, 4, 0x00);
            changed += Fix(ref analog_frequency, 0, 3, 0x00);
            changed += Fix(ref can_mode, 0, 2, 0x00);
            if (can_transmit_ID > 0x7FF)
            {
                can_transmit_ID = 0x100;
                changed++;
            }
            changed += Fix(ref sound_filter, 0, 3, 0x00);
            changed += Fix(ref sound_mix, 0, 2, 0x00);
            changed += Fix(ref sound_warning, 0, 2, 0x00);
            changed += Fix(ref sound_preamp, 0, 3, 0x00);
            changed += Fix(ref warning_yellow_level, 1, 255, 0xFF);
            changed += Fix(ref warning_yellow_counter, 1, 255, 0xFF);
            changed += Fix(ref warning_red_level, 1, 255, 0xFF);
            changed += Fix(ref warning_red_counter, 1, 255, 0xFF);
            for (int i = 0; i < 17; i++)
            {
                if (knock_threshold[i] > 255)
                {
                    knock_threshold[i] = 255;
                    changed++;
                }
            }
            changed += Fix(ref r_act, 0, 9, 0x00);
            return changed;
        }

        static int Fix(ref byte value, byte min, byte max, byte default_value)
        {
            if ((value >= min) && (value <= max)) return 0;
            value = default_value;
            return 1;
        }

        /// <summary>
        /// Decodes the 128-byte image at data[offset..offset+127] into the fields, refreshes the
        /// text, and returns Verify_Preset's count.
        /// </summary>
        public int Raw_Data_to_Preset(byte[] data, int offset)
        {
            Array.Copy(data, offset, name, 0, 10);
            knock_freq = data[offset + 10];
            knock_gain1 = data[offset + 11];
            knock_gain2 = data[offset + 12];
            cylinders = data[offset + 13];
            trigger_edge = data[offset + 14];
            pulses_per_cycle = data[offset + 15];
            Array.Copy(data, offset + 16, firing_order, 0, 8);
            Array.Copy(data, offset + 24, cylinder_sensor, 0, 8);
            rpm_range = data[offset + 32];
            analog1_type = data[offset + 33];
            analog2_type = data[offset + 34];
            analog_frequency = data[offset + 35];
            can_mode = data[offset + 36];
            can_transmit_ID = ((uint)data[offset + 37] << 24) | ((uint)data[offset + 38] << 16) | ((uint)data[offset + 39] << 8) | data[offset + 40];
            sound_filter = data[offset + 41];
            sound_mix = data[offset + 42];
            sound_warning = data[offset + 43];
            sound_preamp = data[offset + 44];
            warning_yellow_level = data[offset + 45];
            warning_yellow_counter = data[offset + 46];
            warning_red_level = data[offset + 47];
            warning_red_counter = data[offset + 48];
            window_active = data[offset + 49];
            window_start = data[offset + 50];
            analog_counter_reset = data[offset + 51];
            analog_counter_step = data[offset + 52];
            for (int i = 0; i < 17; i++)
            {
                knock_threshold[i] = data[offset + 53 + i];
            }
            r_act = data[offset + 127];
            int errors = Verify_Preset();
            Convert_Byte_Settings_to_Strings();
            return errors;
        }

        /// <summary>
        /// Writes the 128-byte image at data[0..127]: 0-9 name, 10 knock_freq, 11-12 gains,
        /// 13 cylinders, 14 edge, 15 pulses, 16-23 firing order, 24-31 cylinder sensors,
        /// 32 rpm_range, 33-35 analog, 36 can_mode, 37-40 CAN id (big-endian), 41-44 sound,
        /// 45-48 alarms, 49-52 window and analog counter, 53-69 thresholds, 70-126 zero, 127 r_act.
        /// </summary>
        public void Preset_to_Raw_Data(ref byte[] data)
        {
            Array.Clear(data, 0, 128);
            Array.Copy(name, 0, data, 0, 10);
            data[10] = knock_freq;
            data[11] = knock_gain1;
            data[12] = knock_gain2;
            data[13] = cylinders;
            data[14] = trigger_edge;
            data[15] = pulses_per_cycle;
            Array.Copy(firing_order, 0, data, 16, 8);
            Array.Copy(cylinder_sensor, 0, data, 24, 8);
            data[32] = rpm_range;
            data[33] = analog1_type;
            data[34] = analog2_type;
            data[35] = analog_frequency;
            data[36] = can_mode;
            data[37] = (byte)(can_transmit_ID >> 24);
            data[38] = (byte)(can_transmit_ID >> 16);
            data[39] = (byte)(can_transmit_ID >> 8);
            data[40] = (byte)can_transmit_ID;
            data[41] = sound_filter;
            data[42] = sound_mix;
            data[43] = sound_warning;
            data[44] = sound_preamp;
            data[45] = warning_yellow_level;
            data[46] = warning_yellow_counter;
            data[47] = warning_red_level;
            data[48] = warning_red_counter;
            data[49] = window_active;
            data[50] = window_start;
            data[51] = analog_counter_reset;
            data[52] = analog_counter_step;
            for (int i = 0; i < 17; i++)
            {
                data[53 + i] = (byte)knock_threshold[i];
            }
            data[127] = r_act;
        }
    }
}

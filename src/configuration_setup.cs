namespace PellaTro
{
    /// <summary>
    /// Plain field bag for one knock-sensing setup; every setting is a single byte, with fixed-size
    /// arrays for the name, per-cylinder thresholds and firing order.
    /// </summary>
    public class configuration_setup
    {
        public byte knock_freq;
        public byte knock_gain;
        /// <summary>
        /// Fixed 10 bytes, padded with spaces rather than zeros, so a default setup carries a blank
        /// name of full length.
        /// </summary>
        public byte[] name = new byte[10];
        public string sname = "";
        /// <summary>
        /// One threshold per cylinder, index 0 is cylinder 1; the array length caps the setup at 8
        /// cylinders.
        /// </summary>
        public byte[] knock_threshold = new byte[8];
        public byte trigger_inputs;
        public byte trigger_edge;
        public byte trigger_division;
        public byte window_active;
        public byte window_start;
        public byte analog_level_mode;
        public byte analog_rate;
        public byte analog_counter_reset;
        public byte analog_counter_step;
        /// <summary>
        /// Entry i holds the cylinder number fired in slot i, numbered from 1, not 0.
        /// </summary>
        public byte[] firing_order = new byte[8];
        public string sfiring_order = "";
        public byte audio_filter;
        public byte audio_threshold;
        public byte audio_preamp;
        public byte warning_yellow_level;
        public byte warning_yellow_counter;
        public byte warning_red_level;
        public byte warning_red_counter;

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

            knock_freq = 0x00;
            // Gain and trigger division start at 1 rather than 0, unlike most other settings.
            knock_gain = 0x01;
            knock_threshold[0] = 0x01;              //cyl1 threshold level
            knock_threshold[1] = 0x01;              //cyl2 threshold level
            knock_threshold[2] = 0x01;              //cyl3 threshold level
            knock_threshold[3] = 0x01;              //cyl4 threshold level
            knock_threshold[4] = 0x01;              //cyl5 threshold level
            knock_threshold[5] = 0x01;              //cyl6 threshold level
            knock_threshold[6] = 0x01;              //cyl7 threshold level
            knock_threshold[7] = 0x01;              //cyl8 threshold level
            trigger_inputs = 0x00;
            trigger_edge = 0x00;
            trigger_division = 0x01;
            window_active = 0x00;
            window_start = 0x00;
            analog_level_mode = 0x00;
            analog_rate = 0x00;
            analog_counter_reset = 0x00;
            analog_counter_step = 0x00;
            audio_filter = 0x00;
            audio_threshold = 0x00;
            audio_preamp = 0x00;

            warning_yellow_level = 0x00;  //Set to warning data
            warning_yellow_counter = 0x00;  //Set to warning data
            warning_red_level = 0x00;  //Set to warning data
            warning_red_counter = 0x00;  //Set to warning data

            // Default order fires cylinders in numeric sequence, 1 through 8.
            firing_order[0] = 1;         //cyl 1 firing order
            firing_order[1] = 2;
            firing_order[2] = 3;
            firing_order[3] = 4;
            firing_order[4] = 5;
            firing_order[5] = 6;
            firing_order[6] = 7;
            firing_order[7] = 8;
        }


    }
}

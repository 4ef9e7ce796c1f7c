/*
 * Keeps the load sensor settings as ApplicationSettingsBase properties. Every caller reads and
 * writes them through one shared instance, Default, and each property is looked up by its own
 * name. Changes stay in memory until Save is called on that instance.
 */
namespace PellaTro.Properties
{
    /// <summary>
    /// User settings: the load sensor's type and its two calibration points (mV to value), with
    /// their defaults. Saved per user (Mono saves none whose defaults stand in the exe's config).
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that calls from several threads are serialized on
        /// it. Default hands out this one object.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("1")]
        public int load_sensor_type
        {
            // The key must spell the property name exactly, because ApplicationSettingsBase finds
            // the setting by that name. The cast needs the stored value to be an int.
            get { return (int)this["load_sensor_type"]; }
            set { this["load_sensor_type"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public int load_sensor_mV1
        {
            get { return (int)this["load_sensor_mV1"]; }
            set { this["load_sensor_mV1"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("5000")]
        public int load_sensor_mV2
        {
            get { return (int)this["load_sensor_mV2"]; }
            set { this["load_sensor_mV2"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public double load_sensor_output1
        {
            // Here the cast is to double. The stored value must therefore be a double, as the
            // property type declares.
            get { return (double)this["load_sensor_output1"]; }
            set { this["load_sensor_output1"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("100")]
        public double load_sensor_output2
        {
            get { return (double)this["load_sensor_output2"]; }
            set { this["load_sensor_output2"] = value; }
        }
    }
}

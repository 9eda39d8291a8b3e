/*
 * Keeps per-user values through ApplicationSettingsBase: each property reads and writes the
 * indexer entry of its own name. Until a value is saved, the entry holds the value in its
 * DefaultSettingValue attribute. Default is one synchronized instance made when the class is first
 * used, so every caller sees the same values. Changes are kept for later runs only once Save is
 * called on it.
 */
using System.Configuration;

namespace TEMPerLive.Properties
{
    // The user settings that the preset and real-time controls keep between runs.
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its property values are read and written under a
        /// lock.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The bool and int casts in the getters unbox the stored value, which has the property's
        /// own type.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool setUnitFlag
        {
            // The key must match the property name, because the base class finds the default and
            // the scope by that name; an unknown key throws SettingsPropertyNotFoundException.
            get { return (bool)this["setUnitFlag"]; }
            set { this["setUnitFlag"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int RecordHour
        {
            get { return (int)this["RecordHour"]; }
            set { this["RecordHour"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int RecordMin
        {
            get { return (int)this["RecordMin"]; }
            set { this["RecordMin"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int RecordSecend
        {
            get { return (int)this["RecordSecend"]; }
            set { this["RecordSecend"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("30")]
        public int RecordUpLimit
        {
            get { return (int)this["RecordUpLimit"]; }
            set { this["RecordUpLimit"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("10")]
        public int RecordDownLimit
        {
            get { return (int)this["RecordDownLimit"]; }
            set { this["RecordDownLimit"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int RecordFlash
        {
            get { return (int)this["RecordFlash"]; }
            set { this["RecordFlash"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int RealTimeFlash
        {
            get { return (int)this["RealTimeFlash"]; }
            set { this["RealTimeFlash"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int RealTimeSecond
        {
            get { return (int)this["RealTimeSecond"]; }
            set { this["RealTimeSecond"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int RealTimeMs
        {
            get { return (int)this["RealTimeMs"]; }
            set { this["RealTimeMs"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int StartPage
        {
            get { return (int)this["StartPage"]; }
            set { this["StartPage"] = value; }
        }
    }
}

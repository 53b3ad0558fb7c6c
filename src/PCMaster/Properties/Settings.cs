using System.Configuration;

namespace PCMaster.Properties
{
    // User settings of PCMaster, kept per user between runs (Save()).
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Mono's settings provider writes never-touched properties as empty values, so every value
        // is set explicitly before saving.
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        // "zh-CN" or "en-US".
        [UserScopedSetting]
        [DefaultSettingValue("zh-CN")]
        public string DefaultLanguage
        {
            get { return (string)this["DefaultLanguage"]; }
            set { this["DefaultLanguage"] = value; }
        }

        // FrmMain.BMS_TYPE_01 or FrmMain.BMS_TYPE_02.
        [UserScopedSetting]
        [DefaultSettingValue("Power-Battery")]
        public string DefaultMode
        {
            get { return (string)this["DefaultMode"]; }
            set { this["DefaultMode"] = value; }
        }

        // "DL", "JC", "QDB" or "WXLYP".
        [UserScopedSetting]
        [DefaultSettingValue("DL")]
        public string DefaultProduct
        {
            get { return (string)this["DefaultProduct"]; }
            set { this["DefaultProduct"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DefaultAutoLogin
        {
            get { return (int)this["DefaultAutoLogin"]; }
            set { this["DefaultAutoLogin"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DefaultAutoSyncTime
        {
            get { return (int)this["DefaultAutoSyncTime"]; }
            set { this["DefaultAutoSyncTime"] = value; }
        }
    }
}

namespace GardaNo._0.Properties
{
    using System;
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) SettingsBase.Synchronized(new Settings()));

        public Settings()
        {
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("")]
        public string comPort
        {
            get
            {
                return (string) this["comPort"];
            }
            set
            {
                this["comPort"] = value;
            }
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("English")]
        public string lang
        {
            get
            {
                return (string) this["lang"];
            }
            set
            {
                this["lang"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string passWord
        {
            get
            {
                return (string) this["passWord"];
            }
            set
            {
                this["passWord"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("Version 1.0.0.0 Built on 2020")]
        public string versionInfo
        {
            get
            {
                return (string) this["versionInfo"];
            }
            set
            {
                this["versionInfo"] = value;
            }
        }
    }
}

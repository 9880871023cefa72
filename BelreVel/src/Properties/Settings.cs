// Hand-written in the form the Visual Studio settings designer produces. Only the keys the
// plug-in's files use. BackupPath is empty by default: PluginForm then keeps cGeneralSettings'
// own default (the user's Documents folder), so no fixed folder is named here. BackupTime and
// LastBackupDateTime default to DateTime.MinValue, which PluginForm reads as "never written".
// ControlMode 0 is manual: no device is polled until the user picks a mode.

namespace BelreVel.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// The single shared instance, wrapped by ApplicationSettingsBase.Synchronized so that
        /// reads and writes of its values from different threads are serialized. Every property
        /// below goes through the indexer of this one object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Callers reach every key through Settings.Default. A value set here stays in memory until
        /// Save is called on this instance, which writes the user-scoped values to the user's
        /// configuration file.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User scoped, so each Windows user keeps an own value and the setter is allowed. When no
        /// stored value exists, the default attribute string is converted to the property type.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BackupPath
        {
            get
            {
                // The indexer key must match a property name of this class, or
                // ApplicationSettingsBase throws SettingsPropertyNotFoundException. The cast
                // unboxes the stored object, which is held as the property's own type.
                return ((string)(this["BackupPath"]));
            }
            set
            {
                this["BackupPath"] = value;
            }
        }

        /// <summary>
        /// Defaults to 1, while DigitalOut2 defaults to 2, so a fresh profile starts with two
        /// different values.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DigitalOut1
        {
            get
            {
                return ((int)(this["DigitalOut1"]));
            }
            set
            {
                this["DigitalOut1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DigitalOut2
        {
            get
            {
                return ((int)(this["DigitalOut2"]));
            }
            set
            {
                this["DigitalOut2"] = value;
            }
        }

        /// <summary>
        /// Stored as a byte, so only 0 to 255 fit. The unboxing cast in the getter needs the stored
        /// object to be a byte, which the typed setter ensures.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte ControlMode
        {
            get
            {
                return ((byte)(this["ControlMode"]));
            }
            set
            {
                this["ControlMode"] = value;
            }
        }

        /// <summary>
        /// Also a byte, with default 1. Unlike ControlMode, a fresh profile does not start at 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public byte TimeMode
        {
            get
            {
                return ((byte)(this["TimeMode"]));
            }
            set
            {
                this["TimeMode"] = value;
            }
        }

        /// <summary>
        /// An int defaulting to 5. Nothing here checks its range, so any value the caller sets is
        /// stored and returned as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int BackupDay
        {
            get
            {
                return ((int)(this["BackupDay"]));
            }
            set
            {
                this["BackupDay"] = value;
            }
        }

        /// <summary>
        /// The default string is parsed into DateTime.MinValue, year 1 at midnight. Setting any
        /// real time replaces that value until Reset restores the defaults.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime BackupTime
        {
            get
            {
                return ((global::System.DateTime)(this["BackupTime"]));
            }
            set
            {
                this["BackupTime"] = value;
            }
        }

        /// <summary>
        /// Same MinValue default as BackupTime. The two are independent keys, so one can hold a
        /// real time while the other still holds MinValue.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime LastBackupDateTime
        {
            get
            {
                return ((global::System.DateTime)(this["LastBackupDateTime"]));
            }
            set
            {
                this["LastBackupDateTime"] = value;
            }
        }

        /// <summary>
        /// The string "False" in the default attribute converts to the bool false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MinimizePluginForm
        {
            get
            {
                return ((bool)(this["MinimizePluginForm"]));
            }
            set
            {
                this["MinimizePluginForm"] = value;
            }
        }

        /// <summary>
        /// Defaults to false like the other flags. A change lasts beyond the session only after
        /// Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoggingOnOff
        {
            get
            {
                return ((bool)(this["LoggingOnOff"]));
            }
            set
            {
                this["LoggingOnOff"] = value;
            }
        }

        /// <summary>
        /// Defaults to false while every window position and size key below defaults to 0, so a
        /// fresh profile pairs zero geometry with a false flag.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SavedPositionsAndSizesAreValid
        {
            get
            {
                return ((bool)(this["SavedPositionsAndSizesAreValid"]));
            }
            set
            {
                this["SavedPositionsAndSizesAreValid"] = value;
            }
        }

        /// <summary>
        /// The geometry keys are plain ints with no range check. Whatever was last saved, including
        /// values off the visible screen, is returned as is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WindowTop
        {
            get
            {
                return ((int)(this["WindowTop"]));
            }
            set
            {
                this["WindowTop"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WindowLeft
        {
            get
            {
                return ((int)(this["WindowLeft"]));
            }
            set
            {
                this["WindowLeft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WindowHeight
        {
            get
            {
                return ((int)(this["WindowHeight"]));
            }
            set
            {
                this["WindowHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WindowWidth
        {
            get
            {
                return ((int)(this["WindowWidth"]));
            }
            set
            {
                this["WindowWidth"] = value;
            }
        }

        /// <summary>
        /// MinimizedTop and MinimizedLeft also default to 0 and are kept apart from WindowTop and
        /// WindowLeft, so both positions can be stored at once.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MinimizedTop
        {
            get
            {
                return ((int)(this["MinimizedTop"]));
            }
            set
            {
                this["MinimizedTop"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MinimizedLeft
        {
            get
            {
                return ((int)(this["MinimizedLeft"]));
            }
            set
            {
                this["MinimizedLeft"] = value;
            }
        }

        /// <summary>
        /// Defaults to 0 like the geometry keys, and is kept as a plain int.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ShrinkButtonTopInPluginForm
        {
            get
            {
                return ((int)(this["ShrinkButtonTopInPluginForm"]));
            }
            set
            {
                this["ShrinkButtonTopInPluginForm"] = value;
            }
        }

        /// <summary>
        /// Application scoped: the value comes from the application's configuration file, the
        /// property has no setter, and Save does not write it. The escaped literal holds one
        /// backslash followed by the folder name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\MP85")]
        public string DefMMCPath
        {
            get
            {
                return ((string)(this["DefMMCPath"]));
            }
        }
    }
}

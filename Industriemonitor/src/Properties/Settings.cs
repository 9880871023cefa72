// Hand-written in the form the Visual Studio settings designer produces: every setting is
// user-scoped, so it is written to user.config by Save() (ConfigurationIO keeps a copy of it).
// UserConfigSettingsProvider keeps that file where ConfigurationIO looks for it.

namespace Industriemonitor.Properties
{
    [global::System.Configuration.SettingsProvider(typeof(UserConfigSettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the Settings type is first initialized.
        /// ApplicationSettingsBase.Synchronized returns a wrapper whose indexer locks before each
        /// read or write, so several threads can share this instance without interleaving a
        /// property load or store. Values are not read here; the provider is asked for them lazily,
        /// on the first access of a property.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Hands out the same wrapper on every call, so a value assigned through Default is what
        /// any later read of Default in the same process returns, whether or not Save has run yet.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Text setting with an empty default attribute. Every property below follows one pattern:
        /// the attribute marks it user-scoped, the default string is converted to the declared type
        /// when nothing is stored, and both accessors go through the string-keyed indexer, whose
        /// key must match the property name exactly or the lookup fails with
        /// SettingsPropertyNotFoundException.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UILanguage
        {
            get
            {
                return ((string)(this["UILanguage"]));
            }
            set
            {
                // Assigning through the indexer raises SettingChanging, whose handlers may cancel
                // the change, and then PropertyChanged; the new value lives only in memory until
                // Save is called.
                this["UILanguage"] = value;
            }
        }

        /// <summary>
        /// Integer with default text "0", converted to Int32 when no stored value exists. The
        /// getter's (int) cast is an unboxing, which succeeds only when the boxed object is exactly
        /// an Int32; the typed setter ensures that for values assigned in code.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UserLevel
        {
            get
            {
                return ((int)(this["UserLevel"]));
            }
            set
            {
                this["UserLevel"] = value;
            }
        }

        /// <summary>
        /// A plain string with an empty default; the settings layer applies no format or length
        /// rule, so any text assigned here is kept and later written out as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PassCode
        {
            get
            {
                return ((string)(this["PassCode"]));
            }
            set
            {
                this["PassCode"] = value;
            }
        }

        /// <summary>
        /// First of three per-level strings whose names end in level numbers 0, 1 and 2; this one
        /// defaults to empty, while the entries for levels 1 and 2 carry non-empty defaults.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PassCode_UserLevel0
        {
            get
            {
                return ((string)(this["PassCode_UserLevel0"]));
            }
            set
            {
                this["PassCode_UserLevel0"] = value;
            }
        }

        /// <summary>
        /// Because the default attribute is non-empty, reading this before any value has been
        /// stored returns that default text; once a value is assigned and saved, later loads return
        /// the stored value instead.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1111")]
        public string PassCode_UserLevel1
        {
            get
            {
                return ((string)(this["PassCode_UserLevel1"]));
            }
            set
            {
                this["PassCode_UserLevel1"] = value;
            }
        }

        /// <summary>
        /// Same pattern as the level 1 entry but its own key with its own default, so changing one
        /// leaves the other untouched.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2222")]
        public string PassCode_UserLevel2
        {
            get
            {
                return ((string)(this["PassCode_UserLevel2"]));
            }
            set
            {
                this["PassCode_UserLevel2"] = value;
            }
        }

        /// <summary>
        /// A single string rather than a list. The default holds two dotted addresses, each
        /// preceded by '#'; split on '#' with string.Split, it yields an empty first element
        /// followed by the two addresses.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#127.0.0.2#127.0.0.3")]
        public string IPList
        {
            get
            {
                return ((string)(this["IPList"]));
            }
            set
            {
                this["IPList"] = value;
            }
        }

        /// <summary>
        /// Its default has three dot-separated groups, not a full four-part address. Being a
        /// string, it carries no format check of its own; text with more or fewer groups is stored
        /// as assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0")]
        public string SubNetString
        {
            get
            {
                return ((string)(this["SubNetString"]));
            }
            set
            {
                this["SubNetString"] = value;
            }
        }

        /// <summary>
        /// Typed byte, so each value fits 0 to 255 and an int needs an explicit cast at the caller.
        /// The class keeps no relation between this and IPRangeEnd; each is stored and read on its
        /// own.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public byte IPRangeStart
        {
            get
            {
                return ((byte)(this["IPRangeStart"]));
            }
            set
            {
                this["IPRangeStart"] = value;
            }
        }

        /// <summary>
        /// Default 5, above IPRangeStart's default of 1. An unchecked cast from a larger int wraps
        /// before it gets here, so (byte)260 arrives as 4.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public byte IPRangeEnd
        {
            get
            {
                return ((byte)(this["IPRangeEnd"]));
            }
            set
            {
                this["IPRangeEnd"] = value;
            }
        }

        /// <summary>
        /// Empty by default; the getter returns the text exactly as stored, with no path handling.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogfileName
        {
            get
            {
                return ((string)(this["LogfileName"]));
            }
            set
            {
                this["LogfileName"] = value;
            }
        }

        /// <summary>
        /// Declared long, so sizes above int.MaxValue (2147483647) can be held; the default text
        /// 1000000 is converted to Int64, and the getter's unboxing cast expects exactly that type.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000000")]
        public long LogMaxFileSize
        {
            get
            {
                return ((long)(this["LogMaxFileSize"]));
            }
            set
            {
                this["LogMaxFileSize"] = value;
            }
        }

        /// <summary>
        /// First of six boolean log switches. Their default text "False" or "True" is converted to
        /// bool; of the six, only LogDeviceWarningsAndErrors defaults to True, so with nothing
        /// stored that is the only switch set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogUserLevel
        {
            get
            {
                return ((bool)(this["LogUserLevel"]));
            }
            set
            {
                this["LogUserLevel"] = value;
            }
        }

        /// <summary>
        /// Off by default; each switch is a separate key, so assigning one never changes another.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogDialogs
        {
            get
            {
                return ((bool)(this["LogDialogs"]));
            }
            set
            {
                this["LogDialogs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogDeviceConnections
        {
            get
            {
                return ((bool)(this["LogDeviceConnections"]));
            }
            set
            {
                this["LogDeviceConnections"] = value;
            }
        }

        /// <summary>
        /// The one log switch whose default attribute is True; it reads true until false is
        /// assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LogDeviceWarningsAndErrors
        {
            get
            {
                return ((bool)(this["LogDeviceWarningsAndErrors"]));
            }
            set
            {
                this["LogDeviceWarningsAndErrors"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogDeviceCommunication
        {
            get
            {
                return ((bool)(this["LogDeviceCommunication"]));
            }
            set
            {
                this["LogDeviceCommunication"] = value;
            }
        }

        /// <summary>
        /// Last of the six switches, default false like all but LogDeviceWarningsAndErrors.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogScreenKeyboard
        {
            get
            {
                return ((bool)(this["LogScreenKeyboard"]));
            }
            set
            {
                this["LogScreenKeyboard"] = value;
            }
        }

        /// <summary>
        /// Held as a plain int with default 0; the class gives its value no structure, and any
        /// Int32 may be assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LogTypesToLog
        {
            get
            {
                return ((int)(this["LogTypesToLog"]));
            }
            set
            {
                this["LogTypesToLog"] = value;
            }
        }

        /// <summary>
        /// First of three backup directory strings, all empty by default; they are independent
        /// keys, and nothing at this level checks that a path exists or is well formed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PCBackupDir
        {
            get
            {
                return ((string)(this["PCBackupDir"]));
            }
            set
            {
                this["PCBackupDir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FlashBackupDir
        {
            get
            {
                return ((string)(this["FlashBackupDir"]));
            }
            set
            {
                this["FlashBackupDir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PCBackupDirForPS
        {
            get
            {
                return ((string)(this["PCBackupDirForPS"]));
            }
            set
            {
                this["PCBackupDirForPS"] = value;
            }
        }

        /// <summary>
        /// Text with an empty default, stored and returned unchanged like the backup directories
        /// above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataFolder
        {
            get
            {
                return ((string)(this["DataFolder"]));
            }
            set
            {
                this["DataFolder"] = value;
            }
        }

        /// <summary>
        /// Stored as a string with an empty default; whatever structure the text carries is not
        /// checked at this level.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CurveBuffer
        {
            get
            {
                return ((string)(this["CurveBuffer"]));
            }
            set
            {
                this["CurveBuffer"] = value;
            }
        }

        /// <summary>
        /// Typed string, like NumEnvAreas, DeltaY and WinSideStepWidthIndex below, so any numeric
        /// use needs parsing by whoever reads it; the getter returns the text unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NumAutoWindows
        {
            get
            {
                return ((string)(this["NumAutoWindows"]));
            }
            set
            {
                this["NumAutoWindows"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NumEnvAreas
        {
            get
            {
                return ((string)(this["NumEnvAreas"]));
            }
            set
            {
                this["NumEnvAreas"] = value;
            }
        }

        /// <summary>
        /// A string, whereas DeltaYTol below is a float; each typed setter accepts only its
        /// declared type, so passing a float here or a string there does not compile.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DeltaY
        {
            get
            {
                return ((string)(this["DeltaY"]));
            }
            set
            {
                this["DeltaY"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WinSideStepWidthIndex
        {
            get
            {
                return ((string)(this["WinSideStepWidthIndex"]));
            }
            set
            {
                this["WinSideStepWidthIndex"] = value;
            }
        }

        /// <summary>
        /// Float with default text "0", converted to Single. The getter's (float) cast unboxes and
        /// so requires a boxed Single; a boxed double would not unbox this way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float DeltaYTol
        {
            get
            {
                return ((float)(this["DeltaYTol"]));
            }
            set
            {
                this["DeltaYTol"] = value;
            }
        }

        /// <summary>
        /// Integer with default 1; the class does not tie its value to the four numbered sets of
        /// Section properties below.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int NumSections
        {
            get
            {
                return ((int)(this["NumSections"]));
            }
            set
            {
                this["NumSections"] = value;
            }
        }

        /// <summary>
        /// First of eight floats, an X and a Y for each of sections 1 to 4, all with default 0;
        /// each is its own key, read and written one at a time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float Section1DeltaX
        {
            get
            {
                return ((float)(this["Section1DeltaX"]));
            }
            set
            {
                this["Section1DeltaX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float Section1DeltaY
        {
            get
            {
                return ((float)(this["Section1DeltaY"]));
            }
            set
            {
                this["Section1DeltaY"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float Section2DeltaX
        {
            get
            {
                return ((float)(this["Section2DeltaX"]));
            }
            set
            {
                this["Section2DeltaX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float Section2DeltaY
        {
            get
            {
                return ((float)(this["Section2DeltaY"]));
            }
            set
            {
                this["Section2DeltaY"] = value;
            }
        }

        /// <summary>
        /// Section 3 pair, with the same default of 0 and the same Single unboxing in the getter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float Section3DeltaX
        {
            get
            {
                return ((float)(this["Section3DeltaX"]));
            }
            set
            {
                this["Section3DeltaX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float Section3DeltaY
        {
            get
            {
                return ((float)(this["Section3DeltaY"]));
            }
            set
            {
                this["Section3DeltaY"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float Section4DeltaX
        {
            get
            {
                return ((float)(this["Section4DeltaX"]));
            }
            set
            {
                this["Section4DeltaX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float Section4DeltaY
        {
            get
            {
                return ((float)(this["Section4DeltaY"]));
            }
            set
            {
                this["Section4DeltaY"] = value;
            }
        }

        /// <summary>
        /// Start offsets exist for sections 2, 3 and 4, with defaults 0.25, 0.5 and 0.75, rising by
        /// 0.25 per section. The text is converted to Single, and these three values are exact
        /// binary fractions, so the defaults read back without rounding.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public float Section2StartOffsetInPercent
        {
            get
            {
                return ((float)(this["Section2StartOffsetInPercent"]));
            }
            set
            {
                this["Section2StartOffsetInPercent"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float Section3StartOffsetInPercent
        {
            get
            {
                return ((float)(this["Section3StartOffsetInPercent"]));
            }
            set
            {
                this["Section3StartOffsetInPercent"] = value;
            }
        }

        /// <summary>
        /// Highest of the three offset defaults at 0.75; like the others it is a float the class
        /// does not bound, so any Single may be assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.75")]
        public float Section4StartOffsetInPercent
        {
            get
            {
                return ((float)(this["Section4StartOffsetInPercent"]));
            }
            set
            {
                this["Section4StartOffsetInPercent"] = value;
            }
        }
    }
}

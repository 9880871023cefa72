//------------------------------------------------------------------------------
// User settings of EasyTeach, written in the style of the Visual Studio settings designer.
//------------------------------------------------------------------------------

namespace EasyTeach.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one Settings object in a thread-safe wrapper, so reads and writes
        /// from any thread are serialized. Every property below reads and writes this single shared
        /// object, so a value set in one form is the value the other forms read. User values
        /// outlive the session only after Save is called on it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Callers reach the settings through this property, for example
        /// Settings.Default.iScaleMode. It returns the same wrapped instance on every call, created
        /// once when the class is first used.
        /// </summary>
        public static Settings Default
        {
            get
            {
                // No lazy creation or locking is needed here, because the static initializer above
                // already ran before the first get.
                return defaultInstance;
            }
        }

        /// <summary>
        /// A user-scoped setting is stored per Windows user and may be changed at run time. The
        /// default string "Normal" is converted by name into the FormWindowState value and is used
        /// until the user has a stored value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState frmMainState
        {
            get
            {
                // The indexer key must match the property name exactly, because the base class
                // lists its settings from these properties. An unknown key throws
                // SettingsPropertyNotFoundException. The stored object is then cast to the enum,
                // and a value of another type would throw InvalidCastException.
                return ((global::System.Windows.Forms.FormWindowState)(this["frmMainState"]));
            }
            set
            {
                // Assigning only changes the value held in memory. The base class raises
                // SettingChanging before the change and PropertyChanged after it. Nothing reaches
                // disk here.
                this["frmMainState"] = value;
            }
        }

        /// <summary>
        /// The default "1024, 768" is turned into a Size by its type converter, with the parts in
        /// width, height order. So Width becomes 1024 and Height 768.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024, 768")]
        public global::System.Drawing.Size frmMainSize
        {
            get
            {
                return ((global::System.Drawing.Size)(this["frmMainSize"]));
            }
            set
            {
                this["frmMainSize"] = value;
            }
        }

        /// <summary>
        /// "50, 50" becomes a Point with X = 50 and Y = 50, read in the same comma-separated order
        /// as the sizes.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50, 50")]
        public global::System.Drawing.Point frmMainLocation
        {
            get
            {
                return ((global::System.Drawing.Point)(this["frmMainLocation"]));
            }
            set
            {
                this["frmMainLocation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState frmFileListState
        {
            get
            {
                return ((global::System.Windows.Forms.FormWindowState)(this["frmFileListState"]));
            }
            set
            {
                this["frmFileListState"] = value;
            }
        }

        /// <summary>
        /// The same pattern applies to this size: "300, 400" gives Width 300 and Height 400.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300, 400")]
        public global::System.Drawing.Size frmFileListSize
        {
            get
            {
                return ((global::System.Drawing.Size)(this["frmFileListSize"]));
            }
            set
            {
                this["frmFileListSize"] = value;
            }
        }

        /// <summary>
        /// "0, 0" gives a Point at X = 0, Y = 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point frmFileListLocation
        {
            get
            {
                return ((global::System.Drawing.Point)(this["frmFileListLocation"]));
            }
            set
            {
                this["frmFileListLocation"] = value;
            }
        }

        /// <summary>
        /// This setting is stored as one plain string, not as a list. The default "40;54;159" holds
        /// three integers separated by semicolons. No splitting, counting or number check happens
        /// here, so code that reads it must parse the parts and handle a different count itself.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40;54;159")]
        public string frmFileListColWidth
        {
            get
            {
                return ((string)(this["frmFileListColWidth"]));
            }
            set
            {
                this["frmFileListColWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState frmAnalysisSettingsState
        {
            get
            {
                return ((global::System.Windows.Forms.FormWindowState)(this["frmAnalysisSettingsState"]));
            }
            set
            {
                this["frmAnalysisSettingsState"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("520, 560")]
        public global::System.Drawing.Size frmAnalysisSettingsSize
        {
            get
            {
                return ((global::System.Drawing.Size)(this["frmAnalysisSettingsSize"]));
            }
            set
            {
                this["frmAnalysisSettingsSize"] = value;
            }
        }

        /// <summary>
        /// "300, 0" gives X = 300 and Y = 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300, 0")]
        public global::System.Drawing.Point frmAnalysisSettingsLocation
        {
            get
            {
                return ((global::System.Drawing.Point)(this["frmAnalysisSettingsLocation"]));
            }
            set
            {
                this["frmAnalysisSettingsLocation"] = value;
            }
        }

        /// <summary>
        /// The getter returns the stored path text unchanged and does not check that the folder
        /// exists. Globals, for comparison, checks Directory.Exists before it uses a start folder
        /// for a file dialog.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMP85FilePath
        {
            get
            {
                return ((string)(this["strMP85FilePath"]));
            }
            set
            {
                this["strMP85FilePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strProjectFilePath
        {
            get
            {
                return ((string)(this["strProjectFilePath"]));
            }
            set
            {
                this["strProjectFilePath"] = value;
            }
        }

        /// <summary>
        /// Each path string below is an independent setting with its own key. Assigning one does
        /// not touch the others, even where the names are alike.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strAnalysisParamSettingsFilePath
        {
            get
            {
                return ((string)(this["strAnalysisParamSettingsFilePath"]));
            }
            set
            {
                this["strAnalysisParamSettingsFilePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strAnalysisResultFilePath
        {
            get
            {
                return ((string)(this["strAnalysisResultFilePath"]));
            }
            set
            {
                this["strAnalysisResultFilePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strAnalysisMP85FensterXmlFilePath
        {
            get
            {
                return ((string)(this["strAnalysisMP85FensterXmlFilePath"]));
            }
            set
            {
                this["strAnalysisMP85FensterXmlFilePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strAnalysisMP85ParamXMLFilePath
        {
            get
            {
                return ((string)(this["strAnalysisMP85ParamXMLFilePath"]));
            }
            set
            {
                this["strAnalysisMP85ParamXMLFilePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strAnalysisMP85MeanCurveFilePath
        {
            get
            {
                return ((string)(this["strAnalysisMP85MeanCurveFilePath"]));
            }
            set
            {
                this["strAnalysisMP85MeanCurveFilePath"] = value;
            }
        }

        /// <summary>
        /// Numeric defaults are converted from invariant-culture text, so "1" becomes the double
        /// 1.0 whatever the user's decimal separator is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double MP85Max_xDefSize
        {
            get
            {
                return ((double)(this["MP85Max_xDefSize"]));
            }
            set
            {
                this["MP85Max_xDefSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double MP85Max_yDefSize
        {
            get
            {
                return ((double)(this["MP85Max_yDefSize"]));
            }
            set
            {
                this["MP85Max_yDefSize"] = value;
            }
        }

        /// <summary>
        /// This value defaults to 5, while the matching default-size setting above defaults to 1.
        /// For y the two defaults are 500 and 100. Each of the four is stored and set on its own,
        /// and nothing in this class keeps one below or above another.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public double MP85Max_xSize
        {
            get
            {
                return ((double)(this["MP85Max_xSize"]));
            }
            set
            {
                this["MP85Max_xSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public double MP85Max_ySize
        {
            get
            {
                return ((double)(this["MP85Max_ySize"]));
            }
            set
            {
                this["MP85Max_ySize"] = value;
            }
        }

        /// <summary>
        /// The default "1" becomes the int 1. The setter has no range check, so 0, a negative
        /// number or a very large count is stored as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int iCurrNoOfTolBandSections
        {
            get
            {
                return ((int)(this["iCurrNoOfTolBandSections"]));
            }
            set
            {
                this["iCurrNoOfTolBandSections"] = value;
            }
        }

        /// <summary>
        /// The default is 0. Delegates.cs declares FrmMeasGraphSetScaleModeEventHandler to announce
        /// a change of this value. The setter below raises only the base class's own
        /// PropertyChanged, not that handler.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iScaleMode
        {
            get
            {
                return ((int)(this["iScaleMode"]));
            }
            set
            {
                // This assignment stores the new mode. A chart that listens only to
                // FrmMeasGraphSetScaleModeEventHandler learns of it only when that handler is
                // invoked separately.
                this["iScaleMode"] = value;
            }
        }
    }
}

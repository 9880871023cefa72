using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyTeach
{
    /// <summary>
    /// Application state shared by the forms: licence, project, file dialogs and form refresh.
    /// </summary>
    public static class Globals
    {
        private const string mClassName = "Globals";

        public enum TAppLicenceType
        {
            eAppLic_Full,
            eAppLic_Demo
        }

        public enum EProgDialogModus
        {
            eXMLReadMP85Fenster,
            eXMLReadMP85ProjectFile,
            eXMLWriteMP85ProjectFile
        }

        /// <summary>
        /// Bits for UpdateForms above the Forms bits (1..8).
        /// </summary>
        public enum ExterneUPdateModus
        {
            eUpdateBewFensterData = 16,
            eUpdateFenstertypLabel = 32,
            eUpdateMP85FensterOnly = 64,
            eUpdateToLbl = 128
        }

        public enum EHelpType
        {
            eHlpAll
        }

        public struct AppDataPathType
        {
            public string LocalAppData;
        }

        public static AppDataPathType AppDataPath;

        /// <summary>
        /// Set by a licence check that is not part of this program; without it EasyTeach runs as Demo.
        /// </summary>
        public static int CurrAppLicType = (int)TAppLicenceType.eAppLic_Demo;

        public static string CurrProjectFileName = "";
        public static string CurrProjectFilePath = "";
        public static bool IsProjectOpen;
        public static bool IsZoomMode;

        /// <summary>
        /// Default curve colours, used in turn.
        /// </summary>
        public static Color[] arrDefSubsetColor = new Color[]
        {
            Color.Red, Color.Blue, Color.Green, Color.DarkOrange,
            Color.Magenta, Color.DarkCyan, Color.Brown, Color.Olive
        };

        public static void GetAppDataPath()
        {
            AppDataPath.LocalAppData = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EasyTeach");
        }

        public static void DeleteMP85Files()
        {
            MP85File.C85Files.Clear();
            MP85File.NoOfActiveMP85Files = 0;
            MP85File.NoOfVisibleMP85Files = 0;
            Analysis.MeanCurveX = new double[0];
            Analysis.MeanCurveY = new double[0];
        }

        /// <summary>
        /// Open dialog for curve files. Adds the chosen files to MP85File.C85Files (not read yet).
        /// Returns 0 when files were chosen.
        /// </summary>
        public static int GetMP85Files()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                dlg.Filter = "Curve files (*.C85;*.D85)|*.C85;*.D85;*.c85;*.d85|All files (*.*)|*.*";
                if (Directory.Exists(MP85File.MP85FilePath))
                {
                    dlg.InitialDirectory = MP85File.MP85FilePath;
                }
                if (dlg.ShowDialog() != DialogResult.OK || dlg.FileNames.Length == 0)
                {
                    return 1;
                }

                int idx = 0;
                foreach (MP85File fi in MP85File.C85Files)
                {
                    idx = Math.Max(idx, fi.Idx);
                }
                foreach (string name in dlg.FileNames)
                {
                    idx++;
                    MP85File.C85Files.Add(new MP85File(name, idx));
                }
                MP85File.MP85FilePath = Path.GetDirectoryName(dlg.FileNames[0]);
            }
            return 0;
        }

        /// <summary>
        /// Open or save dialog for the XML files of EProgDialogModus. Returns the number of names
        /// added to FileNames (0 = cancelled).
        /// </summary>
        public static int GetFileNames(ref ArrayList FileNames, int DialogModus)
        {
            FileDialog dlg;
            string startDir;

            switch (DialogModus)
            {
                case (int)EProgDialogModus.eXMLReadMP85Fenster:
                    dlg = new OpenFileDialog();
                    startDir = Analysis.AnalysisMP85FensterXmlFilePath;
                    break;
                case (int)EProgDialogModus.eXMLReadMP85ProjectFile:
                    dlg = new OpenFileDialog();
                    startDir = CurrProjectFilePath;
                    break;
                case (int)EProgDialogModus.eXMLWriteMP85ProjectFile:
                    dlg = new SaveFileDialog();
                    startDir = CurrProjectFilePath;
                    break;
                default:
                    return 0;
            }

            using (dlg)
            {
                dlg.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                dlg.DefaultExt = "xml";
                if (!string.IsNullOrEmpty(startDir) && Directory.Exists(startDir))
                {
                    dlg.InitialDirectory = startDir;
                }
                if (dlg.ShowDialog() != DialogResult.OK || dlg.FileName.Length == 0)
                {
                    return 0;
                }
                FileNames.Clear();
                FileNames.Add(dlg.FileName);
            }
            return FileNames.Count;
        }

        /// <summary>
        /// Asks the open child forms of the main window to refresh. Mode holds Forms bits
        /// (1 chart, 2 file list, 4 data table, 8 settings; 15 = all) and ExterneUPdateModus bits.
        /// Curve changes (bit 1) also refresh the data table; window changes refresh chart and settings.
        /// </summary>
        public static void UpdateForms(int Mode)
        {
            const int windowBits = (int)ExterneUPdateModus.eUpdateBewFensterData | (int)ExterneUPdateModus.eUpdateMP85FensterOnly;
            const int labelBits = (int)ExterneUPdateModus.eUpdateFenstertypLabel | (int)ExterneUPdateModus.eUpdateToLbl;

            foreach (Form main in Application.OpenForms)
            {
                if (!main.IsMdiContainer)
                {
                    continue;
                }
                foreach (Form child in main.MdiChildren)
                {
                    try
                    {
                        if (child is frmMeasGraph && (Mode & ((int)Forms.frmMeasGraph | windowBits | labelBits)) != 0)
                        {
                            ((frmMeasGraph)child).UpdateForm();
                        }
                        else if (child is frmFileList && (Mode & (int)Forms.frmFileList) != 0)
                        {
                            ((frmFileList)child).UpdateForm();
                        }
                        else if (child is frmMeasData && (Mode & ((int)Forms.frmMeasData | (int)Forms.frmMeasGraph)) != 0)
                        {
                            ((frmMeasData)child).UpdateForm();
                        }
                        else if (child is frmAnalysisSettings && (Mode & ((int)Forms.frmAnalysisSettings | windowBits)) != 0)
                        {
                            ((frmAnalysisSettings)child).UpdateForm();
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = mClassName + "\r\nUpdateForms " + child.Name + "\r\n\r\n" + ex.Message;
                        MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the help text Help/EasyTeach.txt beside the program; says so when it is missing.
        /// </summary>
        public static void ShowHelp(Form Owner, int HelpType)
        {
            string file = Path.Combine(Path.Combine(Application.StartupPath, "Help"), "EasyTeach.txt");
            string text = File.Exists(file) ? File.ReadAllText(file) : "No help file is installed.";
            MessageBox.Show(Owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

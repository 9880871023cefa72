/*
 * Runs the program's main MDI window and turns every menu and toolbar command into changes of the
 * static state held by Analysis, Globals, MP85File and Settings.Default. Most commands follow one
 * pattern: change that state, rebuild all item checks and enables in UpdateMainMenu, then notify
 * other forms through Globals.UpdateForms and through five static events that this class raises
 * directly. frmMain_Load restores window bounds and calls InitForm, which resets the evaluation
 * windows, restores paths and opens the chart child; frmMain_FormClosed writes the same settings
 * back. DoOpenProject runs DoNewAnalysis, XMLLoadProject and DoLoadFile(1), in that order.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

using EasyTeach.Properties;


namespace EasyTeach
{
    /// <summary>
    /// MDI main window: owns the menus, toolbar and status bar, hosts the chart and other child
    /// forms, and reads and writes project XML files. The evaluation state itself lives in static
    /// members of Analysis, Globals and MP85File; this form changes that state, then refreshes
    /// menus and other forms.
    /// </summary>
    public class frmMain : Form
    {

        /// <summary>
        /// Used as the form's Name and as the first line of every error message box.
        /// </summary>
        private const string mClassName = "frmMain";
        /// <summary>
        /// Designer component container. Dispose releases it only when it is non-null;
        /// InitializeComponent here never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds lblStatusBarP1 and progressBarItem1. DoLoadFile, DoOpenProject, DoSaveProject and
        /// UpdateStatusBar write into these two items while long operations run.
        /// </summary>
        private DevComponents.DotNetBar.Bar StatusBar1;
        /// <summary>
        /// Shows a resource text while files load or a project opens or saves, and is set back to
        /// an empty string when the operation ends, on success or on cancel.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem lblStatusBarP1;
        /// <summary>
        /// Runs 0..100 by default. DoLoadFile temporarily sets Maximum to the number of curve files
        /// and restores 100 afterwards; UpdateStatusBar lets other classes drive it by id.
        /// </summary>
        private DevComponents.DotNetBar.ProgressBarItem progressBarItem1;
        /// <summary>
        /// Top menu strip. Four of its menus (mnuDatei, mnuAnzeige, mnuFenster, mnuArbeitsModus)
        /// rebuild all item states through DoUpdateMainMenu when they pop up; mnuTolBand and
        /// mnuHelp do not.
        /// </summary>
        private DevComponents.DotNetBar.Bar MenuBar1;
        /// <summary>
        /// File menu: new analysis, the open submenu (project or curve files), the save submenu
        /// (project, project as) and exit.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem mnuDatei;
        /// <summary>
        /// Same action as tbNewAnalysis: both call DoNewAnalysis, which clears curves, windows,
        /// band and project name.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miNewAnalysis;
        /// <summary>
        /// Calls Close, which raises FormClosed, so frmMain_FormClosed stores paths and sizes in
        /// Settings.Default before the program ends.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miDatei_Exit;

        /// <summary>
        /// View menu. DoLoadFile enables it when any read file has an ActiveFlag other than
        /// FileNone; no code in this class disables it again.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem mnuAnzeige;
        /// <summary>
        /// Enabled and disabled by UpdateMainMenu together with the curve-loading items, so the
        /// file list cannot be opened while curve loading is locked.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miAnzeige_FileList;
        private DevComponents.DotNetBar.ButtonItem miAnzeige_DatenTabelle;
        /// <summary>
        /// Window menu. UpdateMainMenu disables it as a whole in tolerance band mode and enables it
        /// in every other mode.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem mnuFenster;
        /// <summary>
        /// Although named for the window menu, InitializeComponent puts this item into the View
        /// menu. It opens the single frmAnalysisSettings child.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miFenster_Settings;
        private DevComponents.DotNetBar.Bar ToolBar1;
        /// <summary>
        /// Shares DoLoadFile(0) with miOpen_LoadMP85Files, and UpdateMainMenu always sets both to
        /// the same Enabled value.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem tbLoadFile;
        private DevComponents.DotNetBar.ButtonItem miAnzeige_RefreshGrapf;
        private DevComponents.DotNetBar.ButtonItem tbRefreshGraph;
        private DevComponents.DotNetBar.ButtonItem tbShowFileList;
        private DevComponents.DotNetBar.ButtonItem tbShowMeasVal;
        private DevComponents.DotNetBar.ButtonItem tbShowAnalysisSettings;
        /// <summary>
        /// Opens frmReport as a modal dialog. UpdateMainMenu enables it in statistics and
        /// evaluation-window modes, disables it in tolerance band and monitoring modes, and
        /// disables it for a demo licence.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miFenster_ShowReport;
        private DevComponents.DotNetBar.ButtonItem miFenster_SaveFenster;
        private DevComponents.DotNetBar.ButtonItem miFenster_LoadFenster;
        private DevComponents.DotNetBar.ButtonItem miFenster_SaveFensterAs;
        private DevComponents.DotNetBar.ButtonItem tbNewAnalysis;
        /// <summary>
        /// Its Checked state mirrors Analysis.IsFensterMode, which UpdateMainMenu copies on each
        /// rebuild; clicking it flips that flag.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miFenster_FensterMode;
        private DevComponents.DotNetBar.ButtonItem miFenster_AuswerteTyp_Statistik;
        private DevComponents.DotNetBar.ButtonItem miFenster_AuswerteTyp_Bewertung;
        /// <summary>
        /// Toolbar twin of miFenster_FensterMode. Its click handler reads this button's Checked
        /// state to decide the new value of IsFensterMode.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem tbFensterMode;
        /// <summary>
        /// Toolbar twin of miFenster_ResetFenster. UpdateMainMenu disables both in monitoring mode,
        /// and only this button is disabled separately in tolerance band mode.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem tbResetFenster;
        private DevComponents.DotNetBar.ButtonItem miFenster_ResetFenster;
        private DevComponents.DotNetBar.ButtonItem miFenster_AuswerteTyp_Ueberwachung;
        /// <summary>
        /// Mode label on the toolbar. UpdateMainMenu rebuilds its text from the resource for the
        /// current mode, plus the name of the loaded parameter or windows file where one applies.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem tbLblAuswMode;
        private DevComponents.DotNetBar.ButtonItem mnuHelp;
        private DevComponents.DotNetBar.ButtonItem miHelp_About;
        private DevComponents.DotNetBar.ButtonItem miFenster_AuswerteTyp_Toleranzband;
        /// <summary>
        /// Mode menu. UpdateMainMenu disables it whenever window-edit mode is on, so no mode change
        /// can start in the middle of editing.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem mnuArbeitsModus;
        /// <summary>
        /// This item and the next three have their Click event wired to SetAuswerteTyp, which
        /// selects the branch by the item's Name string.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miArbeitsModus_StatistikFenster;
        private DevComponents.DotNetBar.ButtonItem miArbeitsModus_BewFenster;
        private DevComponents.DotNetBar.ButtonItem miArbeitsModus_TolBand;
        private DevComponents.DotNetBar.ButtonItem miArbeitsModus_Ueberpruefung;
        /// <summary>
        /// Monitoring sub items, also handled by SetAuswerteTyp. frmMain_Load hides the statistics
        /// and tolerance band entries, and UpdateMainMenu never changes their Visible state.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miUeberpruefung_StatistikFenster;
        private DevComponents.DotNetBar.ButtonItem miUeberpruefung_BewFenster;
        private DevComponents.DotNetBar.ButtonItem miUeberpruefung_TolBand;
        /// <summary>
        /// Checked from Analysis.CurrFensterType. Enabled or disabled only in the evaluation-window
        /// block of UpdateMainMenu; in other modes it keeps its previous Enabled value.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miFenster_FensterTypeMinMax;
        private DevComponents.DotNetBar.ButtonItem miFenster_FenstertypStd;
        private DevComponents.DotNetBar.ButtonItem miFensterBearbeiten_Eckpunkte;
        private DevComponents.DotNetBar.ButtonItem miFensterBearbeiten_EinAustritt;
        /// <summary>
        /// Parameter file items. Load is enabled in evaluation-window mode and in monitoring with
        /// the Bewertung sub-mode; Save needs set windows, and Save As also needs a parameter file
        /// name.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miFenster_SaveMP85ParamXML;
        private DevComponents.DotNetBar.ButtonItem miFenster_LoadMP85ParamXML;
        private DevComponents.DotNetBar.ButtonItem miFenster_SaveAsMP85ParamXML;
        /// <summary>
        /// Tolerance band menu, enabled only while AuswModus is the tolerance band mode.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem mnuTolBand;
        private DevComponents.DotNetBar.ButtonItem miTolBand_TolBandSetzen;
        private DevComponents.DotNetBar.ButtonItem miTolBand_DelTolBand;
        private DevComponents.DotNetBar.ButtonItem miTolBand_SaveMP85ParamTolBandXML;
        /// <summary>
        /// Enabled whenever at least one curve is loaded; its check mark mirrors
        /// Globals.IsZoomMode.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem tbZoomActive;
        private DevComponents.DotNetBar.ButtonItem tbUndoZoom;
        /// <summary>
        /// Also reachable by F1 through the shortcut added in InitializeComponent.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem miHelp_ShowHelp;
        /// <summary>
        /// Checked when Settings.Default.iScaleMode is automatic. Both tbAutoScale_Click and
        /// UpdateMainMenu set this check.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem tbAutoScale;
        private DevComponents.DotNetBar.ButtonItem tbScaleSettings;
        private DevComponents.DotNetBar.ButtonItem miTolBand_ShowReport;
        private DevComponents.DotNetBar.ButtonItem miOpen;
        private DevComponents.DotNetBar.ButtonItem miOpen_LoadMP85Files;
        private DevComponents.DotNetBar.ButtonItem miOpen_Project;
        private DevComponents.DotNetBar.ButtonItem miSave;
        private DevComponents.DotNetBar.ButtonItem miSave_Project;
        private DevComponents.DotNetBar.ButtonItem miSave_ProjectAs;
        private DevComponents.DotNetBar.ButtonItem tbOpenProject;


     

        #region Variablen
        /// <summary>
        /// Base caption without a project name; opening or saving a project prefixes it with the
        /// project file name.
        /// </summary>
        private string FrmCaptionText = string.Empty;
        bool FrmIsLoading;

        bool ExitApp;
        #endregion


        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose (disposing true); the base call
            // then disposes the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.StatusBar1 = new DevComponents.DotNetBar.Bar();
            this.lblStatusBarP1 = new DevComponents.DotNetBar.LabelItem();
            this.progressBarItem1 = new DevComponents.DotNetBar.ProgressBarItem();
            this.MenuBar1 = new DevComponents.DotNetBar.Bar();
            this.mnuDatei = new DevComponents.DotNetBar.ButtonItem();
            this.miNewAnalysis = new DevComponents.DotNetBar.ButtonItem();
            this.miOpen = new DevComponents.DotNetBar.ButtonItem();
            this.miOpen_Project = new DevComponents.DotNetBar.ButtonItem();
            this.miOpen_LoadMP85Files = new DevComponents.DotNetBar.ButtonItem();
            this.miSave = new DevComponents.DotNetBar.ButtonItem();
            this.miSave_Project = new DevComponents.DotNetBar.ButtonItem();
            this.miSave_ProjectAs = new DevComponents.DotNetBar.ButtonItem();
            this.miDatei_Exit = new DevComponents.DotNetBar.ButtonItem();
            this.mnuAnzeige = new DevComponents.DotNetBar.ButtonItem();
            this.miAnzeige_FileList = new DevComponents.DotNetBar.ButtonItem();
            this.miAnzeige_DatenTabelle = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_Settings = new DevComponents.DotNetBar.ButtonItem();
            this.miAnzeige_RefreshGrapf = new DevComponents.DotNetBar.ButtonItem();
            this.mnuFenster = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_FensterTypeMinMax = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_FenstertypStd = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_FensterMode = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_ResetFenster = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_SaveFenster = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_SaveFensterAs = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_LoadFenster = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_LoadMP85ParamXML = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_SaveMP85ParamXML = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_SaveAsMP85ParamXML = new DevComponents.DotNetBar.ButtonItem();

            this.miFenster_ShowReport = new DevComponents.DotNetBar.ButtonItem();

            this.mnuTolBand = new DevComponents.DotNetBar.ButtonItem();
            this.miTolBand_TolBandSetzen = new DevComponents.DotNetBar.ButtonItem();
            this.miTolBand_DelTolBand = new DevComponents.DotNetBar.ButtonItem();
            this.miTolBand_SaveMP85ParamTolBandXML = new DevComponents.DotNetBar.ButtonItem();
            this.miTolBand_ShowReport = new DevComponents.DotNetBar.ButtonItem();
            this.mnuArbeitsModus = new DevComponents.DotNetBar.ButtonItem();
            this.miArbeitsModus_BewFenster = new DevComponents.DotNetBar.ButtonItem();
            this.miArbeitsModus_TolBand = new DevComponents.DotNetBar.ButtonItem();
            this.miArbeitsModus_StatistikFenster = new DevComponents.DotNetBar.ButtonItem();
            this.miArbeitsModus_Ueberpruefung = new DevComponents.DotNetBar.ButtonItem();
            this.miUeberpruefung_BewFenster = new DevComponents.DotNetBar.ButtonItem();
            this.miUeberpruefung_TolBand = new DevComponents.DotNetBar.ButtonItem();
            this.miUeberpruefung_StatistikFenster = new DevComponents.DotNetBar.ButtonItem();
            this.mnuHelp = new DevComponents.DotNetBar.ButtonItem();
            this.miHelp_ShowHelp = new DevComponents.DotNetBar.ButtonItem();
            this.miHelp_About = new DevComponents.DotNetBar.ButtonItem();
            this.miFensterBearbeiten_Eckpunkte = new DevComponents.DotNetBar.ButtonItem();
            this.miFensterBearbeiten_EinAustritt = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_AuswerteTyp_Statistik = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_AuswerteTyp_Ueberwachung = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_AuswerteTyp_Bewertung = new DevComponents.DotNetBar.ButtonItem();
            this.miFenster_AuswerteTyp_Toleranzband = new DevComponents.DotNetBar.ButtonItem();
            this.ToolBar1 = new DevComponents.DotNetBar.Bar();
            this.tbOpenProject = new DevComponents.DotNetBar.ButtonItem();
            this.tbLoadFile = new DevComponents.DotNetBar.ButtonItem();
            this.tbNewAnalysis = new DevComponents.DotNetBar.ButtonItem();
           
            this.tbShowFileList = new DevComponents.DotNetBar.ButtonItem();
            this.tbShowMeasVal = new DevComponents.DotNetBar.ButtonItem();
            this.tbShowAnalysisSettings = new DevComponents.DotNetBar.ButtonItem();
            this.tbRefreshGraph = new DevComponents.DotNetBar.ButtonItem();
            this.tbFensterMode = new DevComponents.DotNetBar.ButtonItem();
            this.tbResetFenster = new DevComponents.DotNetBar.ButtonItem();
            this.tbAutoScale = new DevComponents.DotNetBar.ButtonItem();
            this.tbScaleSettings = new DevComponents.DotNetBar.ButtonItem();
            this.tbZoomActive = new DevComponents.DotNetBar.ButtonItem();
            this.tbUndoZoom = new DevComponents.DotNetBar.ButtonItem();
            this.tbLblAuswMode = new DevComponents.DotNetBar.LabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // StatusBar1
            // 
            this.StatusBar1.AccessibleDescription = null;
            this.StatusBar1.AccessibleName = null;
            resources.ApplyResources(this.StatusBar1, "StatusBar1");
            this.StatusBar1.BackgroundImage = null;
            this.StatusBar1.BackgroundImageAlpha = ((byte)(255));
            this.StatusBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblStatusBarP1,
            this.progressBarItem1});
            this.StatusBar1.Name = "StatusBar1";
            this.StatusBar1.Stretch = true;
            this.StatusBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.StatusBar1.TabStop = false;
            // 
            // lblStatusBarP1
            // 
            this.lblStatusBarP1.BackColor = System.Drawing.Color.Empty;
            this.lblStatusBarP1.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.lblStatusBarP1.DividerStyle = false;
            this.lblStatusBarP1.Font = null;
            this.lblStatusBarP1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatusBarP1.Name = "lblStatusBarP1";
            this.lblStatusBarP1.PaddingBottom = 1;
            this.lblStatusBarP1.PaddingLeft = 1;
            this.lblStatusBarP1.PaddingRight = 1;
            this.lblStatusBarP1.PaddingTop = 1;
            this.lblStatusBarP1.SingleLineColor = System.Drawing.Color.White;
            this.lblStatusBarP1.Stretch = true;
            resources.ApplyResources(this.lblStatusBarP1, "lblStatusBarP1");
            this.lblStatusBarP1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.lblStatusBarP1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            // 
            // progressBarItem1
            // 
            this.progressBarItem1.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.progressBarItem1.BackgroundStyle.BorderColor.Color = System.Drawing.Color.White;
            this.progressBarItem1.ChunkColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(156)))), ((int)(((byte)(187)))));
            this.progressBarItem1.ChunkColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(233)))), ((int)(((byte)(240)))));
            this.progressBarItem1.ChunkGradientAngle = 90F;
            this.progressBarItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.progressBarItem1.Name = "progressBarItem1";
            this.progressBarItem1.RecentlyUsed = false;
            resources.ApplyResources(this.progressBarItem1, "progressBarItem1");
            this.progressBarItem1.Value = 100;
            // 
            // MenuBar1
            // 
            resources.ApplyResources(this.MenuBar1, "MenuBar1");
            this.MenuBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.MenuBar1.BackgroundImage = null;
            this.MenuBar1.BackgroundImageAlpha = ((byte)(255));
            this.MenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuDatei,
            this.mnuAnzeige,
            this.mnuFenster,
            this.mnuTolBand,
            this.mnuArbeitsModus,
            this.mnuHelp});
            this.MenuBar1.MenuBar = true;
            this.MenuBar1.Name = "MenuBar1";
            this.MenuBar1.Stretch = true;
            this.MenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.MenuBar1.TabStop = false;
            // 
            // mnuDatei
            // 
            this.mnuDatei.Name = "mnuDatei";
            this.mnuDatei.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miNewAnalysis,
            this.miOpen,
            this.miSave,
            this.miDatei_Exit});
            resources.ApplyResources(this.mnuDatei, "mnuDatei");
            this.mnuDatei.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.DoUpdateMainMenu);
            // 
            // miNewAnalysis
            // 
            this.miNewAnalysis.Icon = ((System.Drawing.Icon)(resources.GetObject("miNewAnalysis.Icon")));
            this.miNewAnalysis.Name = "miNewAnalysis";
            resources.ApplyResources(this.miNewAnalysis, "miNewAnalysis");
            this.miNewAnalysis.Click += new System.EventHandler(this.miNewAnalysis_Click);
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miOpen_Project,
            this.miOpen_LoadMP85Files});
            resources.ApplyResources(this.miOpen, "miOpen");
            // 
            // miOpen_Project
            // 
            this.miOpen_Project.Icon = ((System.Drawing.Icon)(resources.GetObject("miOpen_Project.Icon")));
            this.miOpen_Project.Name = "miOpen_Project";
            resources.ApplyResources(this.miOpen_Project, "miOpen_Project");
            this.miOpen_Project.Click += new System.EventHandler(this.miOpen_Project_Click);
            // 
            // miOpen_LoadMP85Files
            // 
            this.miOpen_LoadMP85Files.BeginGroup = true;
            this.miOpen_LoadMP85Files.Icon = ((System.Drawing.Icon)(resources.GetObject("miOpen_LoadMP85Files.Icon")));
            this.miOpen_LoadMP85Files.Name = "miOpen_LoadMP85Files";
            resources.ApplyResources(this.miOpen_LoadMP85Files, "miOpen_LoadMP85Files");
            this.miOpen_LoadMP85Files.Click += new System.EventHandler(this.miOpen_LoadMP85Files_Click);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miSave_Project,
            this.miSave_ProjectAs});
            resources.ApplyResources(this.miSave, "miSave");
            // 
            // miSave_Project
            // 
            this.miSave_Project.Icon = ((System.Drawing.Icon)(resources.GetObject("miSave_Project.Icon")));
            this.miSave_Project.Name = "miSave_Project";
            resources.ApplyResources(this.miSave_Project, "miSave_Project");
            this.miSave_Project.Click += new System.EventHandler(this.miSave_Project_Click);
            // 
            // miSave_ProjectAs
            // 
            this.miSave_ProjectAs.Icon = ((System.Drawing.Icon)(resources.GetObject("miSave_ProjectAs.Icon")));
            this.miSave_ProjectAs.Name = "miSave_ProjectAs";
            resources.ApplyResources(this.miSave_ProjectAs, "miSave_ProjectAs");
            this.miSave_ProjectAs.Click += new System.EventHandler(this.miSave_ProjectAs_Click);
            // 
            // miDatei_Exit
            // 
            this.miDatei_Exit.BeginGroup = true;
            this.miDatei_Exit.Name = "miDatei_Exit";
            resources.ApplyResources(this.miDatei_Exit, "miDatei_Exit");
            this.miDatei_Exit.Click += new System.EventHandler(this.miDatei_Exit_Click);
            // 
            // mnuAnzeige
            // 
            this.mnuAnzeige.Name = "mnuAnzeige";
            this.mnuAnzeige.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miAnzeige_FileList,
            this.miAnzeige_DatenTabelle,
            this.miFenster_Settings,
            this.miAnzeige_RefreshGrapf});
            resources.ApplyResources(this.mnuAnzeige, "mnuAnzeige");
            this.mnuAnzeige.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.DoUpdateMainMenu);
            // 
            // miAnzeige_FileList
            // 
            this.miAnzeige_FileList.Icon = ((System.Drawing.Icon)(resources.GetObject("miAnzeige_FileList.Icon")));
            this.miAnzeige_FileList.Name = "miAnzeige_FileList";
            resources.ApplyResources(this.miAnzeige_FileList, "miAnzeige_FileList");
            this.miAnzeige_FileList.Click += new System.EventHandler(this.miAnzeige_FileList_Click);
            // 
            // miAnzeige_DatenTabelle
            // 
            this.miAnzeige_DatenTabelle.Icon = ((System.Drawing.Icon)(resources.GetObject("miAnzeige_DatenTabelle.Icon")));
            this.miAnzeige_DatenTabelle.Name = "miAnzeige_DatenTabelle";
            resources.ApplyResources(this.miAnzeige_DatenTabelle, "miAnzeige_DatenTabelle");
            this.miAnzeige_DatenTabelle.Click += new System.EventHandler(this.miAnzeige_DatenTabelle_Click);
            // 
            // miFenster_Settings
            // 
            this.miFenster_Settings.Icon = ((System.Drawing.Icon)(resources.GetObject("miFenster_Settings.Icon")));
            this.miFenster_Settings.Name = "miFenster_Settings";
            resources.ApplyResources(this.miFenster_Settings, "miFenster_Settings");
            this.miFenster_Settings.Click += new System.EventHandler(this.miFenster_Settings_Click);
            // 
            // miAnzeige_RefreshGrapf
            // 
            this.miAnzeige_RefreshGrapf.BeginGroup = true;
            this.miAnzeige_RefreshGrapf.Icon = ((System.Drawing.Icon)(resources.GetObject("miAnzeige_RefreshGrapf.Icon")));
            this.miAnzeige_RefreshGrapf.Name = "miAnzeige_RefreshGrapf";
            resources.ApplyResources(this.miAnzeige_RefreshGrapf, "miAnzeige_RefreshGrapf");
            this.miAnzeige_RefreshGrapf.Click += new System.EventHandler(this.miAnzeige_RefreshGrapf_Click);
            // 
            // mnuFenster
            // 
            this.mnuFenster.Name = "mnuFenster";
            this.mnuFenster.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miFenster_FensterTypeMinMax,
            this.miFenster_FenstertypStd,
            this.miFenster_FensterMode,
            this.miFenster_ResetFenster,
            this.miFenster_SaveFenster,
            this.miFenster_SaveFensterAs,
            this.miFenster_LoadFenster,
            this.miFenster_LoadMP85ParamXML,
            this.miFenster_SaveMP85ParamXML,
            this.miFenster_SaveAsMP85ParamXML,
            this.miFenster_ShowReport});
            resources.ApplyResources(this.mnuFenster, "mnuFenster");
            this.mnuFenster.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.DoUpdateMainMenu);
            // 
            // miFenster_FensterTypeMinMax
            // 
            this.miFenster_FensterTypeMinMax.Name = "miFenster_FensterTypeMinMax";
            resources.ApplyResources(this.miFenster_FensterTypeMinMax, "miFenster_FensterTypeMinMax");
            this.miFenster_FensterTypeMinMax.Click += new System.EventHandler(this.miFenster_FensterTypeMinMax_Click);
            // 
            // miFenster_FenstertypStd
            // 
            this.miFenster_FenstertypStd.Name = "miFenster_FenstertypStd";
            resources.ApplyResources(this.miFenster_FenstertypStd, "miFenster_FenstertypStd");
            this.miFenster_FenstertypStd.Click += new System.EventHandler(this.miFenster_FenstertypStd_Click);
            // 
            // miFenster_FensterMode
            // 
            this.miFenster_FensterMode.BeginGroup = true;
            this.miFenster_FensterMode.Name = "miFenster_FensterMode";
            resources.ApplyResources(this.miFenster_FensterMode, "miFenster_FensterMode");
            this.miFenster_FensterMode.Click += new System.EventHandler(this.miFenster_FensterMode_Click);
            // 
            // miFenster_ResetFenster
            // 
            this.miFenster_ResetFenster.Icon = ((System.Drawing.Icon)(resources.GetObject("miFenster_ResetFenster.Icon")));
            this.miFenster_ResetFenster.Name = "miFenster_ResetFenster";
            resources.ApplyResources(this.miFenster_ResetFenster, "miFenster_ResetFenster");
            this.miFenster_ResetFenster.Click += new System.EventHandler(this.miFenster_ResetFenster_Click);
            // 
            // miFenster_SaveFenster
            // 
            this.miFenster_SaveFenster.BeginGroup = true;
            this.miFenster_SaveFenster.Icon = ((System.Drawing.Icon)(resources.GetObject("miFenster_SaveFenster.Icon")));
            this.miFenster_SaveFenster.Name = "miFenster_SaveFenster";
            resources.ApplyResources(this.miFenster_SaveFenster, "miFenster_SaveFenster");
            this.miFenster_SaveFenster.Click += new System.EventHandler(this.miFenster_SaveFenster_Click);
            // 
            // miFenster_SaveFensterAs
            // 
            this.miFenster_SaveFensterAs.Icon = ((System.Drawing.Icon)(resources.GetObject("miFenster_SaveFensterAs.Icon")));
            this.miFenster_SaveFensterAs.Name = "miFenster_SaveFensterAs";
            resources.ApplyResources(this.miFenster_SaveFensterAs, "miFenster_SaveFensterAs");
            this.miFenster_SaveFensterAs.Click += new System.EventHandler(this.miFenster_SaveFensterAs_Click);
            // 
            // miFenster_LoadFenster
            // 
            this.miFenster_LoadFenster.Name = "miFenster_LoadFenster";
            resources.ApplyResources(this.miFenster_LoadFenster, "miFenster_LoadFenster");
            this.miFenster_LoadFenster.Click += new System.EventHandler(this.miFenster_LoadFenster_Click);
            // 
            // miFenster_LoadMP85ParamXML
            // 
            this.miFenster_LoadMP85ParamXML.BeginGroup = true;
            this.miFenster_LoadMP85ParamXML.Name = "miFenster_LoadMP85ParamXML";
            resources.ApplyResources(this.miFenster_LoadMP85ParamXML, "miFenster_LoadMP85ParamXML");
            this.miFenster_LoadMP85ParamXML.Click += new System.EventHandler(this.miFenster_LoadMP85ParamXML_Click);
            // 
            // miFenster_SaveMP85ParamXML
            // 
            this.miFenster_SaveMP85ParamXML.Name = "miFenster_SaveMP85ParamXML";
            resources.ApplyResources(this.miFenster_SaveMP85ParamXML, "miFenster_SaveMP85ParamXML");
            this.miFenster_SaveMP85ParamXML.Click += new System.EventHandler(this.miFenster_SaveMP85ParamXML_Click);
            // 
            // miFenster_SaveAsMP85ParamXML
            // 
            this.miFenster_SaveAsMP85ParamXML.Name = "miFenster_SaveAsMP85ParamXML";
            resources.ApplyResources(this.miFenster_SaveAsMP85ParamXML, "miFenster_SaveAsMP85ParamXML");
            this.miFenster_SaveAsMP85ParamXML.Click += new System.EventHandler(this.miFenster_SaveAsMP85ParamXML_Click);
            // 
            // miFenster_ShowReport
            // 
            this.miFenster_ShowReport.BeginGroup = true;
            this.miFenster_ShowReport.Icon = ((System.Drawing.Icon)(resources.GetObject("miFenster_ShowReport.Icon")));
            this.miFenster_ShowReport.Name = "miFenster_ShowReport";
            resources.ApplyResources(this.miFenster_ShowReport, "miFenster_ShowReport");
            this.miFenster_ShowReport.Click += new System.EventHandler(this.miFenster_ShowReport_Click);
            // 
            // mnuTolBand
            // 
            this.mnuTolBand.Name = "mnuTolBand";
            this.mnuTolBand.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miTolBand_TolBandSetzen,
            this.miTolBand_DelTolBand,
            this.miTolBand_SaveMP85ParamTolBandXML,
            this.miTolBand_ShowReport});
            resources.ApplyResources(this.mnuTolBand, "mnuTolBand");
            // 
            // miTolBand_TolBandSetzen
            // 
            this.miTolBand_TolBandSetzen.Name = "miTolBand_TolBandSetzen";
            resources.ApplyResources(this.miTolBand_TolBandSetzen, "miTolBand_TolBandSetzen");
            this.miTolBand_TolBandSetzen.Click += new System.EventHandler(this.miTolBand_TolBandSetzen_Click);
            // 
            // miTolBand_DelTolBand
            // 
            this.miTolBand_DelTolBand.Name = "miTolBand_DelTolBand";
            resources.ApplyResources(this.miTolBand_DelTolBand, "miTolBand_DelTolBand");
            this.miTolBand_DelTolBand.Click += new System.EventHandler(this.miTolBand_DelTolBand_Click);
            // 
            // miTolBand_SaveMP85ParamTolBandXML
            // 
            this.miTolBand_SaveMP85ParamTolBandXML.BeginGroup = true;
            this.miTolBand_SaveMP85ParamTolBandXML.Name = "miTolBand_SaveMP85ParamTolBandXML";
            resources.ApplyResources(this.miTolBand_SaveMP85ParamTolBandXML, "miTolBand_SaveMP85ParamTolBandXML");
            this.miTolBand_SaveMP85ParamTolBandXML.Click += new System.EventHandler(this.miTolBand_SaveMP85TolBandXML_Click);
            // 
            // miTolBand_ShowReport
            // 
            this.miTolBand_ShowReport.BeginGroup = true;
            this.miTolBand_ShowReport.Icon = ((System.Drawing.Icon)(resources.GetObject("miTolBand_ShowReport.Icon")));
            this.miTolBand_ShowReport.Name = "miTolBand_ShowReport";
            resources.ApplyResources(this.miTolBand_ShowReport, "miTolBand_ShowReport");
            this.miTolBand_ShowReport.Click += new System.EventHandler(this.miTolBand_ShowReport_Click);
            // 
            // mnuArbeitsModus
            // 
            this.mnuArbeitsModus.Name = "mnuArbeitsModus";
            this.mnuArbeitsModus.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miArbeitsModus_BewFenster,
            this.miArbeitsModus_TolBand,
            this.miArbeitsModus_StatistikFenster,
            this.miArbeitsModus_Ueberpruefung});
            resources.ApplyResources(this.mnuArbeitsModus, "mnuArbeitsModus");
            this.mnuArbeitsModus.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.DoUpdateMainMenu);
            // 
            // miArbeitsModus_BewFenster
            // 
            this.miArbeitsModus_BewFenster.Name = "miArbeitsModus_BewFenster";
            resources.ApplyResources(this.miArbeitsModus_BewFenster, "miArbeitsModus_BewFenster");
            this.miArbeitsModus_BewFenster.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // miArbeitsModus_TolBand
            // 
            this.miArbeitsModus_TolBand.Name = "miArbeitsModus_TolBand";
            resources.ApplyResources(this.miArbeitsModus_TolBand, "miArbeitsModus_TolBand");
            this.miArbeitsModus_TolBand.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // miArbeitsModus_StatistikFenster
            // 
            this.miArbeitsModus_StatistikFenster.Name = "miArbeitsModus_StatistikFenster";
            resources.ApplyResources(this.miArbeitsModus_StatistikFenster, "miArbeitsModus_StatistikFenster");
            this.miArbeitsModus_StatistikFenster.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // miArbeitsModus_Ueberpruefung
            // 
            this.miArbeitsModus_Ueberpruefung.Name = "miArbeitsModus_Ueberpruefung";
            this.miArbeitsModus_Ueberpruefung.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miUeberpruefung_BewFenster,
            this.miUeberpruefung_TolBand,
            this.miUeberpruefung_StatistikFenster});
            resources.ApplyResources(this.miArbeitsModus_Ueberpruefung, "miArbeitsModus_Ueberpruefung");
            // 
            // miUeberpruefung_BewFenster
            // 
            this.miUeberpruefung_BewFenster.Name = "miUeberpruefung_BewFenster";
            resources.ApplyResources(this.miUeberpruefung_BewFenster, "miUeberpruefung_BewFenster");
            this.miUeberpruefung_BewFenster.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // miUeberpruefung_TolBand
            // 
            this.miUeberpruefung_TolBand.Name = "miUeberpruefung_TolBand";
            resources.ApplyResources(this.miUeberpruefung_TolBand, "miUeberpruefung_TolBand");
            this.miUeberpruefung_TolBand.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // miUeberpruefung_StatistikFenster
            // 
            this.miUeberpruefung_StatistikFenster.Name = "miUeberpruefung_StatistikFenster";
            resources.ApplyResources(this.miUeberpruefung_StatistikFenster, "miUeberpruefung_StatistikFenster");
            this.miUeberpruefung_StatistikFenster.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miHelp_ShowHelp,
            this.miHelp_About});
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // miHelp_ShowHelp
            // 
            this.miHelp_ShowHelp.BeginGroup = true;
            this.miHelp_ShowHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("miHelp_ShowHelp.Icon")));
            this.miHelp_ShowHelp.Name = "miHelp_ShowHelp";
            this.miHelp_ShowHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            resources.ApplyResources(this.miHelp_ShowHelp, "miHelp_ShowHelp");
            this.miHelp_ShowHelp.Click += new System.EventHandler(this.miHelp_ShowHelp_Click);
            // 
            // miHelp_About
            // 
            this.miHelp_About.BeginGroup = true;
            this.miHelp_About.Name = "miHelp_About";
            resources.ApplyResources(this.miHelp_About, "miHelp_About");
            this.miHelp_About.Click += new System.EventHandler(this.miHelp_About_Click);
            // 
            // miFensterBearbeiten_Eckpunkte
            // 
            this.miFensterBearbeiten_Eckpunkte.Name = "miFensterBearbeiten_Eckpunkte";
            resources.ApplyResources(this.miFensterBearbeiten_Eckpunkte, "miFensterBearbeiten_Eckpunkte");
            // 
            // miFensterBearbeiten_EinAustritt
            // 
            this.miFensterBearbeiten_EinAustritt.Name = "miFensterBearbeiten_EinAustritt";
            resources.ApplyResources(this.miFensterBearbeiten_EinAustritt, "miFensterBearbeiten_EinAustritt");
            // 
            // miFenster_AuswerteTyp_Statistik
            // 
            this.miFenster_AuswerteTyp_Statistik.Name = "miFenster_AuswerteTyp_Statistik";
            resources.ApplyResources(this.miFenster_AuswerteTyp_Statistik, "miFenster_AuswerteTyp_Statistik");
            this.miFenster_AuswerteTyp_Statistik.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // miFenster_AuswerteTyp_Ueberwachung
            // 
            this.miFenster_AuswerteTyp_Ueberwachung.Name = "miFenster_AuswerteTyp_Ueberwachung";
            resources.ApplyResources(this.miFenster_AuswerteTyp_Ueberwachung, "miFenster_AuswerteTyp_Ueberwachung");
            this.miFenster_AuswerteTyp_Ueberwachung.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // miFenster_AuswerteTyp_Bewertung
            // 
            this.miFenster_AuswerteTyp_Bewertung.Name = "miFenster_AuswerteTyp_Bewertung";
            resources.ApplyResources(this.miFenster_AuswerteTyp_Bewertung, "miFenster_AuswerteTyp_Bewertung");
            this.miFenster_AuswerteTyp_Bewertung.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // miFenster_AuswerteTyp_Toleranzband
            // 
            this.miFenster_AuswerteTyp_Toleranzband.Name = "miFenster_AuswerteTyp_Toleranzband";
            resources.ApplyResources(this.miFenster_AuswerteTyp_Toleranzband, "miFenster_AuswerteTyp_Toleranzband");
            this.miFenster_AuswerteTyp_Toleranzband.Click += new System.EventHandler(this.SetAuswerteTyp);
            // 
            // ToolBar1
            // 
            this.ToolBar1.AccessibleDescription = null;
            this.ToolBar1.AccessibleName = null;
            resources.ApplyResources(this.ToolBar1, "ToolBar1");
            this.ToolBar1.BackgroundImage = null;
            this.ToolBar1.BackgroundImageAlpha = ((byte)(255));
            this.ToolBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tbOpenProject,
            this.tbLoadFile,
            this.tbNewAnalysis,
         
            this.tbShowFileList,
            this.tbShowMeasVal,
            this.tbShowAnalysisSettings,
            this.tbRefreshGraph,
            this.tbFensterMode,
            this.tbResetFenster,
            this.tbAutoScale,
            this.tbScaleSettings,
            this.tbZoomActive,
            this.tbUndoZoom,
            this.tbLblAuswMode});
            this.ToolBar1.Name = "ToolBar1";
            this.ToolBar1.Stretch = true;
            this.ToolBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.ToolBar1.TabStop = false;
            // 
            // tbOpenProject
            // 
            this.tbOpenProject.Icon = ((System.Drawing.Icon)(resources.GetObject("tbOpenProject.Icon")));
            this.tbOpenProject.Name = "tbOpenProject";
            resources.ApplyResources(this.tbOpenProject, "tbOpenProject");
            this.tbOpenProject.Click += new System.EventHandler(this.tbOpenProject_Click);
            // 
            // tbLoadFile
            // 
            this.tbLoadFile.Icon = ((System.Drawing.Icon)(resources.GetObject("tbLoadFile.Icon")));
            this.tbLoadFile.Name = "tbLoadFile";
            resources.ApplyResources(this.tbLoadFile, "tbLoadFile");
            this.tbLoadFile.Click += new System.EventHandler(this.tbLoadFile_Click);
            // 
            // tbNewAnalysis
            // 
            this.tbNewAnalysis.Icon = ((System.Drawing.Icon)(resources.GetObject("tbNewAnalysis.Icon")));
            this.tbNewAnalysis.Name = "tbNewAnalysis";
            resources.ApplyResources(this.tbNewAnalysis, "tbNewAnalysis");
            this.tbNewAnalysis.Click += new System.EventHandler(this.tbNewAnalysis_Click);
            // 
            // tbShowFileList
            // 
            this.tbShowFileList.BeginGroup = true;
            this.tbShowFileList.Icon = ((System.Drawing.Icon)(resources.GetObject("tbShowFileList.Icon")));
            this.tbShowFileList.Name = "tbShowFileList";
            resources.ApplyResources(this.tbShowFileList, "tbShowFileList");
            this.tbShowFileList.Click += new System.EventHandler(this.tbShowFileList_Click);
            // 
            // tbShowMeasVal
            // 
            this.tbShowMeasVal.Icon = ((System.Drawing.Icon)(resources.GetObject("tbShowMeasVal.Icon")));
            this.tbShowMeasVal.Name = "tbShowMeasVal";
            resources.ApplyResources(this.tbShowMeasVal, "tbShowMeasVal");
            this.tbShowMeasVal.Click += new System.EventHandler(this.tbShowMeasVal_Click);
            // 
            // tbShowAnalysisSettings
            // 
            this.tbShowAnalysisSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("tbShowAnalysisSettings.Icon")));
            this.tbShowAnalysisSettings.Name = "tbShowAnalysisSettings";
            resources.ApplyResources(this.tbShowAnalysisSettings, "tbShowAnalysisSettings");
            this.tbShowAnalysisSettings.Click += new System.EventHandler(this.tbShowAnalysisSettings_Click);
            // 
            // tbRefreshGraph
            // 
            this.tbRefreshGraph.BeginGroup = true;
            this.tbRefreshGraph.Icon = ((System.Drawing.Icon)(resources.GetObject("tbRefreshGraph.Icon")));
            this.tbRefreshGraph.Name = "tbRefreshGraph";
            resources.ApplyResources(this.tbRefreshGraph, "tbRefreshGraph");
            this.tbRefreshGraph.Click += new System.EventHandler(this.tbRefreshGraph_Click);
            // 
            // tbFensterMode
            // 
            this.tbFensterMode.Icon = ((System.Drawing.Icon)(resources.GetObject("tbFensterMode.Icon")));
            this.tbFensterMode.Name = "tbFensterMode";
            resources.ApplyResources(this.tbFensterMode, "tbFensterMode");
            this.tbFensterMode.Click += new System.EventHandler(this.tbFensterMode_Click);
            // 
            // tbResetFenster
            // 
            this.tbResetFenster.Icon = ((System.Drawing.Icon)(resources.GetObject("tbResetFenster.Icon")));
            this.tbResetFenster.Name = "tbResetFenster";
            resources.ApplyResources(this.tbResetFenster, "tbResetFenster");
            this.tbResetFenster.Click += new System.EventHandler(this.tbResetFenster_Click);
            // 
            // tbAutoScale
            // 
            this.tbAutoScale.BeginGroup = true;
            this.tbAutoScale.Icon = ((System.Drawing.Icon)(resources.GetObject("tbAutoScale.Icon")));
            this.tbAutoScale.Name = "tbAutoScale";
            resources.ApplyResources(this.tbAutoScale, "tbAutoScale");
            this.tbAutoScale.Click += new System.EventHandler(this.tbAutoScale_Click);
            // 
            // tbScaleSettings
            // 
            this.tbScaleSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("tbScaleSettings.Icon")));
            this.tbScaleSettings.Name = "tbScaleSettings";
            resources.ApplyResources(this.tbScaleSettings, "tbScaleSettings");
            this.tbScaleSettings.Click += new System.EventHandler(this.tbScaleSettings_Click);
            // 
            // tbZoomActive
            // 
            this.tbZoomActive.Icon = ((System.Drawing.Icon)(resources.GetObject("tbZoomActive.Icon")));
            this.tbZoomActive.Name = "tbZoomActive";
            resources.ApplyResources(this.tbZoomActive, "tbZoomActive");
            this.tbZoomActive.Click += new System.EventHandler(this.tbZoomActive_Click);
            // 
            // tbUndoZoom
            // 
            this.tbUndoZoom.Icon = ((System.Drawing.Icon)(resources.GetObject("tbUndoZoom.Icon")));
            this.tbUndoZoom.Name = "tbUndoZoom";
            resources.ApplyResources(this.tbUndoZoom, "tbUndoZoom");
            this.tbUndoZoom.Click += new System.EventHandler(this.tbUndoZoom_Click);
            // 
            // tbLblAuswMode
            // 
            this.tbLblAuswMode.BackColor = System.Drawing.Color.PapayaWhip;
            this.tbLblAuswMode.BeginGroup = true;
            this.tbLblAuswMode.BorderType = DevComponents.DotNetBar.eBorderType.SingleLineRaised;
            this.tbLblAuswMode.DividerStyle = false;
            this.tbLblAuswMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLblAuswMode.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbLblAuswMode.Name = "tbLblAuswMode";
            this.tbLblAuswMode.PaddingBottom = 0;
            this.tbLblAuswMode.PaddingLeft = 0;
            this.tbLblAuswMode.PaddingRight = 0;
            this.tbLblAuswMode.PaddingTop = 0;
            this.tbLblAuswMode.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            resources.ApplyResources(this.tbLblAuswMode, "tbLblAuswMode");
            this.tbLblAuswMode.TextAlignment = System.Drawing.StringAlignment.Center;
            this.tbLblAuswMode.TextLineAlignment = System.Drawing.StringAlignment.Center;
            // 
            // frmMain
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ToolBar1);
            this.Controls.Add(this.MenuBar1);
            this.Controls.Add(this.StatusBar1);
            this.Font = null;
            this.IsMdiContainer = true;
            this.Name = mClassName;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.LocationChanged += new System.EventHandler(this.frmMain_LocationChanged);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.StatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        #region Events
        /// <summary>
        /// Backing field of a static event, shared by all frmMain instances. DoChangeAuswMode and
        /// DoChangeFensterTyp invoke it directly with no null check, so at least one handler must
        /// be attached before they run.
        /// </summary>
        private static FrmMeasGraphUpdateFenstertypLabelEventHandler UpdateFenstertypLabelEvent;
        /// <summary>
        /// Explicit add and remove accessors over the private static field. Other classes can only
        /// subscribe or unsubscribe, while methods of this class invoke the field directly.
        /// </summary>
        public static event FrmMeasGraphUpdateFenstertypLabelEventHandler UpdateFenstertypLabel
        {
            add
            {
                // Snapshot of the current invocation list. After a lost race it is replaced by the
                // value CompareExchange returned, so the next pass combines with the up-to-date
                // list.
                FrmMeasGraphUpdateFenstertypLabelEventHandler updateFenstertypLabelEvent = UpdateFenstertypLabelEvent;
                FrmMeasGraphUpdateFenstertypLabelEventHandler startValue;
                do
                {
                    startValue = updateFenstertypLabelEvent;
                    FrmMeasGraphUpdateFenstertypLabelEventHandler value2 = (FrmMeasGraphUpdateFenstertypLabelEventHandler)Delegate.Combine(startValue, value);
                    // Lock-free add: Combine builds a new invocation list, and CompareExchange
                    // installs it only if the field still holds startValue. If another thread
                    // changed the field in between, the loop retries with the value it found.
                    updateFenstertypLabelEvent = System.Threading.Interlocked.CompareExchange(ref UpdateFenstertypLabelEvent, value2, startValue);
                }
                while (updateFenstertypLabelEvent != startValue);
            }

            // Mirror of the add accessor, using Delegate.Remove. Removing the last handler leaves
            // the field null.
            remove
            {
                FrmMeasGraphUpdateFenstertypLabelEventHandler updateFenstertypLabelEvent = UpdateFenstertypLabelEvent;
                FrmMeasGraphUpdateFenstertypLabelEventHandler startValue;
                do
                {
                    startValue = updateFenstertypLabelEvent;
                    // Same loop for removal. Removing a handler that is not subscribed returns the
                    // same list, so the swap succeeds and the loop ends after one pass.
                    FrmMeasGraphUpdateFenstertypLabelEventHandler value2 = (FrmMeasGraphUpdateFenstertypLabelEventHandler)Delegate.Remove(startValue, value);
                    updateFenstertypLabelEvent = System.Threading.Interlocked.CompareExchange(ref UpdateFenstertypLabelEvent, value2, startValue);
                }
                while (updateFenstertypLabelEvent != startValue);
            }
        }

        /// <summary>
        /// Same compare-and-swap accessors as UpdateFenstertypLabel. DoChangeFensterMode invokes
        /// the field directly, so a handler must be attached.
        /// </summary>
        private static FrmMeasGraphUpdateAnnotationModeEventHandler UpdateAnnotationModeEvent;
        /// <summary>
        /// Raised with no arguments from DoChangeFensterMode, so handlers must read the new state
        /// from Analysis.IsFensterMode, which both toggle handlers set before the call.
        /// </summary>
        public static event FrmMeasGraphUpdateAnnotationModeEventHandler UpdateAnnotationMode
        {
            add
            {
                FrmMeasGraphUpdateAnnotationModeEventHandler updateAnnotationModeEvent = UpdateAnnotationModeEvent;
                FrmMeasGraphUpdateAnnotationModeEventHandler startValue;
                do
                {
                    startValue = updateAnnotationModeEvent;
                    FrmMeasGraphUpdateAnnotationModeEventHandler value2 = (FrmMeasGraphUpdateAnnotationModeEventHandler)Delegate.Combine(startValue, value);
                    updateAnnotationModeEvent = System.Threading.Interlocked.CompareExchange(ref UpdateAnnotationModeEvent, value2, startValue);
                }
                while (updateAnnotationModeEvent != startValue);
            }

            remove
            {
                FrmMeasGraphUpdateAnnotationModeEventHandler updateAnnotationModeEvent = UpdateAnnotationModeEvent;
                FrmMeasGraphUpdateAnnotationModeEventHandler startValue;
                do
                {
                    startValue = updateAnnotationModeEvent;
                    FrmMeasGraphUpdateAnnotationModeEventHandler value2 = (FrmMeasGraphUpdateAnnotationModeEventHandler)Delegate.Remove(startValue, value);
                    updateAnnotationModeEvent = System.Threading.Interlocked.CompareExchange(ref UpdateAnnotationModeEvent, value2, startValue);
                }
                while (updateAnnotationModeEvent != startValue);
            }
        }

        /// <summary>
        /// Raised only in DoRefreshGraph inside a try. With no handler, the null delegate call
        /// throws and the error appears as a message box instead of ending the app.
        /// </summary>
        private static FrmMeasGraphRefreshGraphEventHandler RefreshGraphEvent;
        /// <summary>
        /// Raised with no arguments from DoRefreshGraph. That method is reached from the menu and
        /// toolbar, after a mode change, after a parameter or window file load, and after a project
        /// opens.
        /// </summary>
        public static event FrmMeasGraphRefreshGraphEventHandler RefreshGraph
        {
            add
            {
                FrmMeasGraphRefreshGraphEventHandler refreshGraphEvent = RefreshGraphEvent;
                FrmMeasGraphRefreshGraphEventHandler startValue;
                do
                {
                    startValue = refreshGraphEvent;
                    FrmMeasGraphRefreshGraphEventHandler value2 = (FrmMeasGraphRefreshGraphEventHandler)Delegate.Combine(startValue, value);
                    refreshGraphEvent = System.Threading.Interlocked.CompareExchange(ref RefreshGraphEvent, value2, startValue);
                }
                while (refreshGraphEvent != startValue);
            }

            remove
            {
                FrmMeasGraphRefreshGraphEventHandler refreshGraphEvent = RefreshGraphEvent;
                FrmMeasGraphRefreshGraphEventHandler startValue;
                do
                {
                    startValue = refreshGraphEvent;
                    FrmMeasGraphRefreshGraphEventHandler value2 = (FrmMeasGraphRefreshGraphEventHandler)Delegate.Remove(startValue, value);
                    refreshGraphEvent = System.Threading.Interlocked.CompareExchange(ref RefreshGraphEvent, value2, startValue);
                }
                while (refreshGraphEvent != startValue);
            }
        }

        /// <summary>
        /// Raised with eSetZoom or eUndoZoom from the zoom buttons and from DoNewAnalysis, always
        /// with no null check.
        /// </summary>
        private static FrmMeasGraphSetZoomModeEventHandler SetZoomModeEvent;
        /// <summary>
        /// Takes one int: eSetZoom from tbZoomActive_Click, and eUndoZoom from tbUndoZoom_Click and
        /// DoNewAnalysis.
        /// </summary>
        public static event FrmMeasGraphSetZoomModeEventHandler SetZoomMode
        {
            add
            {
                FrmMeasGraphSetZoomModeEventHandler setZoomModeEvent = SetZoomModeEvent;
                FrmMeasGraphSetZoomModeEventHandler startValue;
                do
                {
                    startValue = setZoomModeEvent;
                    FrmMeasGraphSetZoomModeEventHandler value2 = (FrmMeasGraphSetZoomModeEventHandler)Delegate.Combine(startValue, value);
                    setZoomModeEvent = System.Threading.Interlocked.CompareExchange(ref SetZoomModeEvent, value2, startValue);
                }
                while (setZoomModeEvent != startValue);
            }

            remove
            {
                FrmMeasGraphSetZoomModeEventHandler setZoomModeEvent = SetZoomModeEvent;
                FrmMeasGraphSetZoomModeEventHandler startValue;
                do
                {
                    startValue = setZoomModeEvent;
                    FrmMeasGraphSetZoomModeEventHandler value2 = (FrmMeasGraphSetZoomModeEventHandler)Delegate.Remove(startValue, value);
                    setZoomModeEvent = System.Threading.Interlocked.CompareExchange(ref SetZoomModeEvent, value2, startValue);
                }
                while (setZoomModeEvent != startValue);
            }
        }

        /// <summary>
        /// The event carries no arguments, so the new mode is available only in
        /// Settings.Default.iScaleMode, which tbAutoScale_Click sets first.
        /// </summary>
        private static FrmMeasGraphSetScaleModeEventHandler SetScaleModeEvent;
        /// <summary>
        /// Raised only from tbAutoScale_Click, after iScaleMode and the button check have both been
        /// changed.
        /// </summary>
        public static event FrmMeasGraphSetScaleModeEventHandler SetScaleMode
        {
            add
            {
                FrmMeasGraphSetScaleModeEventHandler setScaleModeEvent = SetScaleModeEvent;
                FrmMeasGraphSetScaleModeEventHandler startValue;
                do
                {
                    startValue = setScaleModeEvent;
                    FrmMeasGraphSetScaleModeEventHandler value2 = (FrmMeasGraphSetScaleModeEventHandler)Delegate.Combine(startValue, value);
                    setScaleModeEvent = System.Threading.Interlocked.CompareExchange(ref SetScaleModeEvent, value2, startValue);
                }
                while (setScaleModeEvent != startValue);
            }

            remove
            {
                FrmMeasGraphSetScaleModeEventHandler setScaleModeEvent = SetScaleModeEvent;
                FrmMeasGraphSetScaleModeEventHandler startValue;
                do
                {
                    startValue = setScaleModeEvent;
                    FrmMeasGraphSetScaleModeEventHandler value2 = (FrmMeasGraphSetScaleModeEventHandler)Delegate.Remove(startValue, value);
                    setScaleModeEvent = System.Threading.Interlocked.CompareExchange(ref SetScaleModeEvent, value2, startValue);
                }
                while (setScaleModeEvent != startValue);
            }
        }
        #endregion


        #region Initialisierung
        public frmMain()
        {
            this.InitializeComponent();

            // Handlers are attached to static events of other classes, so Analysis, frmReport and
            // the child forms can drive this form's status bar and menus without a reference to
            // it. They come after InitializeComponent because both handlers touch its controls.
            Analysis.UpdateFrmMainStatusBar += UpdateStatusBar;
            frmReport.UpdateFrmMainStatusBar += UpdateStatusBar;               
            // UpdateMainMenu takes no parameters. The chart and the file list can therefore ask
            // for a menu rebuild after changes they make to the shared state.
            frmMeasGraph.UpdateFrmMainMenu += UpdateMainMenu;
            frmFileList.UpdateFrmMainMenu += UpdateMainMenu;

        }

        /// <summary>
        /// Mirror of the restore block in InitForm; a path or size added here must also be read
        /// back there. Window state, size and location are already written into Settings.Default by
        /// the move and resize handlers, and this Save persists them too.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Dateipfade in den default-Settings speichern
            Settings.Default.strMP85FilePath = MP85File.MP85FilePath;
            Settings.Default.strAnalysisParamSettingsFilePath = Analysis.AnalysisParamSettingsFilePath;

            Settings.Default.strAnalysisResultFilePath = Analysis.AnalysisResultFilePath;
            Settings.Default.strAnalysisMP85FensterXmlFilePath = Analysis.AnalysisMP85FensterXmlFilePath;
            Settings.Default.strAnalysisMP85ParamXMLFilePath = Analysis.AnalysisMP85ParamXMLFilePath;
            Settings.Default.strAnalysisMP85MeanCurveFilePath = Analysis.AnalysisMP85MeanCurveFilePath;
            Settings.Default.strProjectFilePath = Globals.CurrProjectFilePath;

            // Only these four window-size values go to Settings.Default. XMLSaveProject, by
            // contrast, stores only the two max sizes in the project.
            Settings.Default.MP85Max_xDefSize = Analysis.MP85WindowSize.xDefSize;
            Settings.Default.MP85Max_yDefSize = Analysis.MP85WindowSize.yDefSize;
            Settings.Default.MP85Max_xSize = Analysis.MP85WindowSize.xMaxSize;
            Settings.Default.MP85Max_ySize = Analysis.MP85WindowSize.yMaxSize;

            // Kept across restarts through settings, independently of whether a project is saved.
            Settings.Default.iCurrNoOfTolBandSections = Analysis.CurrNoOfTolBandSections;

            // Persists all user settings changed during the session, including iScaleMode from
            // tbAutoScale_Click and the form bounds stored by the move and resize handlers.
            Settings.Default.Save();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            //Window Status, Groeße, Position
            FrmIsLoading = true;
            // Size and location are applied before WindowState, so a form saved maximized still
            // restores to its last normal bounds.
            FormWindowState frmWindowState = Settings.Default.frmMainState;
            this.Size = Settings.Default.frmMainSize;
            this.Location = Settings.Default.frmMainLocation;
            this.WindowState = frmWindowState;

            // Runs once per start, after the bounds are applied. The chart child is opened inside
            // it, so it appears in the restored window.
            InitForm();

            // Cleared on every start, unlike the path properties that InitForm restores from
            // settings.
            Analysis.AnalysisParamSettingsXmlFileName = "";

            // Ueberwachung noch nicht implementiert
            miUeberpruefung_StatistikFenster.Visible = false;
            // Only Visible hides these two items, and UpdateMainMenu sets only their Checked
            // state, so they stay hidden for the whole session.
            miUeberpruefung_TolBand.Visible = false;
        }

        private void frmMain_LocationChanged(object sender, EventArgs e)
        {
            if (this.Location.X == -999)
            {
                // Minimized
                this.CenterToScreen();
            }

            // Only a normal-state position is stored, so maximized or minimized coordinates never
            // replace the position restored on the next start.
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.frmMainLocation = this.Location;
            }

            // Copied whenever this handler runs, so the state saved on exit is the last one seen
            // here; frmMain_Load applies it after the bounds.
            if (Settings.Default.frmMainState != WindowState)
            {
                Settings.Default.frmMainState = this.WindowState;
            }
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            // Same rule for size: only normal-state bounds are kept.
            if (this.WindowState == FormWindowState.Normal)
            {
                Settings.Default.frmMainSize = this.Size;
            }
        }
   
        private void InitForm()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            // Takes the first AssemblyCopyright attribute. The assembly must carry one, or
            // indexing [0] throws during startup.
            AssemblyCopyrightAttribute myCopyright = myAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0] as AssemblyCopyrightAttribute;

            //Titel mit VersionsInfo
            if (Globals.CurrAppLicType == (int)Globals.TAppLicenceType.eAppLic_Demo)
            {
                // The demo licence adds a "[Demo]" tag after the product name. FrmCaptionText
                // keeps this text without a project name, so DoNewAnalysis, DoOpenProject and
                // DoSaveProject can rebuild the caption from it.
                FrmCaptionText = "EASYteach [Demo] V" + Application.ProductVersion + "  " + myCopyright.Copyright;
            }
            else
            {
                FrmCaptionText = "EASYteach" + "  V" + Application.ProductVersion + "  " + myCopyright.Copyright;
            }
            this.Text = FrmCaptionText;

            //StatusBar initialisieren
            lblStatusBarP1.Text = "";
            // The bar starts empty in its default 0..100 range, the same state UpdateStatusBar id
            // 0 produces.
            progressBarItem1.Maximum = 100;
            progressBarItem1.Minimum = 0;
            progressBarItem1.Value = 0;
            
            int i;

            // Every window slot is reset by index. FensterNr equals the slot index, which
            // XMLSaveProject also writes as the fenster id.
            for (i = 0; i <= Analysis.arrMP85Fenster.GetUpperBound(0); i++)
            {
                Analysis.arrMP85Fenster[i].FensterNr = i;
                Analysis.arrMP85Fenster[i].aktiveFlag = false;
                // Every slot starts with Type 1 and Xsigma 1 and zeroed results. A project saved
                // before any window is set therefore writes these start values for every slot.
                Analysis.arrMP85Fenster[i].Type = 1;
                Analysis.arrMP85Fenster[i].ParamValue = 0;
                Analysis.arrMP85Fenster[i].xValue = 0;
                Analysis.arrMP85Fenster[i].yValue = 0;
                Analysis.arrMP85Fenster[i].Xsigma = 1;

                Analysis.arrMP85Fenster[i].CalcResult.xMaxValue = 0;
                Analysis.arrMP85Fenster[i].CalcResult.yMaxValue = 0;
                Analysis.arrMP85Fenster[i].CalcResult.xMinValue = 0;
                Analysis.arrMP85Fenster[i].CalcResult.yMinValue = 0;
                Analysis.arrMP85Fenster[i].CalcResult.xStdDevValue = 0;
                Analysis.arrMP85Fenster[i].CalcResult.yStdDevValue = 0;
            }

            // The AppData path must be resolved before CheckAppDirectorys checks or creates it.
            Globals.GetAppDataPath();
            CheckAppDirectorys();

            //DateiPfade aus den default-Settings wieder lesen 
            MP85File.MP85FilePath = Settings.Default.strMP85FilePath;
            // Each assignment here matches a write in frmMain_FormClosed. Only folders and names
            // are restored; no file is loaded from them at start.
            Analysis.AnalysisParamSettingsFilePath = Settings.Default.strAnalysisParamSettingsFilePath;

            Analysis.AnalysisResultFilePath = Settings.Default.strAnalysisResultFilePath;
            Analysis.AnalysisMP85FensterXmlFilePath = Settings.Default.strAnalysisMP85FensterXmlFilePath;
            Analysis.AnalysisMP85ParamXMLFilePath = Settings.Default.strAnalysisMP85ParamXMLFilePath;
            Analysis.AnalysisMP85MeanCurveFilePath = Settings.Default.strAnalysisMP85MeanCurveFilePath;

            // Only the project folder is restored. CurrProjectFileName is not set here, so no
            // project counts as open, and Save Project asks for a name.
            Globals.CurrProjectFilePath = Settings.Default.strProjectFilePath;

            // Max and default sizes come back from settings; an opened project can later overwrite
            // the max sizes through XMLLoadProject.
            Analysis.MP85WindowSize.xDefSize = Settings.Default.MP85Max_xDefSize;
            Analysis.MP85WindowSize.yDefSize = Settings.Default.MP85Max_yDefSize;
            Analysis.MP85WindowSize.xMaxSize = Settings.Default.MP85Max_xSize;
            Analysis.MP85WindowSize.yMaxSize = Settings.Default.MP85Max_ySize;       

            Analysis.CurrNoOfTolBandSections = Settings.Default.iCurrNoOfTolBandSections;

            // Every start begins with edit mode off, in evaluation-window mode with MinMax
            // windows. The mode is not restored from settings, only from an opened project.
            Analysis.IsFensterMode = false;

            Analysis.AuswModus = (int)Analysis.MP85AuswModus.eModusBew;
            Analysis.CurrFensterType = (int)Analysis.MP85FensterType.eFenTyp_MinMax;

            // Set before UpdateMainMenu, which copies the same flag again into this item and the
            // toolbar button.
            miFenster_FensterMode.Checked = Analysis.IsFensterMode;

            // With no windows set, UpdateMainMenu disables both save-window items and allows curve
            // loading in statistics mode.
            Analysis.IsStatFensterSet = false;

            // Menue aktualisieren
            UpdateMainMenu();         
            // The chart is opened last, after the menus reflect the start state.
            ShowFrmMeasGraph();
        }

        private void CheckAppDirectorys()
        {
            // Creates the local AppData folder if it is missing. A failure is shown in a message
            // box and startup continues.
            bool Result = false;
            try
            {
                if (Directory.Exists(Globals.AppDataPath.LocalAppData))
                {
                    Result = true;
                }
                else
                {
                    // CreateDirectory also creates any missing parent folders of the path.
                    Directory.CreateDirectory(Globals.AppDataPath.LocalAppData);
                    Result = true;
                }
            }
            catch (Exception ex)
            {
                // Shared error format of this class: class name, method name, a blank line, then
                // the exception text.
                string message = mClassName + "\r\nCheckAppDirectorys " + "\r\n\r\n" + ex.Message;
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region Aktionen
        private void ShowFrmMeasGraph()
        {
            // Creates a new chart child that fills the MDI client area; InitForm is its only
            // caller.
            frmMeasGraph childForm = new frmMeasGraph();
            // MdiParent is set before Show, so the form opens inside this container; Dock Fill
            // keeps it sized to the client area.
            childForm.MdiParent = this;
            childForm.Dock = DockStyle.Fill;
            childForm.Show();
        }

        // Benutzermenues aktualisieren
        private void DoUpdateMainMenu(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            // Shared PopupOpen handler. Rebuilding when a menu opens makes item states reflect
            // changes made anywhere, even changes not followed by an UpdateFrmMainMenu event.
            UpdateMainMenu();
        }

        /// <param name="imode">0 = Dateien per Dialog auswaehlen, sonst bereits vorhandene Dateiliste einlesen</param>
        private void DoLoadFile(int imode)
        {
            // imode 0 asks for files first. Any other value reads the list already in
            // MP85File.C85Files, as DoOpenProject does after XMLLoadProject filled it. A nonzero
            // dialog result skips reading, but the steps after the loop still run for curves
            // already in the list.
            int result;
            bool FlagInG = false;
            int InactiveFileCount = 0;
            // Palette index, kept apart from the loop and reset to 0 when it passes the end of
            // Globals.arrDefSubsetColor.
            int i = 0;

            if (imode == 0)
            {
                result = Globals.GetMP85Files();
            }
            else
            {
                result = 0;
            }

            if (result == 0)
            {
                // Resource text shown while files are read. It is cleared again after the loop
                // together with the progress range.
                lblStatusBarP1.Text = Resources.lblStatusBarP1_LeseMP85Dateien;

                // One progress step per file, e.g. 5 files give values 1 to 5 of 5.
                progressBarItem1.Maximum = MP85File.C85Files.Count;
                progressBarItem1.Value = 0;
                foreach (MP85File fi in MP85File.C85Files)
                {
                    progressBarItem1.Value += 1;                 
                    // The outcome of each file is judged below through its ActiveFlag, which the
                    // code after this call reads.
                    result = fi.ReadMeasData();
                    // Lets the status bar repaint between files while the loop runs on the UI
                    // thread.
                    Application.DoEvents();

                    // Any file flagged other than FileNone enables the View menu after the loop.
                    if (fi.ActiveFlag != (int)MP85File.eActiveFlag.FileNone)
                    {
                        FlagInG = true;
                    }

                    switch (fi.ActiveFlag)
                    {
                        // Files that are loaded but not in the graph and files already in the
                        // graph both start visible; inactive and ignored files start hidden. A
                        // FileNone file matches no case and keeps its current Graph_Visible.
                        case (int)MP85File.eActiveFlag.FileLNotG:
                            {
                                fi.Graph_Visible = 1;
                                break;
                            }
                        case (int)MP85File.eActiveFlag.FileInG:
                            {
                                fi.Graph_Visible = 1;
                                break;
                            }
                        case (int)MP85File.eActiveFlag.FileVInactive:
                            {
                                // Inactive files are counted for the single warning shown after
                                // the loop.
                                InactiveFileCount += 1;
                                fi.Graph_Visible = 0;
                                break;
                            }
                        case (int)MP85File.eActiveFlag.FileIgnore:
                            {
                                fi.Graph_Visible = 0;
                                break;
                            }
                    }

                    // The palette index wraps: with an 8-colour palette, the 9th file takes colour
                    // 0 again.
                    if (i > Globals.arrDefSubsetColor.Length - 1)
                    {
                        i = 0;
                    }

                    // Only files without a colour get a default. The index still advances, so the
                    // default depends on the file's position in the list.
                    if (fi.Graph_SubsetColor == Color.Empty)
                    {
                        fi.Graph_SubsetColor = Globals.arrDefSubsetColor[i];
                    }
                    i++;
                }
            }

            if (FlagInG)
            {
                this.mnuAnzeige.Enabled = true;
            }

            //check any mp85 files loaded?
            if (MP85File.C85Files.Count > 0)
            {
                //falls der ReferenzPoint xPos/yPos verwendet wird
                Analysis.RefPointCalc();

                // Mittelkurve berechnen
                Analysis.CalcMeanGraph();

                // The reference point and mean curve are recomputed just above, before the other
                // forms refresh.
                UpdateForms();
            }

            // Runs in every path, even when no file was read, so the menus always reflect the list
            // after the call.
            UpdateMainMenu();
          
            // One warning for all inactive files together: for example, 3 inactive files out of 10
            // give a single message box.
            if (InactiveFileCount > 0)
            {
                MessageBox.Show(Resources.frmMain_LoadMP85File_Warnung_Str_1, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //reset the StatusBar
            lblStatusBarP1.Text = "";
            // Returns the bar to the 0..100 range that UpdateStatusBar case 0 also sets.
            progressBarItem1.Maximum = 100;
            progressBarItem1.Value = 0;
        }

        private void UpdateForms()
        {
            // Called after curves are loaded, after a new analysis and after all files are
            // deleted.
            Globals.UpdateForms(15);
        }
        #endregion


        #region Events
        // ##MenuFile
        //Lade Messkurven
        private void miOpen_LoadMP85Files_Click(object sender, EventArgs e)
        {
            DoLoadFile(0);
        }

        private void miNewAnalysis_Click(object sender, EventArgs e)
        {
            DoNewAnalysis();
        }

        private void miOpen_Project_Click(object sender, EventArgs e)
        {
            DoOpenProject();
        }

        private void miSave_Project_Click(object sender, EventArgs e)
        {
            // eSaveFile writes to the current project name without a dialog when one is known;
            // Save As always asks.
            DoSaveProject((int)Analysis.eSaveAsModus.eSaveFile);
        }

        private void miSave_ProjectAs_Click(object sender, EventArgs e)
        {
            DoSaveProject((int)Analysis.eSaveAsModus.eSaveFileAs);
        }




        // Close App
        private void miDatei_Exit_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosed, so settings are saved the same way as when the window
            // is closed directly.
            Close();
        }

        //#### MenuView
        private void miAnzeige_FileList_Click(object sender, EventArgs e)
        {
            DoShowFileList();
        }

        private void miAnzeige_DatenTabelle_Click(object sender, EventArgs e)
        {
            // Opens or activates the single frmMeasData child.
            DoShowMeasValTable();
        }

        private void miAnzeige_RefreshGrapf_Click(object sender, EventArgs e)
        {
            DoRefreshGraph();
        }        

        //Anzeige Settings
        private void miFenster_Settings_Click(object sender, EventArgs e)
        {
            DoShowAnalyParamSettings();
        }

        private void miFenster_FensterTypeMinMax_Click(object sender, EventArgs e)
        {
            // The window type items only store the type and raise the label event; no redraw is
            // requested here.
            DoChangeFensterTyp((int)Analysis.MP85FensterType.eFenTyp_MinMax);
        }

        private void miFenster_FenstertypStd_Click(object sender, EventArgs e)
        {
            DoChangeFensterTyp((int)Analysis.MP85FensterType.eFenTyp_Std);
        }

       
        //##### Toleranzband
        private void miTolBand_TolBandSetzen_Click(object sender, EventArgs e)
        {

            // After the band is set or deleted, only the menu is rebuilt; no graph refresh or form
            // update is raised here.
            Analysis.SetMP85TolBand();

            UpdateMainMenu();
        }

        private void miTolBand_DelTolBand_Click(object sender, EventArgs e)
        {
            Analysis.DeleteMP85TolBand();

            UpdateMainMenu();
        }

        private void miTolBand_SaveMP85TolBandXML_Click(object sender, EventArgs e)
        {
            // Saving the band leaves TolBandSetFlag and the menus unchanged.
            Analysis.SaveMP85TolBandXmlFile((int)Analysis.eSaveAsModus.eSaveFile);
        }

        private void miTolBand_SaveAsMP85ParamTolBandXML_Click(object sender, EventArgs e)
        {
            // eSaveFileAs variant of the band save.
            Analysis.SaveMP85TolBandXmlFile((int)Analysis.eSaveAsModus.eSaveFileAs);
        }

        private void miTolBand_ShowReport_Click(object sender, EventArgs e)
        {
            // Same modal report as the window menu's report item.
            DoShowReport();
        }
        #endregion

        #region MenuEvents
        //##### Auswertemodus
        private void SetAuswerteTyp(object sender, EventArgs e)
        {
            // Shared Click handler for all mode menu items. The branch is chosen by the item's
            // Name string, so an item whose Name matches no case leaves ReqChangeScaleMode false
            // and does nothing. Keep the case labels in step with the designer names.
            string strMessage;

            bool ReqChangeScaleMode = false;
            int requestedAuswertemodus = 0;
            int requestedModus = 0;

            // The direct cast throws for a sender that is not a PopupItem; the null check covers
            // only a null sender.
            DevComponents.DotNetBar.PopupItem mnu = (DevComponents.DotNetBar.PopupItem)sender;
            if (mnu == null)
            {
                return;
            }

            switch (mnu.Name)
            {

                // Re-selecting the active mode returns before any prompt, so existing windows and
                // bands are kept. The monitoring items below have no such check and always go
                // through the prompts.
                case "miArbeitsModus_StatistikFenster":
                    {
                        //Falls bereits statistikmodus aktiv ==> exit Sub
                        if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusStat)
                        {
                            return;
                        }
                        else
                        {
                            requestedAuswertemodus = (int)Analysis.MP85AuswModus.eModusStat;
                            requestedModus = 0;  //bei statistik: ueberwacheungsModus=0
                            ReqChangeScaleMode = true;
                        }
                        break;
                    }
                case "miArbeitsModus_BewFenster":
                    {
                        //If bereits bewaertungsmodus der KreuzkorrelationsAnalyse aktiv ==> exit Sub
                        if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusBew)
                        {
                            return;
                        }
                        else
                        {
                            requestedAuswertemodus = (int)Analysis.MP85AuswModus.eModusBew;
                            requestedModus = 0; //bei statistik: ueberwacheungsModus=0
                            ReqChangeScaleMode = true;
                        }
                        break;
                    }
                case "miArbeitsModus_TolBand":
                    {
                        //If bereits toleranzband aktiv ==> exit Sub
                        if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusToleranzband)
                        {
                            return;
                        }
                        else
                        {
                            requestedAuswertemodus = (int)Analysis.MP85AuswModus.eModusToleranzband;
                            requestedModus = 0; //bei statistik: UeberwacheungsModus=0
                            // The reference point is cleared here, before the confirmation
                            // prompts, so it stays cleared even if the user then cancels.
                            Analysis.SetRefPointType((int)Analysis.MP85RefPointMode.eRefPt_noRefPoint);
                            ReqChangeScaleMode = true;
                        }
                        break;
                    }

                case "miUeberpruefung_StatistikFenster":
                    {
                        requestedAuswertemodus = (int)Analysis.MP85AuswModus.eModusUeberwachung;
                        // For monitoring, UpdateMainMenu checks both the Ueberpruefung parent item
                        // and the sub item that matches this requested UeberwModus.
                        requestedModus = (int)Analysis.MP85eUeberwMode.eUeberw_Statistik;
                        ReqChangeScaleMode = true;
                        break;
                    }
                case "miUeberpruefung_BewFenster":
                    {
                        requestedAuswertemodus = (int)Analysis.MP85AuswModus.eModusUeberwachung;
                        requestedModus = (int)Analysis.MP85eUeberwMode.eUeberw_Bewertung;
                        ReqChangeScaleMode = true;
                        break;
                    }
                case "miUeberpruefung_TolBand":
                    {
                        requestedAuswertemodus = (int)Analysis.MP85AuswModus.eModusUeberwachung;
                        requestedModus = (int)Analysis.MP85eUeberwMode.eUeberw_Toleranzband;
                        ReqChangeScaleMode = true;
                        break;
                    }
            }

            // Before a mode change, existing statistics windows and an existing tolerance band
            // each need confirmation before they are deleted. Cancelling returns before AuswModus
            // and UeberwModus are touched.
            if (ReqChangeScaleMode)
            {
                if (Analysis.IsStatFensterSet)
                {
                    strMessage = Resources.ChangeAuswerteTyp_Str1;

                    // Any answer other than OK leaves both the windows and the mode as they were.
                    if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        Analysis.DeleteMP85Fenster();
                        // The windows file name is cleared together with the windows, so the mode
                        // label built in UpdateMainMenu no longer names it.
                        Analysis.AnalysisMP85FensterXmlFileName = "";
                    }
                }

                // Checked after the windows prompt, so a user who accepts the first prompt and
                // cancels this one keeps the band but has already lost the windows.
                if (Analysis.TolBandSetFlag)
                {
                    strMessage = Resources.ChangeAuswerteTyp_Str2;

                    if (MessageBox.Show(strMessage, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        Analysis.DeleteMP85TolBand();
                        // The band file name is cleared together with the band.
                        Analysis.AnalysisMP85TolBandXmlFileName = "";
                    }
                }

                // Evaluation-window mode does not keep a displacement reference point (optWeg); it
                // is switched to no reference point.
                if (requestedAuswertemodus == (int)Analysis.MP85AuswModus.eModusBew)
                {
                    if (Analysis.RefPoint.optWeg) Analysis.SetRefPointType((int)Analysis.MP85RefPointMode.eRefPt_noRefPoint);
                }

                // Both modes are set before DoChangeAuswMode so the label event and the menu
                // rebuild see the new values. UeberwModus is 0 for the three plain modes.
                Analysis.AuswModus = requestedAuswertemodus;
                // For example, choosing the monitoring Bewertung item sets AuswModus to
                // eModusUeberwachung and UeberwModus to eUeberw_Bewertung, which UpdateMainMenu
                // shows as two check marks.
                Analysis.UeberwModus = requestedModus;
               
                //Changes the Graph settings
                DoChangeAuswMode();

                // The graph is redrawn after the label event and the menu rebuild, so it draws
                // with the new mode in place.
                DoRefreshGraph();

                //External Menus & forms refresh
                Globals.UpdateForms((int)Globals.ExterneUPdateModus.eUpdateBewFensterData);
            }
        }

        //##### menu Bewertungs-Fenster
        private void miFenster_ResetFenster_Click(object sender, EventArgs e)
        {
            DoResetFenster();
        }

        private void miFenster_FensterMode_Click(object sender, EventArgs e)
        {
            // Flips the flag from its own current value, while tbFensterMode_Click flips it from
            // the button's check; both end in DoChangeFensterMode.
            if (Analysis.IsFensterMode)
            {
                Analysis.IsFensterMode = false;
            }
            else
            {
                Analysis.IsFensterMode = true;
            }

            DoChangeFensterMode();
        }
        private void miFenster_SaveFenster_Click(object sender, EventArgs e)
        {
            // Both save-window items go through DoXmlSaveAppMP85Fenster, which returns silently
            // while no windows are set.
            DoXmlSaveAppMP85Fenster((int)Analysis.eSaveAsModus.eSaveFile);
        }

        private void miFenster_SaveFensterAs_Click(object sender, EventArgs e)
        {
            DoXmlSaveAppMP85Fenster((int)Analysis.eSaveAsModus.eSaveFileAs);
        }

        private void miFenster_LoadFenster_Click(object sender, EventArgs e)
        {
            DoXmlLoadAppMP85Fenster();
        }

        private void miFenster_LoadMP85ParamXML_Click(object sender, EventArgs e)
        {
            // The load's outcome is not looked at: the menu rebuild, label update and graph
            // refresh that follow run whatever the load did.
            Analysis.LoadMP85ParamXmlFile();

            // Menues aktualisieren
            UpdateMainMenu();

            //External Menus & forms refresh
            Globals.UpdateForms((int)Globals.ExterneUPdateModus.eUpdateFenstertypLabel);

            DoRefreshGraph();
        }

        private void miFenster_SaveMP85ParamXML_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt after saving, so a new parameter file name enables Save As and
            // appears in the mode label.
            Analysis.SaveMP85ParamXmlFile((int)Analysis.eSaveAsModus.eSaveFile);
            UpdateMainMenu();
        }

        private void miFenster_SaveAsMP85ParamXML_Click(object sender, EventArgs e)
        {
            Analysis.SaveMP85ParamXmlFile((int)Analysis.eSaveAsModus.eSaveFileAs);
            UpdateMainMenu();
        }

        private void miFenster_ShowReport_Click(object sender, EventArgs e)
        {
            DoShowReport();
        }

        #endregion


        #region foo
        private void miHelp_About_Click(object sender, EventArgs e)
        {
            // Modal with this form as owner, so it stays above the main window until closed.
            frmAbout childForm = new frmAbout();
            childForm.ShowDialog(this);
        }

        private void tbOpenProject_Click(object sender, EventArgs e)
        {
            DoOpenProject();
        }

        private void tbLoadFile_Click(object sender, EventArgs e)
        {
            DoLoadFile(0);
        }

        private void tbNewAnalysis_Click(object sender, EventArgs e)
        {
            DoNewAnalysis();
        }

        private void tbShowFileList_Click(object sender, EventArgs e)
        {
            DoShowFileList();
        }

        private void tbRefreshGraph_Click(object sender, EventArgs e)
        {
            DoRefreshGraph();
        }

        private void tbShowMeasVal_Click(object sender, EventArgs e)
        {
            DoShowMeasValTable();
        }

        private void tbShowAnalysisSettings_Click(object sender, EventArgs e)
        {
            DoShowAnalyParamSettings();
        }

        private void tbFensterMode_Click(object sender, EventArgs e)
        {
            // Inverts the button's check state, which UpdateMainMenu keeps equal to
            // Analysis.IsFensterMode. The button and the menu item therefore toggle the same flag.
            if (this.tbFensterMode.Checked)
            {
                Analysis.IsFensterMode = false;
            }
            else
            {
                Analysis.IsFensterMode = true;
            }

            DoChangeFensterMode();
        }

        private void tbResetFenster_Click(object sender, EventArgs e)
        {
            // Same path as the menu item: windows are deleted only when curves are loaded.
            DoResetFenster();
        }

        private void DoNewAnalysis()
        {
            // Resets to an empty session: curves, project name, caption, window and band data,
            // reference point and mean curve, then undoes the zoom.
            Globals.DeleteMP85Files();

            // Only the name is cleared; the folder in CurrProjectFilePath stays.
            Globals.CurrProjectFileName = "";
            Globals.IsProjectOpen = false;
            // Back to the base caption without a project name.
            this.Text = FrmCaptionText;

            // With both file names empty, the evaluation-window label in UpdateMainMenu shows no
            // file, and the parameter Save As item stays disabled.
            Analysis.AnalysisMP85FensterXmlFileName = "";
            Analysis.AnalysisMP85ParamXMLFileName = "";

            Analysis.DeleteMP85Fenster();

            // Turning edit mode off re-enables the mode menu on the next UpdateMainMenu.
            Analysis.IsFensterMode = false;
            // The threshold flag is cleared before the reference point type is reset to none.
            Analysis.RefPoint.RefThresholdFlag = false;
            Analysis.SetRefPointType((int)Analysis.MP85RefPointMode.eRefPt_noRefPoint);

            Analysis.DeleteMP85TolBand();

            // The evaluation mode itself (AuswModus and UeberwModus) is not reset here; a new
            // analysis keeps the last mode.
            Analysis.MeanCurveDisplayMode = (int)Analysis.eMeanCurveDisplayMode.eMeanCurve_ModeNone;

            // Undo is raised after all data are cleared, so handlers see an empty session.
            SetZoomModeEvent((int)Analysis.eSetZoomModus.eUndoZoom);

            UpdateMainMenu();
            UpdateForms();
        }

        private void DoDeleteAllFiles()
        {
            // Empties the list in place and deletes the windows; the project name, band, reference
            // point and mode stay.
            MP85File.C85Files.Clear();

            Analysis.DeleteMP85Fenster();

            UpdateForms();
        }
        #endregion

        #region DoEvents
        private void DoRefreshGraph()
        {
            try
            {
                RefreshGraphEvent();
            }
            catch (Exception ex)
            {
                string message = mClassName + "\r\nDoRefreshGraph " + "\r\n\r\n" + ex.Message;
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DoShowFileList()
        {
            // Single instance: an existing file list is activated instead of opening a second one.
            foreach (Form ChildForm in this.MdiChildren)
            {
                // The as cast yields null for every other child type, so only a frmFileList stops
                // the search.
                if ((ChildForm as frmFileList) != null)
                {
                    ChildForm.Activate();
                    return;
                }
            }

            // A new instance is made only when none is open. A closed MDI child leaves
            // MdiChildren, so the next call creates a fresh one.
            frmFileList frm = new frmFileList();
            frm.MdiParent = this;
            frm.TopLevel = false;
            frm.TopMost = true;
            frm.Show();
        }

        private void DoShowAnalyParamSettings()
        {
            // Same single-instance rule for the settings window.
            foreach (Form ChildForm in this.MdiChildren)
            {
                if ((ChildForm as frmAnalysisSettings) != null)
                {
                    ChildForm.Activate();
                    return;
                }
            }
            frmAnalysisSettings frm = new frmAnalysisSettings();
            frm.MdiParent = this;
            frm.TopLevel = false;
            // Unlike the file list, this child is not made TopMost.
            frm.Show();
        }

        private void DoShowMeasValTable()
        {
            // Same single-instance rule for the data table.
            foreach (Form ChildForm in this.MdiChildren)
            {
                if ((ChildForm as frmMeasData) != null)
                {
                    ChildForm.Activate();
                    return;
                }
            }
            // The data table gets TopLevel false before MdiParent, the reverse order of the other
            // two show methods.
            frmMeasData frm = new frmMeasData();
            frm.TopLevel = false;
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Aenderung der Auswertemodus ==> aendern die Titel-Beschriftung und changiert Fenstertyp
        /// </summary>
        /// <remarks></remarks>
        private void DoChangeAuswMode()
        {
            int anzFA;

            anzFA = Analysis.AnzAktiverFenster;

            // Handlers read AuswModus and UeberwModus, which SetAuswerteTyp assigned just before
            // this call.
            UpdateFenstertypLabelEvent();

            UpdateMainMenu();
        }

        private void DoChangeFensterMode()
        {
            // The caller has already flipped IsFensterMode. The menu is rebuilt first, then other
            // forms are told, then the annotation event is raised.
            UpdateMainMenu();

            //External Menus & forms refresh
            Globals.UpdateForms((int)Globals.ExterneUPdateModus.eUpdateToLbl);

            UpdateAnnotationModeEvent();
        }

        private void DoChangeFensterTyp(int FenTyp)
        {
            // The type is stored before the label event, so handlers that read it see the new
            // value.
            Analysis.CurrFensterType = FenTyp;

            UpdateFenstertypLabelEvent();

            UpdateMainMenu();
        }

        private void DoResetFenster()
        {
            // Does nothing without curves, so windows are kept until there is data.
            if (MP85File.C85Files.Count == 0)
            {
                return;
            }

            // Only the windows are deleted. Curves, band and mode stay, and the graph is not asked
            // to refresh here.
            Analysis.DeleteMP85Fenster();
            this.UpdateMainMenu();
            Globals.UpdateForms((int)Globals.ExterneUPdateModus.eUpdateMP85FensterOnly);
        }

        private void DoXmlLoadAppMP85Fenster()
        {
            int result;
            // Receives the chosen names; only the first entry is used.
            System.Collections.ArrayList FileNamesCol = new System.Collections.ArrayList(1);
            string FName;

            // A positive result means at least one name was picked; zero or less returns without
            // any change.
            result = Globals.GetFileNames(ref FileNamesCol, (int)Globals.EProgDialogModus.eXMLReadMP85Fenster);

            if (result > 0)
            {
                FName = FileNamesCol[0].ToString();
                // Zero means the windows were loaded. The name and its folder are then stored, and
                // the folder is persisted on exit through Settings.Default.
                result = Analysis.XmlLoadAppMP85Fenster(FName);
                // On a load error, the stored file name and path and IsStatFensterSet stay
                // unchanged.
                if (result != 0)
                {
                    return;
                }
                else
                {
                    Analysis.AnalysisMP85FensterXmlFileName = FName;
                    Analysis.AnalysisMP85FensterXmlFilePath = Path.GetDirectoryName(FName);
                }
            }
            else
            {
                return;
            }

            //fenster wurden gesetzt ==> baue die werte im chart rein
            Analysis.IsStatFensterSet = true;

            // Rebuilt after IsStatFensterSet becomes true, which enables the save-window items and
            // can lock curve loading in statistics mode.
            UpdateMainMenu();

            //External Menus & forms refresh
            Globals.UpdateForms((int)Globals.ExterneUPdateModus.eUpdateBewFensterData);

            DoRefreshGraph();
        }

        private void DoXmlSaveAppMP85Fenster(int Mode)
        {
            // Nothing to save until windows are set.
            if (!Analysis.IsStatFensterSet)
            {
                return;
            }

            // The mode is passed through, so Save and Save As differ only inside Analysis.
            Analysis.XmlSaveAppMP85Fenster(Mode);
        }

        private void DoShowReport()
        {
            // Shown modally without an owner argument, unlike the About dialog, which passes this
            // form.
            frmReport childForm = new frmReport();
            childForm.ShowDialog();
        }

        public void UpdateStatusBar(int UpdateId, int ProgressVal, string LabelVal)
        {
            // UpdateId selects the field. 0 clears the label and resets the bar to 0..100 at 0. 1
            // sets the label. 2, 3 and 4 set the maximum, minimum and value from ProgressVal.
            // Other ids are ignored.
            switch (UpdateId)
            {
                case 0:
                    {
                        lblStatusBarP1.Text = "";
                        progressBarItem1.Maximum = 100;
                        progressBarItem1.Minimum = 0;
                        progressBarItem1.Value = 0;
                        break;
                    }
                case 1:
                    {
                        // Case 1 uses only LabelVal, and cases 2 to 4 use only ProgressVal.
                        lblStatusBarP1.Text = LabelVal;
                        break;
                    }
                case 2:
                    {
                        progressBarItem1.Maximum = ProgressVal;
                        break;
                    }
                case 3:
                    {
                        progressBarItem1.Minimum = ProgressVal;
                        break;
                    }
                case 4:
                    {
                        progressBarItem1.Value = ProgressVal;
                        break;
                    }
            }
        }

        /// <summary>
        /// Menuepunkte im Hauptform aktualisieren
        /// </summary>
        /// <remarks></remarks>
        public void UpdateMainMenu()
        {
            // Rebuilds every menu and toolbar state from Analysis and Globals. Runs when the File,
            // View, Window and Mode menus pop up and after each action. Checks and enables are
            // reset first, then rule blocks are applied in order. Later blocks override earlier
            // ones (active-file count, demo licence, tolerance band mode), so new rules must
            // respect that order.
            miFenster_FensterMode.Checked = Analysis.IsFensterMode;
            // Both controls mirror the same flag, so either one shows the new state after the
            // other has toggled it.
            tbFensterMode.Checked = Analysis.IsFensterMode;

            // Cleared first so at most one window type and one mode item stay checked.
            miFenster_FensterTypeMinMax.Checked = false;
            miFenster_FenstertypStd.Checked = false;

            miArbeitsModus_StatistikFenster.Checked = false;
            miArbeitsModus_BewFenster.Checked = false;
            miArbeitsModus_TolBand.Checked = false;
            miArbeitsModus_Ueberpruefung.Checked = false;
            miUeberpruefung_StatistikFenster.Checked = false;
            miUeberpruefung_BewFenster.Checked = false;
            miUeberpruefung_TolBand.Checked = false;

            // Provisional enables. The monitoring block, the no-active-files rule and the
            // tolerance band block below may turn them off again.
            miFenster_FensterMode.Enabled = true;
            tbFensterMode.Enabled = true;

            // Starts disabled each time. Only the monitoring and evaluation-window blocks enable
            // it, both only with curves loaded, and a demo licence disables it at the end.
            miFenster_LoadFenster.Enabled = false;

            // All three parameter file items start disabled and are enabled only by the
            // evaluation-window case and the monitoring Bewertung rule.
            miFenster_LoadMP85ParamXML.Enabled = false;
            miFenster_SaveMP85ParamXML.Enabled = false;
            miFenster_SaveAsMP85ParamXML.Enabled = false;
            // A mode matching none of the cases below leaves the label empty.
            tbLblAuswMode.Text = "";

            // The scale mode lives in Settings.Default, not in Analysis. It survives a restart
            // through the Save call in frmMain_FormClosed.
            if (Settings.Default.iScaleMode == (int)Analysis.eScaleMode.eScaleAutomatic)
            {
                tbAutoScale.Checked = true;
            }
            else
            {
                tbAutoScale.Checked = false;
            }

            // A type matching neither case leaves both type items unchecked.
            switch (Analysis.CurrFensterType)
            {
                case (int)Analysis.MP85FensterType.eFenTyp_MinMax:
                    {
                        miFenster_FensterTypeMinMax.Checked = true;
                        break;
                    }
                case (int)Analysis.MP85FensterType.eFenTyp_Std:
                    {
                        miFenster_FenstertypStd.Checked = true;
                        break;
                    }
            }

            switch (Analysis.AuswModus)
            {
                case (int)Analysis.MP85AuswModus.eModusStat:
                    {
                        miArbeitsModus_StatistikFenster.Checked = true;
                        tbLblAuswMode.Text = Resources.tbLblAuswModeText_Stat;
                        // The report is enabled in statistics and evaluation-window modes and
                        // disabled in the other two; a demo licence turns it off again near the
                        // end.
                        miFenster_ShowReport.Enabled = true;

                        break;
                    }
                case (int)Analysis.MP85AuswModus.eModusBew:
                    {
                        miArbeitsModus_BewFenster.Checked = true;
                        miFenster_ShowReport.Enabled = true;
                        // Loading a parameter file is allowed in evaluation-window mode with no
                        // further condition.
                        miFenster_LoadMP85ParamXML.Enabled = true;

                        if (Analysis.IsStatFensterSet)
                        {
                            // Saving parameters needs set windows, because the parameters belong
                            // to those windows.
                            miFenster_SaveMP85ParamXML.Enabled = true;

                            // Save As for parameters needs both set windows and an existing
                            // parameter file name.
                            if (Analysis.AnalysisMP85ParamXMLFileName.Length > 0)
                            {
                                miFenster_SaveAsMP85ParamXML.Enabled = true;
                            }
                        }

                        // The label names the file driving the evaluation. A parameter file wins
                        // over a windows file, e.g. the label ends in "[Part7.xml]" when that
                        // parameter file is loaded.
                        if (Analysis.AnalysisMP85ParamXMLFileName.Length > 0)
                        {
                            tbLblAuswMode.Text = Resources.tbLblAuswModeText_Bew + "[" + Path.GetFileName(Analysis.AnalysisMP85ParamXMLFileName) + "]";
                        }
                        else if (Analysis.AnalysisMP85FensterXmlFileName.Length > 0)
                        {
                            // Used only when no parameter file is named; for example, a windows
                            // file Limits.xml gives the evaluation-window text followed by
                            // "[Limits.xml]".
                            tbLblAuswMode.Text = Resources.tbLblAuswModeText_Bew + "[" + Path.GetFileName(Analysis.AnalysisMP85FensterXmlFileName) + "]";
                        }
                        else
                        {
                            tbLblAuswMode.Text = Resources.tbLblAuswModeText_Bew;
                        }

                        break;
                    }

                case (int)Analysis.MP85AuswModus.eModusToleranzband:
                    {
                        miArbeitsModus_TolBand.Checked = true;
                        tbLblAuswMode.Text = Resources.tbLblAuswModeText_Toleranzb;
                        miFenster_ShowReport.Enabled = false;

                        // Tolerance band items are updated only in this mode. In every other mode
                        // mnuTolBand is disabled further down, so their old states cannot be
                        // reached.
                        if (MP85File.C85Files.Count != 0)
                        {
                            if (Analysis.TolBandSetFlag)
                            {
                                // Set and delete are mutually exclusive: with a band set, only
                                // delete and save are offered; without one, only set.
                                miTolBand_TolBandSetzen.Enabled = false;
                                miTolBand_DelTolBand.Enabled = true;
                                miTolBand_SaveMP85ParamTolBandXML.Enabled = true;
                            }
                            else
                            {
                                miTolBand_TolBandSetzen.Enabled = true;
                                miTolBand_DelTolBand.Enabled = false;
                                miTolBand_SaveMP85ParamTolBandXML.Enabled = false;
                            }
                        }
                        else
                        {
                            // With no curves, all three band items are off, whether or not a band
                            // is set.
                            miTolBand_TolBandSetzen.Enabled = false;
                            miTolBand_DelTolBand.Enabled = false;
                            miTolBand_SaveMP85ParamTolBandXML.Enabled = false;
                        }

                        break;
                    }

                case (int)Analysis.MP85AuswModus.eModusUeberwachung:
                    {
                        // Only the parent item is checked here; the sub item check comes from the
                        // UeberwModus switch below.
                        miArbeitsModus_Ueberpruefung.Checked = true;

                        // Provisional label text; the monitoring block further down replaces it,
                        // adding the windows file name when one is known.
                        tbLblAuswMode.Text = Resources.tbLblAuswModeText_Ueberw;
                        miFenster_ShowReport.Enabled = false;
                        break;
                    }
            }

            // Runs in every mode. A sub item is checked whenever UeberwModus equals its value.
            switch (Analysis.UeberwModus)
            {
                case (int)Analysis.MP85eUeberwMode.eUeberw_Statistik:
                    {
                        miUeberpruefung_StatistikFenster.Checked = true;
                        break;
                    }
                case (int)Analysis.MP85eUeberwMode.eUeberw_Bewertung:
                    {
                        miUeberpruefung_BewFenster.Checked = true;
                        break;
                    }
                case (int)Analysis.MP85eUeberwMode.eUeberw_Toleranzband:
                    {
                        miUeberpruefung_TolBand.Checked = true;
                        break;
                    }
            }

            // In monitoring mode, windows come from a file. Editing and resetting them is
            // disabled, and loading windows requires at least one curve.
            if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusUeberwachung)
            {
                if (MP85File.C85Files.Count > 0)
                {
                    miFenster_LoadFenster.Enabled = true;
                }

                miFenster_FensterMode.Enabled = false;
                tbFensterMode.Enabled = false;

                miFenster_ResetFenster.Enabled = false;
                tbResetFenster.Enabled = false;

                // Curve loading and the file list stay available in monitoring mode, whatever the
                // edit and window flags say.
                miAnzeige_FileList.Enabled = true;
                miOpen_LoadMP85Files.Enabled = true;
                tbLoadFile.Enabled = true;

                if (Analysis.AnalysisMP85FensterXmlFileName.Length > 0)
                {

                    // The monitoring label puts a space before the bracket, e.g. the monitoring
                    // text followed by " [Limits.xml]"; the evaluation-window label has no space.
                    tbLblAuswMode.Text = Resources.tbLblAuswModeText_Ueberw + " [" + Path.GetFileName(Analysis.AnalysisMP85FensterXmlFileName) + "]";
                }
                else
                {
                    tbLblAuswMode.Text = Resources.tbLblAuswModeText_Ueberw;
                }

                if (Analysis.UeberwModus == (int)Analysis.MP85eUeberwMode.eUeberw_Bewertung)
                {
                    // Monitoring with the Bewertung sub-mode also allows loading a parameter file.
                    miFenster_LoadMP85ParamXML.Enabled = true;
                }
            }
            else
            {
                // Outside monitoring this item is turned off here; the evaluation-window block
                // further down can turn it on again.
                miFenster_LoadFenster.Enabled = false;

                miFenster_FensterMode.Enabled = true;
                tbFensterMode.Enabled = true;

                miFenster_ResetFenster.Enabled = true;
                tbResetFenster.Enabled = true;

                // Curve loading locks while windows are edited, or in statistics mode once windows
                // exist. For example, statistics mode with IsStatFensterSet true and edit mode off
                // still disables all three items.
                if ((Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusStat && Analysis.IsStatFensterSet) || Analysis.IsFensterMode)
                {
                    miAnzeige_FileList.Enabled = false;
                    miOpen_LoadMP85Files.Enabled = false;
                    tbLoadFile.Enabled = false;
                }
                else
                {
                    miAnzeige_FileList.Enabled = true;
                    miOpen_LoadMP85Files.Enabled = true;
                    tbLoadFile.Enabled = true;
                }
            }

            // Window-edit mode locks the mode menu, so the evaluation mode cannot change while
            // windows are being edited.
            if (Analysis.IsFensterMode)
            {
                // Disables the whole Mode menu, including the monitoring submenu.
                mnuArbeitsModus.Enabled = false;
            }
            else
            {
                mnuArbeitsModus.Enabled = true;
            }

            if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusBew)
            {
                if (MP85File.C85Files.Count > 0)
                {
                    // In evaluation-window mode, loading windows needs at least one curve, as in
                    // monitoring mode.
                    miFenster_LoadFenster.Enabled = true;
                }

                if (Analysis.IsStatFensterSet || Analysis.IsFensterMode)
                {
                    // The window type is fixed once windows exist or while they are being edited.
                    miFenster_FensterTypeMinMax.Enabled = false;
                    miFenster_FenstertypStd.Enabled = false;
                }
                else
                {
                    miFenster_FensterTypeMinMax.Enabled = true;
                    miFenster_FenstertypStd.Enabled = true;
                }
            }

            // With no active curves, window-edit mode cannot be toggled. This overrides the
            // enables set above.
            if (MP85File.NoOfActiveMP85Files == 0)
            {
                miFenster_FensterMode.Enabled = false;
                tbFensterMode.Enabled = false;
            }

            // The save-window items follow IsStatFensterSet alone here, before the demo licence
            // rule.
            if (Analysis.IsStatFensterSet)
            {
                miFenster_SaveFensterAs.Enabled = true;
                miFenster_SaveFenster.Enabled = true;
            }
            else
            {
                miFenster_SaveFensterAs.Enabled = false;
                miFenster_SaveFenster.Enabled = false;
            }



            // The demo licence overrides every block above: windows cannot be saved or loaded, and
            // the report is off in all modes (the tolerance band report too).
            miTolBand_ShowReport.Enabled = Globals.CurrAppLicType != (int)Globals.TAppLicenceType.eAppLic_Demo;
            if (Globals.CurrAppLicType == (int)Globals.TAppLicenceType.eAppLic_Demo)
            {
                miFenster_SaveFensterAs.Enabled = false;
                miFenster_SaveFenster.Enabled = false;
                miFenster_LoadFenster.Enabled = false;

                // The window report is switched off for a demo licence regardless of the mode
                // cases above.
                miFenster_ShowReport.Enabled = false;
            }

           
            // Tolerance band mode disables the whole window menu and both window toolbar buttons.
            // It runs after the monitoring block so it wins over that block's enables.
            if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusToleranzband)
            {
                mnuFenster.Enabled = false;
                // mnuTolBand is enabled only in this branch, so band actions are reachable only in
                // tolerance band mode.
                mnuTolBand.Enabled = true;
                tbFensterMode.Enabled = false;
                tbResetFenster.Enabled = false;
            }
            else
            {
                mnuFenster.Enabled = true;
                mnuTolBand.Enabled = false;
            }

            //Zoom
            if (MP85File.C85Files.Count > 0)
            {
                // Zoom needs at least one curve; undo zoom is never disabled here.
                tbZoomActive.Enabled = true;
            }
            else
            {
                tbZoomActive.Enabled = false;
            }

            if (Globals.IsZoomMode)
            {
                // Keeps the button in step with Globals.IsZoomMode, which the zoom handlers
                // change.
                tbZoomActive.Checked = true;
            }
            else
            {
                tbZoomActive.Checked = false;
            }
        }
        #endregion


        #region GraphIO
        private void tbAutoScale_Click(object sender, EventArgs e)
        {
            // Also sets the check mark here, because UpdateMainMenu does not run until the next
            // menu opens or the next action.
            if (Settings.Default.iScaleMode == (int)Analysis.eScaleMode.eScaleAutomatic)
            {
                // The new mode is written to Settings.Default before the event, so handlers read
                // the new value; it is persisted on exit.
                Settings.Default.iScaleMode = (int)Analysis.eScaleMode.eScaleUserdefined;
                tbAutoScale.Checked = false;
            }
            else
            {
                Settings.Default.iScaleMode = (int)Analysis.eScaleMode.eScaleAutomatic;
                tbAutoScale.Checked = true;
            }

            SetScaleModeEvent();
        }

        private void tbScaleSettings_Click(object sender, EventArgs e)
        {
            // Modal dialog. After it closes, no refresh or scale event is raised here.
            frmMeasGraphSettings frmMeasGraphSettings = new frmMeasGraphSettings();
            frmMeasGraphSettings.ShowDialog();
        }

        private void tbZoomActive_Click(object sender, EventArgs e)
        {
            // The same eSetZoom request is raised in both directions. Globals.IsZoomMode is
            // changed first so handlers can read the new state.
            if (Globals.IsZoomMode)
            {
                // Leaving zoom mode raises the same eSetZoom request as entering it; the handlers
                // must read Globals.IsZoomMode to tell them apart.
                Globals.IsZoomMode = false;
                tbZoomActive.Checked = false;
            }
            else
            {
                Globals.IsZoomMode = true;
                tbZoomActive.Checked = true;
            }

            SetZoomModeEvent((int)Analysis.eSetZoomModus.eSetZoom);
        }

        private void tbUndoZoom_Click(object sender, EventArgs e)
        {
            // Undo is raised first, then zoom mode is switched off.
            SetZoomModeEvent((int)Analysis.eSetZoomModus.eUndoZoom);
            // Undo always ends zoom mode, including when zoom mode was already off.
            Globals.IsZoomMode = false;
            tbZoomActive.Checked = false;
        }
        #endregion

        #region Hilfe
        private void miHelp_ShowHelp_Click(object sender, EventArgs e)
        {
            // Opens help for the whole program, with this form passed as the parent.
            Globals.ShowHelp(this, (int)Globals.EHelpType.eHlpAll);
        }

        #endregion
        /// <summary>
        /// Asks for a project file, clears the session, reads the project XML, loads the listed
        /// curves and reapplies their saved colour and visibility.
        /// </summary>
        private void DoOpenProject()
        {
            int result;
            System.Collections.ArrayList FileNamesCol = new System.Collections.ArrayList(1);
            string FName;
            int i = 0;

            // Filled by XMLLoadProject with one CurveSettingsType per curve element, in the same
            // order the curves are added to MP85File.C85Files.
            System.Collections.ArrayList CurveSettingsListe = new System.Collections.ArrayList();

            // A positive result means at least one name was chosen; only the first is used.
            result = Globals.GetFileNames(ref FileNamesCol, (int)Globals.EProgDialogModus.eXMLReadMP85ProjectFile);

            if (result > 0)
            {
                // Resource text shown while the project loads; every exit path below clears it.
                lblStatusBarP1.Text = Resources.lblStatusBarP1_OpenProj;

                // Must run before XMLLoadProject, because the loader appends curves and tolerance
                // sections and uses their ids as list positions.
                DoNewAnalysis();

                FName = FileNamesCol[0].ToString();
                // Zero means success. A missing file (1), a wrong root (2) or a read error (-1)
                // all take the else branch.
                if (XMLLoadProject(FName, ref CurveSettingsListe) == 0)
                {
                    // Mode 1 reads the curve list the loader filled instead of asking for files.
                    DoLoadFile(1);

                    // The name and folder are stored only after the curves are read.
                    Globals.CurrProjectFileName = FName;
                    Globals.CurrProjectFilePath = Path.GetDirectoryName(FName);

                    //set the Graph settings
                    i = 0;
                    // Inside this block, Settings names this local variable, not the
                    // Properties.Settings class used elsewhere in the form.
                    Analysis.CurveSettingsType Settings;
                    // The settings list was filled in the same order as MP85File.C85Files, so
                    // position i pairs each curve with its saved settings.
                    foreach (MP85File fi in MP85File.C85Files)
                    {
                        // Assumes the settings list has an entry for each curve; the loader adds
                        // to both lists together.
                        Settings = (Analysis.CurveSettingsType)CurveSettingsListe[i];
                        switch (fi.ActiveFlag)
                        {
                            // Only for FileLNotG is the saved active flag restored. Other flags
                            // keep what ReadMeasData set, and inactive or ignored curves stay
                            // hidden.
                            case (int)MP85File.eActiveFlag.FileLNotG:
                                {
                                    // The flag stored in the project replaces FileLNotG, and the
                                    // saved visibility is applied with it.
                                    fi.ActiveFlag = Settings.ActiveFlag;
                                    fi.Graph_Visible = Settings.CurveVisibleFalg;
                                    break;
                                }
                            case (int)MP85File.eActiveFlag.FileInG:
                                {
                                    fi.Graph_Visible = Settings.CurveVisibleFalg;
                                    break;
                                }
                            case (int)MP85File.eActiveFlag.FileVInactive:
                                {
                                    // Inactive and ignored curves are hidden whatever visibility
                                    // the project stored.
                                    fi.Graph_Visible = (int)Analysis.eVisibleFlag.eInvisible;
                                    break;
                                }
                            case (int)MP85File.eActiveFlag.FileIgnore:
                                {
                                    fi.Graph_Visible = (int)Analysis.eVisibleFlag.eInvisible;
                                    break;
                                }
                        }

                        // The saved colour replaces the default assigned in DoLoadFile.
                        fi.Graph_SubsetColor = Settings.CurveColor;
                        i++;
                    }
                }
                else
                {
                    // Partially loaded data is discarded and the project stays closed.
                    DoNewAnalysis();
                    lblStatusBarP1.Text = "";
                    return;
                }
            }
            else
            {
                // Cancelled dialog: nothing was cleared, and the current session stays as it was.
                lblStatusBarP1.Text = "";
                return;
            }

            // Set only after a complete load.
            Globals.IsProjectOpen = true;
            // For example, a project saved as Line1.xml shows the caption "Line1.xml - " followed
            // by the base caption.
            this.Text = Path.GetFileName(Globals.CurrProjectFileName) + " - " + FrmCaptionText;

            //Init Analysis state
            switch (Analysis.AuswModus)
            {
                // The saved mode decides which data counts as present. Window modes mark windows
                // as set and tolerance band mode marks the band as set, because XMLSaveProject
                // writes only one of the two.
                case (int)Analysis.MP85AuswModus.eModusBew:
                    {
                        Analysis.TolBandSetFlag = false;
                        Analysis.IsStatFensterSet = true;
                        break;
                    }
                case (int)Analysis.MP85AuswModus.eModusStat:
                    {
                        Analysis.TolBandSetFlag = false;
                        Analysis.IsStatFensterSet = true;
                        break;
                    }
                case (int)Analysis.MP85AuswModus.eModusToleranzband:
                    {
                        Analysis.TolBandSetFlag = true;
                        Analysis.IsStatFensterSet = false;
                        break;
                    }
                case (int)Analysis.MP85AuswModus.eModusUeberwachung:
                    {
                        Analysis.TolBandSetFlag = false;
                        Analysis.IsStatFensterSet = true;
                        break;
                    }
                default:
                    {
                        // An unknown saved mode counts as having neither windows nor a band.
                        Analysis.TolBandSetFlag = false;
                        Analysis.IsStatFensterSet = false;
                        break;
                    }
            }

            // Rebuilt after the flags above, so the window and band items reflect the loaded
            // project.
            UpdateMainMenu();

            // The graph is redrawn once at the end, after curves, settings and flags are all in
            // place.
            DoRefreshGraph();

            lblStatusBarP1.Text = "";
        }

        private void DoSaveProject(int imode)
        {
            int result;
            System.Collections.ArrayList FileNamesCol = new System.Collections.ArrayList(1);
            string FName = "";
            bool ProjectExists = false;

            // Full path of the current project; DoNewAnalysis empties it.
            FName = Globals.CurrProjectFileName;

            // eSaveFile with a known project name overwrites it without asking. eSaveFileAs always
            // asks for a name, and any other mode value returns without saving.
            if (imode == (int)Analysis.eSaveAsModus.eSaveFile)
            {
                // For example, after Line1.xml is opened, Save writes to that same full path
                // without a dialog.
                if (FName.Length > 0)
                {
                    ProjectExists = true;
                }
                else
                {
                    ProjectExists = false;
                }
            }
            else if (imode == (int)Analysis.eSaveAsModus.eSaveFileAs)
            {
                ProjectExists = false;
            }
            else
            {
                return;
            }

            if (!ProjectExists)
            {
                // Dialog for a project file to write. A non-positive result returns without
                // writing and without changing the status bar.
                result = Globals.GetFileNames(ref FileNamesCol, (int)Globals.EProgDialogModus.eXMLWriteMP85ProjectFile);

                if (result > 0)
                {
                    FName = FileNamesCol[0].ToString();
                }
                else
                {
                    return;
                }
            }

            // Shown during the write and cleared afterwards, on success or failure.
            lblStatusBarP1.Text = Resources.lblStatusBarP1_SaveProj;
            // The project name, path and caption change only after a successful write.
            if (XMLSaveProject(FName) == 0)
            {
                // On a result of 1 or -1 none of these change, so the caption still names the
                // previous project, if any.
                Globals.CurrProjectFileName = FName;
                Globals.CurrProjectFilePath = Path.GetDirectoryName(FName);
                Globals.IsProjectOpen = true;
                this.Text = Path.GetFileName(Globals.CurrProjectFileName) + " - " + FrmCaptionText;
            }

            lblStatusBarP1.Text = "";
        }

        /// <summary>
        /// Writes the project as indented UTF-8 XML. Returns 0 on success, 1 for an empty file
        /// name, or -1 if the file cannot be created.
        /// </summary>
        private int XMLSaveProject(string FN)
        {
            MP85File fi;
            int i = 0;
            TolBandSection TolBandSec;

            // Numbers use en-US rules with '.' as separator, matching XMLLoadProject, so a file
            // reads back the same under any user locale. For example, 1234.5678 with "0.000" is
            // written as "1234.568".
            NumberFormatInfo NFIProvider = new CultureInfo("en-US", false).NumberFormat;
            // The false argument ignores user overrides of the en-US culture, and the separator is
            // set explicitly as well.
            NFIProvider.NumberDecimalSeparator = ".";

            // An empty name returns 1 before any file is created.
            if (FN.Length < 1)
            {
                return 1;
            }

            XmlTextWriter xmlWrite = null;

            try
            {
                // Creates the file or overwrites an existing one; a path or access error ends here
                // with -1 after a message box.
                xmlWrite = new XmlTextWriter(FN, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                string message = mClassName + "\r\nXMLSaveProject " + "\r\n\r\n" + ex.Message;
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }


            // Indented with two spaces per level.
            xmlWrite.Formatting = Formatting.Indented;
            xmlWrite.Indentation = 2;
            xmlWrite.IndentChar = ' ';

            // XML Schreiben
            // XML Anfang
            //
            xmlWrite.WriteStartDocument(true);

            // The second argument is the namespace URI. XMLLoadProject accepts the file only if
            // both the root name and this namespace match exactly.
            xmlWrite.WriteStartElement("easyteachfiletype", "EASYteach project");

            // Only the file name part is stored. XMLLoadProject has no case for this element, so
            // it does not influence loading.
            xmlWrite.WriteElementString("projectfilename", Path.GetFileName(FN));

            //Operationmode

            xmlWrite.WriteStartElement("opreationmode");
            // Leaf element names are matched verbatim by the switch in XMLLoadProject, including
            // spellings such as MP85File_GraphVisibe. Renaming one on either side stops that value
            // from loading. Container names such as opreationmode are not matched by the loader.
            xmlWrite.WriteElementString("auswmodus", Analysis.AuswModus.ToString());
            // Both modes are plain integers, read back with Convert.ToInt16.
            xmlWrite.WriteElementString("ueberwmodus", Analysis.UeberwModus.ToString());
            xmlWrite.WriteEndElement();

            //Referencepoint

            xmlWrite.WriteStartElement("refpoint");
            // bool.ToString writes True or False, which Convert.ToBoolean reads back.
            xmlWrite.WriteElementString("optKraft", Analysis.RefPoint.optKraft.ToString());
            xmlWrite.WriteElementString("optWeg", Analysis.RefPoint.optWeg.ToString());
            xmlWrite.WriteElementString("optNoRefP", Analysis.RefPoint.optNoRefP.ToString());
            // Three decimals: for example, 12.3456 is written as "12.346", so a reload restores
            // the rounded value.
            xmlWrite.WriteElementString("valKraft", Analysis.RefPoint.valKraft.ToString("0.000", NFIProvider));
            xmlWrite.WriteElementString("valKraftRelXPoint", Analysis.RefPoint.valKraftRelXPoint.ToString("0.000", NFIProvider));
            xmlWrite.WriteElementString("valWeg", Analysis.RefPoint.valWeg.ToString("0.000", NFIProvider));
            xmlWrite.WriteElementString("RefThresholdFlag", Analysis.RefPoint.RefThresholdFlag.ToString());
            xmlWrite.WriteElementString("RefThreshold_XAxis", Analysis.RefPoint.RefThreshold_XAxis.ToString("0.000", NFIProvider));
            // Integer mode value, read back as Int16.
            xmlWrite.WriteElementString("refPointMode", Analysis.RefPoint.RefPointMode.ToString());
            xmlWrite.WriteEndElement();

            //MP85-graph window size

            xmlWrite.WriteStartElement("mp85windowsize");
            // Only the max sizes go into the project; the default sizes stay in Settings.Default.
            xmlWrite.WriteElementString("xMaxSize", Analysis.MP85WindowSize.xMaxSize.ToString("0.000", NFIProvider));
            xmlWrite.WriteElementString("yMaxSize", Analysis.MP85WindowSize.yMaxSize.ToString("0.000", NFIProvider));
            xmlWrite.WriteEndElement();

            //File Settings

            i = 0;
            // Ids run 0, 1, 2 in list order. The loader uses them as positions in
            // MP85File.C85Files and in its settings list.
            foreach (MP85File loopTo in MP85File.C85Files)
            {
                fi = loopTo;
                xmlWrite.WriteStartElement("MP85File");
                // The id counts from 0 in list order, not from the curve's own index.
                xmlWrite.WriteAttributeString("id", i.ToString());

                //FileName
                xmlWrite.WriteElementString("MP85File_Name", fi.FileName);

                //Aktive Flag
                xmlWrite.WriteElementString("MP85File_ActiveFlag", fi.ActiveFlag.ToString());

                //SubsetColor
                xmlWrite.WriteElementString("MP85File_GraphSubsetColor", fi.Graph_SubsetColor.ToArgb().ToString());

                //Graph visible
                xmlWrite.WriteElementString("MP85File_GraphVisibe", fi.Graph_Visible.ToString());

                // Closes the MP85File element before the next curve starts.
                xmlWrite.WriteEndElement();
                i++;
            }


            // Windows are written in every mode except tolerance band, and the band only in that
            // mode. DoOpenProject derives IsStatFensterSet and TolBandSetFlag from the saved mode
            // to match.
            if (Analysis.AuswModus != (int)Analysis.MP85AuswModus.eModusToleranzband)
            {
                // Fenster
                i = 0;
                // Every slot is written, active or not, with the id equal to the slot index.
                while(i <= Analysis.arrMP85Fenster.GetUpperBound(0))
                {
                    //Fensterattributes
                    xmlWrite.WriteStartElement("fenster");
                    // The id attribute selects the array slot on load, and fensternr is restored
                    // separately from its own element.
                    xmlWrite.WriteAttributeString("id", i.ToString());

                    xmlWrite.WriteElementString("fensternr", Analysis.arrMP85Fenster[i].FensterNr.ToString());
                    // Booleans are written as True or False and read back with Convert.ToBoolean.
                    xmlWrite.WriteElementString("aktiveflag", Analysis.arrMP85Fenster[i].aktiveFlag.ToString());
                    xmlWrite.WriteElementString("beweditflag", Analysis.arrMP85Fenster[i].BewEditFlag.ToString());
                    xmlWrite.WriteElementString("type", Analysis.arrMP85Fenster[i].Type.ToString());
                    xmlWrite.WriteElementString("paramvalue", Analysis.arrMP85Fenster[i].ParamValue.ToString());
                    // Point values use the provider without a fixed format, so they keep full
                    // precision. The results below are written with three decimals.
                    xmlWrite.WriteElementString("xpointvalue", Analysis.arrMP85Fenster[i].xValue.ToString(NFIProvider));
                    xmlWrite.WriteElementString("ypointvalue", Analysis.arrMP85Fenster[i].yValue.ToString(NFIProvider));
                    xmlWrite.WriteElementString("xminvalue", Analysis.arrMP85Fenster[i].CalcResult.xMinValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("xmaxvalue", Analysis.arrMP85Fenster[i].CalcResult.xMaxValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("yminvalue", Analysis.arrMP85Fenster[i].CalcResult.yMinValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("ymaxvalue", Analysis.arrMP85Fenster[i].CalcResult.yMaxValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("xstddevvalue", Analysis.arrMP85Fenster[i].CalcResult.xStdDevValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("ystddevvalue", Analysis.arrMP85Fenster[i].CalcResult.yStdDevValue.ToString("0.000", NFIProvider));
                    // Two decimals, e.g. 3 is written as "3.00".
                    xmlWrite.WriteElementString("Xsigma", Analysis.arrMP85Fenster[i].Xsigma.ToString("0.00", NFIProvider));
                    xmlWrite.WriteElementString("ystddevvalue", Analysis.arrMP85Fenster[i].CalcResult.yStdDevValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("Xsigma", Analysis.arrMP85Fenster[i].Xsigma.ToString("0.00", NFIProvider));

                    //only in Bew mode
                    xmlWrite.WriteElementString("BewModus", Analysis.arrMP85Fenster[i].BewResult.Modus.ToString());
                    // Point coordinates are rounded to three decimals; for example, 0.0004 is
                    // written as "0.000".
                    xmlWrite.WriteElementString("BewP1X", Analysis.arrMP85Fenster[i].BewResult.Point1.xValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("BewP1Y", Analysis.arrMP85Fenster[i].BewResult.Point1.yValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("BewP2X", Analysis.arrMP85Fenster[i].BewResult.Point2.xValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("BewP2Y", Analysis.arrMP85Fenster[i].BewResult.Point2.yValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("BewP3X", Analysis.arrMP85Fenster[i].BewResult.Point3.xValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("BewP3Y", Analysis.arrMP85Fenster[i].BewResult.Point3.yValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("BewP4X", Analysis.arrMP85Fenster[i].BewResult.Point4.xValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("BewP4Y", Analysis.arrMP85Fenster[i].BewResult.Point4.yValue.ToString("0.000", NFIProvider));
                    // Integer point numbers, read back with Convert.ToInt32.
                    xmlWrite.WriteElementString("InOutPointNr1", Analysis.arrMP85Fenster[i].BewResult.InOutPointNr1.ToString());
                    xmlWrite.WriteElementString("InOutPointNr2", Analysis.arrMP85Fenster[i].BewResult.InOutPointNr2.ToString());
                    xmlWrite.WriteElementString("InOutPointNr3", Analysis.arrMP85Fenster[i].BewResult.InOutPointNr3.ToString());
                    xmlWrite.WriteElementString("InOutPointNr4", Analysis.arrMP85Fenster[i].BewResult.InOutPointNr4.ToString());

                    xmlWrite.WriteEndElement();

                    i++;
                }
            }


            //#### Toleranzband
            if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusToleranzband)
            {
                i = 0;
                xmlWrite.WriteStartElement("Toleranzband");
                // Both values are written as integers and read back with Convert.ToInt16.
                xmlWrite.WriteElementString("TolBandType", Analysis.CurrTolBandType.ToString());
                xmlWrite.WriteElementString("NoOfTolBandSections", Analysis.CurrNoOfTolBandSections.ToString());

                // Every section in the list is written, active or not, with ids counting from 0 in
                // list order.
                foreach (TolBandSection loopTo1 in Analysis.arrMP85TolBand)
                {
                    TolBandSec = loopTo1;

                    xmlWrite.WriteStartElement("Section");
                    xmlWrite.WriteAttributeString("id", i.ToString());
                    // Written as True or False, like the window flags.
                    xmlWrite.WriteElementString("SectionAktiveFlag", TolBandSec.aktiveFlag.ToString());
                    xmlWrite.WriteElementString("X1Value", TolBandSec.X1Value.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("X2Value", TolBandSec.X2Value.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("X1ValueIdx", TolBandSec.X1ValueIdx.ToString());
                    xmlWrite.WriteElementString("X2ValueIdx", TolBandSec.X2ValueIdx.ToString());
                    xmlWrite.WriteElementString("posDeltaYValue", TolBandSec.posDeltaYValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("negDeltaYValue", TolBandSec.negDeltaYValue.ToString("0.000", NFIProvider));
                    xmlWrite.WriteElementString("NoOfPoints", TolBandSec.NoOfPoints.ToString());

                    xmlWrite.WriteEndElement();

                    i++;
                }

                // TolData is always written inside the tolerance band element, as an empty element
                // when there is no curve data.
                xmlWrite.WriteStartElement("TolData");
                if (Analysis.arrTolBandCurveData != null)
                {
                    i = 0;
                    // Each row i holds x, upper y and lower y. XMLLoadProject restores only rows 0
                    // to 31.
                    for (; i <= Analysis.arrTolBandCurveData.GetUpperBound(0); i++)
                    {
                        //BasePoint attributes
                        xmlWrite.WriteStartElement("BasePoint");
                        // The row index becomes the id; XMLLoadProject addresses its buffer rows
                        // by it.
                        xmlWrite.WriteAttributeString("id", i.ToString());
                        xmlWrite.WriteElementString("valxdata", Analysis.arrTolBandCurveData[i, 0].ToString("0.000", NFIProvider));
                        xmlWrite.WriteElementString("valyUpperdata", Analysis.arrTolBandCurveData[i, 1].ToString("0.000", NFIProvider));
                        xmlWrite.WriteElementString("valyLowerdata", Analysis.arrTolBandCurveData[i, 2].ToString("0.000", NFIProvider));
                        xmlWrite.WriteEndElement();
                    }
                }
                // Closes TolData first, then the Toleranzband element.
                xmlWrite.WriteEndElement();

                xmlWrite.WriteEndElement();
            }

            // Closes the root element opened with the namespace.
            xmlWrite.WriteEndElement();

            //
            //XML Ende
            xmlWrite.WriteEndDocument();

            // Close flushes the buffered output into the file.
            xmlWrite.Close();

            // Zero is returned only after the writer is closed and the file is complete.
            return 0;
        }

        /// <summary>
        /// Reads a project written by XMLSaveProject into Analysis and MP85File.C85Files, and fills
        /// CSList with one CurveSettingsType per curve. Returns 0 on success, 1 if the file does
        /// not exist, 2 if the root element is not found within the first 3 lines, and -1 on any
        /// read or conversion error after showing a message box. Values applied before an error
        /// stay applied.
        /// </summary>
        private int XMLLoadProject(string FN, ref System.Collections.ArrayList CSList)
        {
            MP85File fi;
            Analysis.CurveSettingsType CurveSettings;
            TolBandSection TolBandSec;

            int i = 0;
            // This counter and the three below hold -1 until the matching container element is
            // read, so leaf values that come before any container are skipped.
            int MP85FileNr = -1;
            int fenNr = -1;
            int TolBandSecNr = -1;
            int TolBandBasePtNr = -1;
            // Becomes true once the root element with the right name and namespace is found.
            bool XMLSchemaOK = false;
            string strValue = string.Empty;

            NumberFormatInfo NFIProvider = new CultureInfo("en-US", false).NumberFormat;
            NFIProvider.NumberDecimalSeparator = ".";

            // Returns 1 before any reader is opened.
            if (!File.Exists(FN))
            {
                return 1;
            }

            XmlTextReader xmlRead = null;

            try
            {
                // Opening the reader does not read yet; a malformed file throws inside the loop
                // and is caught below.
                xmlRead = new XmlTextReader(FN);
                // With no resolver, external entities or DTDs referenced by the file are not
                // fetched.
                xmlRead.XmlResolver = null;

                // Flat scan: every node is matched by its name alone, whatever its parent.
                // Container elements (MP85File, fenster, Section, BasePoint) only set the current
                // id, and the leaf values that follow go to the item with that id.
                while (xmlRead.Read())
                {
                    i++;

                    // Die Projektkennung muss innerhalb der ersten 3 Zeilen stehen, sonst ungueltige Datei
                    if (!XMLSchemaOK)
                    {
                        if (xmlRead.LineNumber > 3)
                        {
                            return 2;
                        }

                        if (xmlRead.NodeType == XmlNodeType.Element && xmlRead.Name == "easyteachfiletype" && xmlRead.NamespaceURI == "EASYteach project")
                        {
                            XMLSchemaOK = true;
                        }
                    }

                    Console.WriteLine(xmlRead.Name);

                    switch (xmlRead.Name)
                    {
                        //#### Operationmode
                        case "auswmodus":
                            {
                                // On the start tag, ReadString takes the text and leaves the
                                // reader on the end tag, which the loop's next Read steps past, so
                                // a leaf's end tag never reaches this switch.
                                if (HasXmlContent(xmlRead))
                                {
                                    // Convert.ToInt16 limits the mode to -32768..32767. A larger
                                    // value or a non-number throws, and the load ends with -1.
                                    Analysis.AuswModus = Convert.ToInt16(xmlRead.ReadString(), NFIProvider);
                                }

                                // The tolerance band curve buffer is created with 32 rows when the
                                // mode element is read. auswmodus must come before TolData, as
                                // XMLSaveProject writes it. Otherwise the base points find no
                                // buffer and are skipped.
                                if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusToleranzband)
                                {
                                    // Column 0 holds x, column 1 the upper y and column 2 the
                                    // lower y, as XMLSaveProject writes them.
                                    Analysis.arrTolBandCurveData = new double[32, 3];
                                }
                                break;
                            }
                        case "ueberwmodus":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    // As with auswmodus, a missing element leaves the current
                                    // value unchanged.
                                    Analysis.UeberwModus = Convert.ToInt16(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }

                        //#### RefPoint
                        case "optKraft":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    // Convert.ToBoolean accepts True or False in any letter case;
                                    // other text throws, and the load ends with -1.
                                    Analysis.RefPoint.optKraft = Convert.ToBoolean(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "optWeg":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    Analysis.RefPoint.optWeg = Convert.ToBoolean(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "optNoRefP":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    Analysis.RefPoint.optNoRefP = Convert.ToBoolean(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "valKraft":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    // With the en-US provider, '.' is the decimal point and ',' a
                                    // group separator, so "12,500" is read as 12500, not 12.5.
                                    Analysis.RefPoint.valKraft = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "valKraftRelXPoint":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    Analysis.RefPoint.valKraftRelXPoint = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "valWeg":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    Analysis.RefPoint.valWeg = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "RefThresholdFlag":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    Analysis.RefPoint.RefThresholdFlag = Convert.ToBoolean(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "RefThreshold_XAxis":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    Analysis.RefPoint.RefThreshold_XAxis = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "refPointMode":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    // The mode is assigned directly to RefPointMode;
                                    // SetRefPointType is not called during loading.
                                    Analysis.RefPoint.RefPointMode = Convert.ToInt16(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }

                        //#### MP85 Windowsize
                        case "xMaxSize":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    // Overwrites the max size restored from settings at start; the
                                    // default sizes keep their settings values.
                                    Analysis.MP85WindowSize.xMaxSize = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "yMaxSize":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    Analysis.MP85WindowSize.yMaxSize = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }

                        //#### MP85 File Settings
                        case "MP85File":
                            {
                                // A new curve entry is added only when the id changes. So
                                // MP85File.C85Files and CSList always grow together and stay
                                // index-aligned for the leaf cases below.
                                if (xmlRead.IsStartElement() && MP85FileNr != Convert.ToInt16(xmlRead.GetAttribute("id")))
                                {
                                    // Convert.ToInt16 of a missing id (null) gives 0, so an
                                    // MP85File element without an id counts as id 0.
                                    MP85FileNr = Convert.ToInt16(xmlRead.GetAttribute("id"));

                                    // Placeholder with an empty name; MP85File_Name fills it in
                                    // later.
                                    MP85File.C85Files.Add(new MP85File("", MP85FileNr));
                                    // A fresh settings entry holds default values until the leaf
                                    // cases below fill it.
                                    CSList.Add(new Analysis.CurveSettingsType());
                                }
                                break;
                            }
                        case "MP85File_Name":
                            {
                                if (!IsValidMP85FileNode(xmlRead, MP85FileNr))
                                {
                                    break;
                                }

                                // Read before the existence check, so the text is consumed even
                                // when the file is missing.
                                strValue = xmlRead.ReadString();
                                // A listed file that no longer exists keeps the empty name from
                                // the placeholder.
                                if (!File.Exists(strValue))
                                {
                                    break;
                                }

                                // The id is used as a list position, which matches only when ids
                                // start at 0 and rise by one, as XMLSaveProject writes them.
                                fi = (MP85File)MP85File.C85Files[MP85FileNr];
                                fi.FileName = strValue;
                                // Idx is 1-based: id 0 gets Idx 1.
                                fi.Idx = MP85FileNr + 1;
                                break;
                            }
                        case "MP85File_ActiveFlag":
                            {
                                if (IsValidMP85FileNode(xmlRead, MP85FileNr))
                                {
                                    // The entry is copied out of the ArrayList, changed and stored
                                    // back. If CurveSettingsType is a value type, leaving out the
                                    // store-back would lose the change.
                                    CurveSettings = (Analysis.CurveSettingsType)CSList[MP85FileNr];
                                    // No provider here; integer text has no decimal separator to
                                    // interpret.
                                    CurveSettings.ActiveFlag = Convert.ToInt16(xmlRead.ReadString());
                                    CSList[MP85FileNr] = CurveSettings;
                                }
                                break;
                            }
                        case "MP85File_GraphSubsetColor":
                            {
                                if (IsValidMP85FileNode(xmlRead, MP85FileNr))
                                {
                                    CurveSettings = (Analysis.CurveSettingsType)CSList[MP85FileNr];
                                    // The colour is rebuilt from the signed ARGB integer written
                                    // by ToArgb. For example, -65536 is opaque red.
                                    CurveSettings.CurveColor = Color.FromArgb(Convert.ToInt32(xmlRead.ReadString()));
                                    CSList[MP85FileNr] = CurveSettings;
                                }
                                break;
                            }
                        case "MP85File_GraphVisibe":
                            {
                                if (IsValidMP85FileNode(xmlRead, MP85FileNr))
                                {
                                    CurveSettings = (Analysis.CurveSettingsType)CSList[MP85FileNr];
                                    // Stored into CurveVisibleFalg and applied by DoOpenProject
                                    // only for curves whose flag is FileLNotG or FileInG.
                                    CurveSettings.CurveVisibleFalg = Convert.ToInt16(xmlRead.ReadString());
                                    CSList[MP85FileNr] = CurveSettings;
                                }
                                break;
                            }

                        //#### Fenster
                        case "fenster":
                            {
                                // fenNr comes from the id attribute and is used directly as the
                                // index into arrMP85Fenster.
                                if (xmlRead.IsStartElement())
                                {
                                    fenNr = Convert.ToInt16(xmlRead.GetAttribute("id"));
                                }
                                break;
                            }
                        case "fensternr":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    // Overwrites the FensterNr that InitForm set to the slot index
                                    // with the value from the file.
                                    Analysis.arrMP85Fenster[fenNr].FensterNr = Convert.ToInt32(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "aktiveflag":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    // Written as True or False by XMLSaveProject; other text
                                    // throws.
                                    Analysis.arrMP85Fenster[fenNr].aktiveFlag = Convert.ToBoolean(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "beweditflag":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewEditFlag = Convert.ToBoolean(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "type":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    // The window type is read as Int16 and stored in Type.
                                    Analysis.arrMP85Fenster[fenNr].Type = Convert.ToInt16(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "paramvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    // Parsed with the en-US provider, so the text must use '.' as
                                    // its decimal point.
                                    Analysis.arrMP85Fenster[fenNr].ParamValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "xpointvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].xValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "ypointvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].yValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "xminvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].CalcResult.xMinValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "xmaxvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].CalcResult.xMaxValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "yminvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].CalcResult.yMinValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "ymaxvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].CalcResult.yMaxValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "xstddevvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].CalcResult.xStdDevValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "ystddevvalue":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].CalcResult.yStdDevValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "Xsigma":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].Xsigma = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "BewModus":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    // Integer mode of the evaluation result, read without a
                                    // provider.
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Modus = Convert.ToInt16(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "BewP1X":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Point1.xValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "BewP1Y":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Point1.yValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "BewP2X":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Point2.xValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "BewP2Y":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Point2.yValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "BewP3X":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Point3.xValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "BewP3Y":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Point3.yValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "BewP4X":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Point4.xValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "BewP4Y":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.Point4.yValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "InOutPointNr1":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    // The four point numbers are read as Int32, unlike most other
                                    // integers here, which are read as Int16.
                                    Analysis.arrMP85Fenster[fenNr].BewResult.InOutPointNr1 = Convert.ToInt32(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "InOutPointNr2":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.InOutPointNr2 = Convert.ToInt32(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "InOutPointNr3":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.InOutPointNr3 = Convert.ToInt32(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "InOutPointNr4":
                            {
                                if (IsValidFensterNode(xmlRead, fenNr))
                                {
                                    Analysis.arrMP85Fenster[fenNr].BewResult.InOutPointNr4 = Convert.ToInt32(xmlRead.ReadString());
                                }
                                break;
                            }

                        //#### Toleranzband
                        case "TolBandType":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    // Type and section count are read with the provider, like the
                                    // operation modes.
                                    Analysis.CurrTolBandType = Convert.ToInt16(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "NoOfTolBandSections":
                            {
                                if (HasXmlContent(xmlRead))
                                {
                                    // Overwrites the count restored from settings at start; it is
                                    // persisted again on exit.
                                    Analysis.CurrNoOfTolBandSections = Convert.ToInt16(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "Section":
                            {
                                // A repeated start tag with the same id adds no second section;
                                // the id check also filters out end tags.
                                if (xmlRead.IsStartElement() && TolBandSecNr != Convert.ToInt16(xmlRead.GetAttribute("id")))
                                {
                                    TolBandSecNr = Convert.ToInt16(xmlRead.GetAttribute("id"));

                                    // Sections are appended to the list. With ids 0, 1, 2 in file
                                    // order, the list position equals the id used by the leaf
                                    // cases below.
                                    Analysis.arrMP85TolBand.Add(new TolBandSection());
                                }
                                break;
                            }
                        case "SectionAktiveFlag":
                            {
                                if (IsValidTolBandSectionNode(xmlRead, TolBandSecNr))
                                {
                                    // The section is taken from the list by the current id before
                                    // its field is set.
                                    TolBandSec = (TolBandSection)Analysis.arrMP85TolBand[TolBandSecNr];
                                    TolBandSec.aktiveFlag = Convert.ToBoolean(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "X1Value":
                            {
                                if (IsValidTolBandSectionNode(xmlRead, TolBandSecNr))
                                {
                                    TolBandSec = (TolBandSection)Analysis.arrMP85TolBand[TolBandSecNr];
                                    TolBandSec.X1Value = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "X2Value":
                            {
                                if (IsValidTolBandSectionNode(xmlRead, TolBandSecNr))
                                {
                                    TolBandSec = (TolBandSection)Analysis.arrMP85TolBand[TolBandSecNr];
                                    TolBandSec.X2Value = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "X1ValueIdx":
                            {
                                if (IsValidTolBandSectionNode(xmlRead, TolBandSecNr))
                                {
                                    TolBandSec = (TolBandSection)Analysis.arrMP85TolBand[TolBandSecNr];
                                    // Index values are integers, read as Int16.
                                    TolBandSec.X1ValueIdx = Convert.ToInt16(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "X2ValueIdx":
                            {
                                if (IsValidTolBandSectionNode(xmlRead, TolBandSecNr))
                                {
                                    TolBandSec = (TolBandSection)Analysis.arrMP85TolBand[TolBandSecNr];
                                    TolBandSec.X2ValueIdx = Convert.ToInt16(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "posDeltaYValue":
                            {
                                if (IsValidTolBandSectionNode(xmlRead, TolBandSecNr))
                                {
                                    TolBandSec = (TolBandSection)Analysis.arrMP85TolBand[TolBandSecNr];
                                    TolBandSec.posDeltaYValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "negDeltaYValue":
                            {
                                if (IsValidTolBandSectionNode(xmlRead, TolBandSecNr))
                                {
                                    TolBandSec = (TolBandSection)Analysis.arrMP85TolBand[TolBandSecNr];
                                    TolBandSec.negDeltaYValue = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "NoOfPoints":
                            {
                                if (IsValidTolBandSectionNode(xmlRead, TolBandSecNr))
                                {
                                    TolBandSec = (TolBandSection)Analysis.arrMP85TolBand[TolBandSecNr];
                                    TolBandSec.NoOfPoints = Convert.ToInt16(xmlRead.ReadString());
                                }
                                break;
                            }
                        case "BasePoint":
                            {
                                if (xmlRead.IsStartElement())
                                {
                                    // Rows are addressed by id. Ids beyond the 32 rows allocated
                                    // under auswmodus are skipped by IsValidBasePointNode.
                                    TolBandBasePtNr = Convert.ToInt16(xmlRead.GetAttribute("id"));
                                }
                                break;
                            }
                        case "valxdata":
                            {
                                if (IsValidBasePointNode(xmlRead, TolBandBasePtNr))
                                {
                                    // The row comes from the last BasePoint id read.
                                    Analysis.arrTolBandCurveData[TolBandBasePtNr, 0] = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "valyUpperdata":
                            {
                                if (IsValidBasePointNode(xmlRead, TolBandBasePtNr))
                                {
                                    Analysis.arrTolBandCurveData[TolBandBasePtNr, 1] = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        case "valyLowerdata":
                            {
                                if (IsValidBasePointNode(xmlRead, TolBandBasePtNr))
                                {
                                    // Lower y goes to column 2, completing the row of x, upper and
                                    // lower values.
                                    Analysis.arrTolBandCurveData[TolBandBasePtNr, 2] = Convert.ToDouble(xmlRead.ReadString(), NFIProvider);
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }

                xmlRead.Close();
                // A file of up to 3 lines ends before the line check above.
                return XMLSchemaOK ? 0 : 2;
            }
            catch (Exception ex)
            {
                string message = mClassName + "\r\nXmlLoadAppMP85Fenster " + "\r\n\r\n" + ex.Message;
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        /// <summary>
        /// MoveToContent skips whitespace, comments and processing instructions. It returns None
        /// only at the end of input, so this is false only when nothing is left to read.
        /// </summary>
        private static bool HasXmlContent(XmlTextReader xmlRead)
        {
            // When the reader stands on an element whose text follows, MoveToContent stays on that
            // element, so ReadString then reads its text.
            return xmlRead.MoveToContent() != XmlNodeType.None;
        }

        /// <summary>
        /// -1 means no MP85File element has been seen yet, so curve values before the first one are
        /// ignored.
        /// </summary>
        private static bool IsValidMP85FileNode(XmlTextReader xmlRead, int MP85FileNr)
        {
            return MP85FileNr >= 0 && MP85FileNr <= MP85File.C85Files.Count && HasXmlContent(xmlRead);
        }

        /// <summary>
        /// Window ids outside the fixed arrMP85Fenster array are skipped. A file listing more
        /// windows than the array holds loads only the first ones.
        /// </summary>
        private static bool IsValidFensterNode(XmlTextReader xmlRead, int fenNr)
        {
            // For example, if the array had 10 slots, ids 0 to 9 would load and id 10 would be
            // skipped.
            return fenNr >= 0 && fenNr <= Analysis.arrMP85Fenster.GetUpperBound(0) && HasXmlContent(xmlRead);
        }

        /// <summary>
        /// -1 means no Section element has been seen yet.
        /// </summary>
        private static bool IsValidTolBandSectionNode(XmlTextReader xmlRead, int TolBandSecNr)
        {
            return TolBandSecNr >= 0 && TolBandSecNr <= Analysis.arrMP85TolBand.Count && HasXmlContent(xmlRead);
        }

        /// <summary>
        /// Base points are taken only when the buffer exists, which requires tolerance band mode in
        /// auswmodus, and only when the row id fits inside it.
        /// </summary>
        private static bool IsValidBasePointNode(XmlTextReader xmlRead, int TolBandBasePtNr)
        {
            // With the 32-row buffer created under auswmodus, ids 0 to 31 pass and id 32 is
            // skipped.
            return Analysis.arrTolBandCurveData != null && TolBandBasePtNr >= 0 && TolBandBasePtNr <= Analysis.arrTolBandCurveData.GetUpperBound(0) && HasXmlContent(xmlRead);
        }
    }
}

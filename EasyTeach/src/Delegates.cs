namespace EasyTeach
{
    /// <summary>
    /// Redraw the chart (frmMain.RefreshGraph, frmAnalysisSettings.RefreshGraph; frmMeasGraph subscribes).
    /// </summary>
    public delegate void FrmMeasGraphRefreshGraphEventHandler();

    /// <summary>
    /// Rebuild the main menu (frmFileList and frmMeasGraph raise it; frmMain subscribes).
    /// </summary>
    public delegate void FrmMainUpdateMenuEventHandler();

    /// <summary>
    /// Update the mode / window type label of the chart.
    /// </summary>
    public delegate void FrmMeasGraphUpdateFenstertypLabelEventHandler();

    /// <summary>
    /// Window edit (annotation) mode was switched on or off.
    /// </summary>
    public delegate void FrmMeasGraphUpdateAnnotationModeEventHandler();

    /// <summary>
    /// Zoom on/off or undo zoom; the argument is an Analysis.eSetZoomModus value.
    /// </summary>
    public delegate void FrmMeasGraphSetZoomModeEventHandler(int eSetZoomModus);

    /// <summary>
    /// The scale mode in Settings.Default.iScaleMode changed.
    /// </summary>
    public delegate void FrmMeasGraphSetScaleModeEventHandler();

    /// <summary>
    /// Status bar of the main form: 0 reset, 1 label, 2 maximum, 3 minimum, 4 value.
    /// </summary>
    public delegate void FrmMainUpdateStatusBarEventHandler(int UpdateId, int ProgressVal, string LabelVal);

    /// <summary>
    /// Bits for Globals.UpdateForms: which child forms refresh.
    /// </summary>
    public enum Forms
    {
        frmMeasGraph = 1,
        frmFileList = 2,
        frmMeasData = 4,
        frmAnalysisSettings = 8
    }
}

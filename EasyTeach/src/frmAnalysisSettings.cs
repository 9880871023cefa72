/*
 * Edits the analysis settings kept in the static Analysis class: the reference point type and its
 * force and displacement values, the per-window evaluation parameters and maximum window size, and
 * the tolerance band sections. Load restores the saved window placement and builds both sheets. It
 * then fills the controls from Analysis while FrmLoading is set, and UpdateForm applies the locks
 * that depend on AuswModus and the state flags. After that, the Click, TextChanged, EditChange and
 * ButtonClicked handlers write each user edit straight back into Analysis, with row i of a sheet
 * standing for entry i of arrMP85Fenster or arrMP85TolBand. Unit labels come from the first loaded
 * MP85File, channel 0 for displacement and channel 1 for force, and closing the form saves its
 * placement to the user settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
//--Languages--//
using EasyTeach.Properties;

namespace EasyTeach
{
	public partial class frmAnalysisSettings : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Used in error messages and as the form's Name.
		/// </summary>
		private const string mClassName = "frmAnalysisSettings";

		/// <summary>
		/// InitializeComponent creates the controls and wires their event handlers; none of the
		/// controls holds data from Analysis until Load runs.
		/// </summary>
		public frmAnalysisSettings()
		{
			InitializeComponent();
		}

		#region "Variables"
		/// <summary>
		/// This form only raises the event, from cboRefresh_Click, and never subscribes to it
		/// itself.
		/// </summary>
		public static event FrmMeasGraphRefreshGraphEventHandler RefreshGraph;
		/// <summary>
		/// True only inside frmAnalysisSettings_Load. When UpdateForm runs at any other time, the
		/// Text values it assigns pass through SetTxtBoxValToVariable back into Analysis.
		/// </summary>
		private bool FrmLoading;
		/// <summary>
		/// Rebuilt on each right-click over the type column of fpSpread1 and attached to the form's
		/// ContextMenuStrip until a menu choice is made.
		/// </summary>
		private ContextMenuStrip popUpMenu;
		/// <summary>
		/// Cell under the last mouse press on fpSpread1, or -100 for both when the hit test fails;
		/// popup uses this row as the window index.
		/// </summary>
		private int SpMouseDownRow;
		private int SpMouseDownCol;
		/// <summary>
		/// Cell under the last mouse release, filled the same way as the press fields.
		/// </summary>
		private int SpMouseUpRow;
		private int SpMouseUpCol;
		#endregion
		
		#region "Events"
		
		private void frmAnalysisSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			
			// Saves state, size and location so the next Load can restore them.
			Settings.Default.frmAnalysisSettingsState = this.WindowState;
			Settings.Default.frmAnalysisSettingsSize = this.Size;
			Settings.Default.frmAnalysisSettingsLocation = this.Location;
			// Save writes the user-scoped values out; the assignments above alone would be lost
			// when the application exits.
			Settings.Default.Save();
			
		}
		
		private void frmAnalysisSettings_Load(object sender, System.EventArgs e)
		{
			// While this is true, the option and text handlers do not write to Analysis, so
			// filling the controls from Analysis does not feed the values back.
			FrmLoading = true;
			
			// The title comes from the resource strings, so it follows the current UI culture.
			this.Text = Properties.Resources.frmAnalysisSettings_Text;
			
			// Size and location are restored before the window state.
			Size = Settings.Default.frmAnalysisSettingsSize;
			Location = Settings.Default.frmAnalysisSettingsLocation;
			WindowState = Settings.Default.frmAnalysisSettingsState;
			
			
			// Setting the combo's SelectedIndex raises TextChanged, so the tolerance band sheet is
			// already rebuilt and refilled during this call.
			InitCboNoOfSections();
			// Must run before UpdateForm, which writes into the nine rows created here.
			InitSpread_FensterSettings();
			InitSpread_TolBandSettings();
			// Fills the reference point and window controls and then applies the mode locks; the
			// TextChanged calls it causes store nothing while FrmLoading is set.
			UpdateForm();
			// Unit labels beside the reference value boxes, without the leading space used on the
			// window page.
			SetRefPointUnitLabel();
			SpreadSetTolBandParam();
			
			// Mode 3 opens on the tolerance band tab.
			if (Analysis.AuswModus == 3) {
				tabControl1.SelectedIndex = 1;
			}else {
				tabControl1.SelectedIndex = 0;
			}
			
			// From here on, each edit in the text boxes and each click on a radio button is
			// written to Analysis.
			FrmLoading = false;
		}
		
		#region "Input Boxes"
		private void TxtBoxDezFilter(System.Object sender, KeyPressEventArgs e)
		{
			int KeyAscii;
			KeyAscii = e.KeyChar;
			// 48 to 57 are the ASCII codes of the digits '0' to '9'.
			if ((KeyAscii >= 48 & KeyAscii <= 57)) {
				return;
			}
			//-- Komma --//
			if (KeyAscii == 44) {
				return;
			}
			//-- Minus --//
			if (KeyAscii == 45) {
				return;
			}
			//-- Punkt --//
			if (KeyAscii == 46) {
				return;
			}
			//-- Backspace --//
			if (KeyAscii == 8) {
				return;
			}

			// Marking the event handled stops the character from being inserted into the box.
			e.Handled = true;
		}
		
		/// <summary>
		/// Same as TxtBoxDezFilter but without minus, for values that cannot be negative.
		/// </summary>
		private void TxtBoxUdezFilter(System.Object sender, KeyPressEventArgs e)
		{
			
			int KeyAscii;
			KeyAscii = e.KeyChar;
			if ((KeyAscii >= 48 & KeyAscii <= 57)) {
				return;
			}
			//-- Komma --//
			if (KeyAscii == 44) {
				return;
			}
			//-- Punkt --//
			if (KeyAscii == 46) {
				return;
			}
			//-- Backspace --//
			if (KeyAscii == 8) {
				return;
			}

			// A minus sign typed into one of the two size boxes ends here and is dropped.
			e.Handled = true;
		}
		
		/// <summary>
		/// Runs on Click of the three reference point radio buttons and maps the clicked one to a
		/// reference point type through Analysis.SetRefPointType.
		/// </summary>
		private void SetOptBoxValToVariable(System.Object sender, System.EventArgs e)
		{
			string OptBoxName;
			RadioButton currBox;
			try {
				// ChangeFlag is set before the FrmLoading test, so even a click on the button that
				// is already checked marks the reference point as changed.
				Analysis.RefPoint.ChangeFlag = true;
				
				if (!FrmLoading) {
					currBox = (RadioButton) sender;
					OptBoxName = currBox.Name;
					currBox.Checked.ToString();
					
					// The handler is wired to Click. Only the button that ends up checked sets the
					// reference point type: 1 force, 2 displacement, 0 none.
					switch (OptBoxName) {
						case "optRefPunkt_Kraft":
							if (currBox.Checked) {
								Analysis.SetRefPointType(1);
							}
							break;
						case "optRefPunkt_Weg":
							if (currBox.Checked) {
								// Choosing displacement or no reference clears RefThresholdFlag;
								// choosing force leaves it as it is.
								Analysis.RefPoint.RefThresholdFlag = false;
								Analysis.SetRefPointType(2);
							}
							break;
						case "optRefPunkt_NoRefP":
							if (currBox.Checked) {
								Analysis.RefPoint.RefThresholdFlag = false;
								Analysis.SetRefPointType(0);
							}
							break;
					}
				}
			}catch (Exception ex) {
				string strInfo;
				strInfo = mClassName + "\r\nSetOptBoxValToVariable " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Runs on TextChanged of the four numeric boxes, so it fires on each keystroke and on each
		/// Text assignment made in code.
		/// </summary>
		private void SetTxtBoxValToVariable(System.Object sender, System.EventArgs e)
		{
			
			string TxtBoxName;
			double val = 0;
			TextBox currBox;
			
			try {
				// Set before the FrmLoading test, so the text assignments made during Load also
				// mark the reference point as changed.
				Analysis.RefPoint.ChangeFlag = true;
				
				if (!FrmLoading) {
					currBox = (TextBox) sender;
					TxtBoxName = currBox.Name;
					// Periods are swapped for the current culture's decimal separator before
					// parsing. With a comma culture, '2.5' becomes '2,5' and parses as 2.5; with a
					// period culture the text is unchanged.
					if (currBox.Text.Length > 0) {
						// Empty text counts as 0. Text that does not parse, such as a lone minus
						// sign, throws and shows the error box.
						val = Convert.ToDouble(currBox.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
					}else {
						val = 0;
					}
					
					// The target field is chosen by control name, so renaming a control in the
					// designer stops its value from being stored.
					switch (TxtBoxName) {
						case "txtRefPunkt_Kraft":
							Analysis.RefPoint.valKraft = val;
							break;
						case "txtRefPunkt_Weg":
							Analysis.RefPoint.valWeg = val;
							break;
						case "txtMaxFensterSize_X":
							Analysis.MP85WindowSize.xMaxSize = val;
							break;
						case "txtMaxFensterSize_Y":
							Analysis.MP85WindowSize.yMaxSize = val;
							break;
					}
				}
			}catch (Exception ex) {
				string strInfo;
				strInfo = mClassName + "\r\nSetTxtBoxValToVariable " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		
		/// <summary>
		/// Copies the stored tolerance band sections into columns 1 to 3 of fpSpread2. Column 0,
		/// the section number, is left as InitSpread_TolBandSettings wrote it, and rows with no
		/// stored section keep their defaults.
		/// </summary>
		private void SpreadSetTolBandParam()
		{
			int Section = 0;
			foreach (TolBandSection currSection in Analysis.arrMP85TolBand) {
				// Sections beyond the sheet's row count are skipped, but the counter still
				// advances, so row i always shows section i.
				if (Section < fpSpread2.Sheets[0].RowCount) {
					fpSpread2.Sheets[0].Cells[Section, 1].Value = currSection.posDeltaYValue;
					fpSpread2.Sheets[0].Cells[Section, 2].Value = currSection.negDeltaYValue;
					fpSpread2.Sheets[0].Cells[Section, 3].Value = currSection.NoOfPoints;
				}
				
				Section++;
			}
		}
		
		/// <summary>
		/// Fills the reference point group and the window page from Analysis. RefPointMode is used
		/// as the index into imageList1, which holds two icons, so only 0 and 1 show a picture. Any
		/// exception ends the fill at that point and is shown in a message box, so later controls
		/// keep their old content.
		/// </summary>
		private void LoadAnalyzeFensterParam()
		{
			string strCtrl;
			// The units stay empty when no file is loaded or a channel has no unit.
			string strUnitWeg = "";
			string strUnitKraft = "";
			string strUnit;
			
			try {
				//--MP85Datei--//
				if (MP85File.C85Files.Count > 0) {
					// Units come from the first loaded file only: channel 0 is displacement,
					// channel 1 is force. They get a leading space so they can follow a number
					// directly.
					MP85File currDatei = (MP85File) MP85File.C85Files[0];
					
					//--Einheiten Weg--//
					if (currDatei.ChanInfo[0].Unit != null) {
						strUnitWeg = " " + currDatei.ChanInfo[0].Unit;
					}
					
					//--Einheiten Kraft--//
					if (currDatei.ChanInfo[1].Unit != null) {
						strUnitKraft = " " + currDatei.ChanInfo[1].Unit;
					}
				}
				
				//--Y-Referenzart--//
				picYRefMode.Image = imageList1.Images[Analysis.RefPoint.RefPointMode];
				
				//--Referenzwerte--//
				txtRefPunkt_Kraft.Text = System.Convert.ToString(Analysis.RefPoint.valKraft);
				// These assignments raise TextChanged; SetTxtBoxValToVariable stores the values
				// back only when FrmLoading is false.
				txtRefPunkt_Weg.Text = System.Convert.ToString(Analysis.RefPoint.valWeg);
				// The three buttons share groupBox2, so setting one to true clears the others, and
				// if several flags are true the last assignment wins. Setting Checked does not
				// raise Click, so SetOptBoxValToVariable is not called here.
				optRefPunkt_Kraft.Checked = Analysis.RefPoint.optKraft;
				optRefPunkt_Weg.Checked = Analysis.RefPoint.optWeg;
				optRefPunkt_NoRefP.Checked = Analysis.RefPoint.optNoRefP;
				
				//--Fenster--//
				lblFensterSize_UnitKraft.Text = strUnitKraft;
				lblFensterSize_UnitWeg.Text = strUnitWeg;
				// Formatted to three decimals in the current culture, so 2.5 shows as 2.500 or
				// 2,500.
				txtMaxFensterSize_X.Text = Analysis.MP85WindowSize.xMaxSize.ToString("0.000");
				txtMaxFensterSize_Y.Text = Analysis.MP85WindowSize.yMaxSize.ToString("0.000");
				//--Fensterparameter---//
				for (int i = 0; i <= Analysis.arrMP85Fenster.GetUpperBound(0); i++) {
					
					// Row i of fpSpread1 shows window i, starting with its active checkbox in
					// column 0.
					fpSpread1.Sheets[0].Cells[i, 0].Value = Analysis.arrMP85Fenster[i].aktiveFlag;
					// Type codes: 1 manual, 3 maximum, 4 minimum, 6 force, 5 displacement; any
					// other code shows an empty type. The popup handler writes the same codes and
					// must stay in step with this table.
					switch (Analysis.arrMP85Fenster[i].Type) {
						case 1:
							strCtrl = Properties.Resources.Analysis_AuswerteTyp_Manuell;
							strUnit = "";
							break;
						case 3:
							strCtrl = Properties.Resources.Analysis_AuswerteTyp_Maximum;
							strUnit = strUnitKraft;
							break;
						case 4:
							strCtrl = Properties.Resources.Analysis_AuswerteTyp_Minimum;
							strUnit = strUnitKraft;
							break;
						case 6:
							strCtrl = Properties.Resources.Analysis_AuswerteTyp_Kraft;
							strUnit = strUnitKraft;
							break;
						case 5:
							strCtrl = Properties.Resources.Analysis_AuswerteTyp_Weg;
							strUnit = strUnitWeg;
							break;
						default:
							strCtrl = "";
							strUnit = "";
							break;
					}
					fpSpread1.Sheets[0].Cells[i, 1].Text = strCtrl;
					fpSpread1.Sheets[0].Cells[i, 2].Value = Analysis.arrMP85Fenster[i].ParamValue;
					fpSpread1.Sheets[0].Cells[i, 3].Text = strUnit;
					fpSpread1.Sheets[0].Cells[i, 4].Value = Analysis.arrMP85Fenster[i].xValue;
					fpSpread1.Sheets[0].Cells[i, 5].Value = Analysis.arrMP85Fenster[i].yValue;
					fpSpread1.Sheets[0].Cells[i, 6].Value = Analysis.arrMP85Fenster[i].Xsigma;
					
					// Reapplies lock and colour to the rows from the current aktiveFlag values on
					// every pass of the loop.
					UpdateFensterSpControlLookMode();
				}
				
			}catch (Exception ex) {
				string strInfo;
				strInfo = mClassName + "\r\nLoadAnalyzeFensterParam " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		#region "cboNoOfSections"
		/// <summary>
		/// Fills the section combo with the counts 1 to MaxNoOfTolBandSections and selects the
		/// stored count. Example: with a maximum of 5 and a stored count of 3, the items are '1' to
		/// '5' and index 2 is selected.
		/// </summary>
		private void InitCboNoOfSections()
		{
			cboNoOfSections.Items.Clear();
			for (int i = 1; i <= Analysis.MaxNoOfTolBandSections; i++) {
				cboNoOfSections.Items.Add(i.ToString());
			}
			//-- der Wert stimmt nach Betriebssystemwechsel nicht mehr --//
			if (Analysis.CurrNoOfTolBandSections > Analysis.MaxNoOfTolBandSections) {
				// The TextChanged handler then also resets CurrNoOfTolBandSections to 1.
				cboNoOfSections.SelectedIndex = 0;
			}else {
				// The list starts at 1, so count n sits at index n - 1.
				cboNoOfSections.SelectedIndex = Analysis.CurrNoOfTolBandSections - 1;
			}
		}
		#endregion
		#region "Init Spread"
		/// <summary>
		/// Sets up fpSpread1 with nine fixed-size rows and seven fixed-width columns, of which only
		/// the checkbox, x, y and sigma columns are visible. The heading over column 2 spans two
		/// columns, so the value and its unit share one heading. LoadAnalyzeFensterParam then
		/// writes into these rows by window index.
		/// </summary>
		private void InitSpread_FensterSettings()
		{
			
			try {
				
				//-- 0 1 2      3    4  5   6 --//
				//-- on Explos unit xval yval sigma --//
				fpSpread1.Sheets[0].RowCount = 9;
				fpSpread1.Sheets[0].RowHeaderVisible = true;
				for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++) {
					fpSpread1.Sheets[0].SetRowSizeable(i, false);
				}
				
				//--7 Spalten--//
				fpSpread1.Sheets[0].ColumnCount = 7;
				for (int i = 0; i < fpSpread1.Sheets[0].ColumnCount; i++) {
					fpSpread1.Sheets[0].SetColumnSizeable(i, false);
				}
				
				//--Header 1--//
				fpSpread1.Sheets[0].AddColumnHeaderSpanCell(0, 2, 1, 2);
				
				//--Width--//
				fpSpread1.Sheets[0].Columns[0].Width = 40;
				fpSpread1.Sheets[0].Columns[1].Width = 100;
				fpSpread1.Sheets[0].Columns[2].Width = 60;
				fpSpread1.Sheets[0].Columns[3].Width = 40;
				fpSpread1.Sheets[0].Columns[4].Width = 60;
				fpSpread1.Sheets[0].Columns[5].Width = 60;
				fpSpread1.Sheets[0].Columns[6].Width = 55;
				
				//--Header 2--//
				fpSpread1.Sheets[0].ColumnHeader.Cells[0, 0].Text = Properties.Resources.frmAnalysisSettings_SpHeaderCol_0;
				fpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Text = Properties.Resources.frmAnalysisSettings_SpHeaderCol_1;
				fpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].Text = Properties.Resources.frmAnalysisSettings_SpHeaderCol_2;
				fpSpread1.Sheets[0].ColumnHeader.Cells[0, 3].Text = Properties.Resources.frmAnalysisSettings_SpHeaderCol_3;
				fpSpread1.Sheets[0].ColumnHeader.Cells[0, 4].Text = Properties.Resources.frmAnalysisSettings_SpHeaderCol_4;
				fpSpread1.Sheets[0].ColumnHeader.Cells[0, 5].Text = Properties.Resources.frmAnalysisSettings_SpHeaderCol_5;
				fpSpread1.Sheets[0].ColumnHeader.Cells[0, 6].Text = Properties.Resources.frmAnalysisSettings_SpHeaderCol_6;
				
				//--Cell Type--//
				CheckBoxCellType cell0 = new CheckBoxCellType();
				TextCellType cell1 = new TextCellType();
				//-- Spalte Param --//
				NumberCellType cell2 = new NumberCellType();
				// Three decimals for the value, x and y columns, which all share this cell type.
				cell2.DecimalPlaces = 3;
				NumberCellType cell4 = new NumberCellType();
				cell4.DecimalPlaces = 0;
				cell4.MinimumValue = 1;
				//-- Spalte sigma --//
				NumberCellType cell6 = new NumberCellType();
				cell6.DecimalPlaces = 2;
				cell6.MinimumValue = 1;
				
				// Two-state checkbox, matching the boolean aktiveFlag it mirrors.
				cell0.ThreeState = false;
				
				//--Cell0--//
				fpSpread1.Sheets[0].Columns[0].CellType = cell0;
				fpSpread1.Sheets[0].Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;
				fpSpread1.Sheets[0].Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread1.Sheets[0].Columns[0].Locked = true;
				
				//--Cell1--//
				fpSpread1.Sheets[0].Columns[1].CellType = cell1;
				fpSpread1.Sheets[0].Columns[1].HorizontalAlignment = CellHorizontalAlignment.Left;
				fpSpread1.Sheets[0].Columns[1].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread1.Sheets[0].Columns[1].Locked = true;
				// The type column and, below, the value and unit columns are hidden, although they
				// are still filled and the type column still takes the right-click menu.
				fpSpread1.Sheets[0].Columns[1].Visible = false;
				
				//--Cell2--//
				fpSpread1.Sheets[0].Columns[2].CellType = cell2;
				fpSpread1.Sheets[0].Columns[2].HorizontalAlignment = CellHorizontalAlignment.Right;
				fpSpread1.Sheets[0].Columns[2].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread1.Sheets[0].Columns[2].Locked = false;
				fpSpread1.Sheets[0].Columns[2].Visible = false;
				
				//--Cell3--//
				fpSpread1.Sheets[0].Columns[3].CellType = cell1;
				fpSpread1.Sheets[0].Columns[3].HorizontalAlignment = CellHorizontalAlignment.Left;
				fpSpread1.Sheets[0].Columns[3].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread1.Sheets[0].Columns[3].Locked = true;
				fpSpread1.Sheets[0].Columns[3].Visible = false;
				
				//--Cell4--//
				fpSpread1.Sheets[0].Columns[4].CellType = cell2;
				fpSpread1.Sheets[0].Columns[4].HorizontalAlignment = CellHorizontalAlignment.Right;
				fpSpread1.Sheets[0].Columns[4].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread1.Sheets[0].Columns[4].Locked = true;
				// The x and y columns are locked and tinted light cyan, which sets them apart from
				// the editable sigma column.
				fpSpread1.Sheets[0].Columns[4].BackColor = Color.LightCyan;
				
				//--Cell5--//
				fpSpread1.Sheets[0].Columns[5].CellType = cell2;
				fpSpread1.Sheets[0].Columns[5].HorizontalAlignment = CellHorizontalAlignment.Right;
				fpSpread1.Sheets[0].Columns[5].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread1.Sheets[0].Columns[5].Locked = true;
				fpSpread1.Sheets[0].Columns[5].BackColor = Color.LightCyan;
				
				//--Cell6--//
				fpSpread1.Sheets[0].Columns[6].CellType = cell6;
				fpSpread1.Sheets[0].Columns[6].HorizontalAlignment = CellHorizontalAlignment.Right;
				fpSpread1.Sheets[0].Columns[6].VerticalAlignment = CellVerticalAlignment.Center;
				// Sigma is the only visible column left unlocked here;
				// UpdateFensterSpControlLookMode later narrows this to the rows of active windows.
				fpSpread1.Sheets[0].Columns[6].Locked = false;
			}catch (Exception ex) {
				string strInfo;
				strInfo = mClassName + "\r\nInitSpread_FensterSettings " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Called from Load and from the section combo. It discards any values shown in the sheet,
		/// so both callers follow it with SpreadSetTolBandParam.
		/// </summary>
		private void InitSpread_TolBandSettings()
		{
			
			//-- 0  1    2 --//
			//-- n +Y <Y   --//
			try {
				// One row per section. With both scrollbars off, every section row must fit inside
				// the control.
				fpSpread2.Sheets[0].RowCount = Analysis.CurrNoOfTolBandSections;
				fpSpread2.Sheets[0].RowHeaderVisible = false;
				fpSpread2.Sheets[0].ColumnHeaderVisible = true;
				fpSpread2.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
				fpSpread2.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
				
				//--4 Spalten--//
				fpSpread2.Sheets[0].ColumnCount = 4;
				
				//--Width--//
				fpSpread2.Sheets[0].Columns[0].Width = 55;
				fpSpread2.Sheets[0].Columns[1].Width = 60;
				fpSpread2.Sheets[0].Columns[2].Width = 60;
				fpSpread2.Sheets[0].Columns[3].Width = 90;
				
				//--Header2--//
				fpSpread2.Sheets[0].ColumnHeader.Cells[0, 0].Text = Properties.Resources.frmAnalysisSettings_Sp2HeaderCol_0;
				fpSpread2.Sheets[0].ColumnHeader.Cells[0, 1].Text = Properties.Resources.frmAnalysisSettings_Sp2HeaderCol_1;
				fpSpread2.Sheets[0].ColumnHeader.Cells[0, 2].Text = Properties.Resources.frmAnalysisSettings_Sp2HeaderCol_2;
				fpSpread2.Sheets[0].ColumnHeader.Cells[0, 3].Text = Properties.Resources.frmAnalysisSettings_Sp2HeaderCol_3;
				fpSpread2.Sheets[0].ColumnHeader.Rows[0].Height = 30;
				
				//--Cell Type--//
				NumberCellType cell1 = new NumberCellType();
				cell1.DecimalPlaces = 3;
				NumberCellType cell3 = new NumberCellType();
				cell3.DecimalPlaces = 0;
				// Point counts below 2 are refused by this cell type, and fpSpread2_EditChange
				// raises lower counts to 2 as well.
				cell3.MinimumValue = 2;
				
				//--Cell1--//
				fpSpread2.Sheets[0].Columns[0].CellType = cell3;
				fpSpread2.Sheets[0].Columns[0].HorizontalAlignment = CellHorizontalAlignment.Right;
				fpSpread2.Sheets[0].Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
				// Section numbers are locked; the user edits only the two limits and the point
				// count.
				fpSpread2.Sheets[0].Columns[0].Locked = true;
				
				//--Cell2--//
				fpSpread2.Sheets[0].Columns[1].CellType = cell1;
				fpSpread2.Sheets[0].Columns[1].HorizontalAlignment = CellHorizontalAlignment.Right;
				fpSpread2.Sheets[0].Columns[1].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread2.Sheets[0].Columns[1].Locked = false;
				
				//--Cell3--//
				fpSpread2.Sheets[0].Columns[2].CellType = cell1;
				fpSpread2.Sheets[0].Columns[2].HorizontalAlignment = CellHorizontalAlignment.Right;
				fpSpread2.Sheets[0].Columns[2].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread2.Sheets[0].Columns[2].Locked = false;
				
				//--Cell4--//
				fpSpread2.Sheets[0].Columns[3].CellType = cell3;
				fpSpread2.Sheets[0].Columns[3].HorizontalAlignment = CellHorizontalAlignment.Right;
				fpSpread2.Sheets[0].Columns[3].VerticalAlignment = CellVerticalAlignment.Center;
				fpSpread2.Sheets[0].Columns[3].Locked = false;
				
				for (int i = 0; i < fpSpread2.Sheets[0].RowCount; i++) {
					// The section number shown is 1-based.
					fpSpread2.Sheets[0].Cells[i, 0].Value = i + 1;
					fpSpread2.Sheets[0].Cells[i, 1].Value = Analysis.DefDeltaYValue;
					fpSpread2.Sheets[0].Cells[i, 2].Value = Analysis.DefDeltaYValue;
					// Placeholder defaults; SpreadSetTolBandParam overwrites rows that have a
					// stored section.
					fpSpread2.Sheets[0].Cells[i, 3].Value = 0;
				}
				// With no stored sections the limit and point cells stay locked and grey.
				if (Analysis.arrMP85TolBand.Count > 0) {
					Spread2LookMode(0);
				}else {
					Spread2LookMode(1);
				}
				
				
			}catch (Exception ex) {
				string strInfo;
				strInfo = mClassName + "\r\nInitSpread_TolBandSettings " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		
		/// <summary>
		/// Sets the reference point unit labels from the first loaded file, or clears both when no
		/// file is loaded. Unlike the window page units, these have no leading space.
		/// </summary>
		private void SetRefPointUnitLabel()
		{
				//--MP85Datei--//
			if (MP85File.C85Files.Count == 0) {
				//--Einheiten Weg--//
				lblRefPunkt_UnitWeg.Text = "";
				//--Einheiten Kraft--//
				lblRefPunkt_UnitKraft.Text = "";
				return;
			}
			MP85File currDatei = (MP85File) MP85File.C85Files[0];
			//--Einheiten Weg--//
			if (currDatei.ChanInfo[0].Unit == null) {
				lblRefPunkt_UnitWeg.Text = "";
			}else {
				lblRefPunkt_UnitWeg.Text = currDatei.ChanInfo[0].Unit;
			}
			//--Einheiten Kraft--//
			if (currDatei.ChanInfo[1].Unit == null) {
				lblRefPunkt_UnitKraft.Text = "";
			}else {
				lblRefPunkt_UnitKraft.Text = currDatei.ChanInfo[1].Unit;
			}
			
		}
		
		/// <summary>
		/// Refills the controls from Analysis and then works out which controls are enabled.
		/// Example: with AuswModus 4, both sheets stay enabled but fpSpread1 turns read-only, the
		/// reference point and size boxes are disabled, and the section combo stays enabled unless
		/// TolBandSetFlag is set.
		/// </summary>
		public void UpdateForm()
		{
			LoadAnalyzeFensterParam();
			
			
			// Mode 2 locks both sheets.
			if (Analysis.AuswModus == 2) {
				//--Fensterparameter--//
				fpSpread1.Enabled = false;
				//--Fenster--//
				fpSpread2.Enabled = false;
			}else {
				//--Fensterparameter--//
				fpSpread1.Enabled = true;
				//--Fenster--//
				fpSpread2.Enabled = true;
			}
			
			// The reference point is fixed in modes 3 and 4, and also once a statistics window is
			// set.
			if (Analysis.IsStatFensterSet || (Analysis.AuswModus == 4) || (Analysis.AuswModus == 3)) {
				//--Referenzpunkt--//
				EnableRefPointControls(false);
			}else {
				//--Referenzpunkt--//
				EnableRefPointControls(true);
			}
			// Only mode 4 locks the two maximum window size boxes.
			if (Analysis.AuswModus == 4) {
				//--Fenster--//
				EnableFensterControls(false);
			}else {
				//--Fenster--//
				EnableFensterControls(true);
			}
			
			// The number of sections is fixed once a tolerance band is set, and in mode 2.
			if (Analysis.TolBandSetFlag || Analysis.AuswModus == 2) {
				//--ToleranzbandParameter--//
				cboNoOfSections.Enabled = false;
			}else {
				//--ToleranzbandParameter--//
				cboNoOfSections.Enabled = true;
			}
			// Copies the stored sections over the sheet, then locks and greys the band cells when
			// no section is stored.
			SpreadSetTolBandParam();
			//--SpControlLookMode--//
			if (Analysis.arrMP85TolBand.Count > 0) {
				Spread2LookMode(0);
			}else {
				Spread2LookMode(1);
			}
			if (Analysis.AuswModus == 3) {
				SpreadSetTolBandParam();
			}
			
		}
		
		private void UpdateForms()
		{
			Globals.UpdateForms((int) Forms.frmAnalysisSettings);
		}
		
		private void EnableRefPointControls(bool EnableStatus)
		{
			optRefPunkt_Kraft.Enabled = EnableStatus;
			txtRefPunkt_Kraft.Enabled = EnableStatus;
			lblRefPunkt_UnitKraft.Enabled = EnableStatus;
			// In mode 2, and in mode 4 with UeberwModus 2, the displacement reference stays
			// disabled whatever EnableStatus says.
			if ((Analysis.AuswModus == 2) || ((Analysis.AuswModus == 4) && (Analysis.UeberwModus == 2))) {
				optRefPunkt_Weg.Enabled = false;
				txtRefPunkt_Weg.Enabled = false;
				lblRefPunkt_UnitWeg.Enabled = false;
			}else {
				optRefPunkt_Weg.Enabled = EnableStatus;
				txtRefPunkt_Weg.Enabled = EnableStatus;
				lblRefPunkt_UnitWeg.Enabled = EnableStatus;
			}
			optRefPunkt_NoRefP.Enabled = EnableStatus;
		}
		
		private void EnableFensterControls(bool EnableStatus)
		{
			txtMaxFensterSize_X.Enabled = EnableStatus;
			txtMaxFensterSize_Y.Enabled = EnableStatus;
		}
		
		/// <summary>
		/// Sets how fpSpread1 accepts input. Outside modes 3 and 4, every window row is locked and
		/// only the sigma cell of an active window is unlocked, while inactive rows are drawn light
		/// grey. Example: with window 2 inactive, row 2 is grey and its sigma cannot be edited.
		/// </summary>
		private void UpdateFensterSpControlLookMode()
		{
			// In modes 3 and 4 the whole sheet is read-only and shown in black.
			if ((Analysis.AuswModus == 4) || (Analysis.AuswModus == 3)) {
				fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
				for (int Row = 0; Row < fpSpread1.Sheets[0].Rows.Count; Row++) {
					fpSpread1.Sheets[0].Rows[Row].ForeColor = Color.Black;
				}
				
			}else {
				fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
				// Loops over the window array, not the sheet rows, so any sheet row past the last
				// window keeps its previous lock and colour.
				for (int Row = 0; Row <= Analysis.arrMP85Fenster.GetUpperBound(0); Row++) {
					//--sperren--//
					fpSpread1.Sheets[0].Rows[Row].Locked = true;
					//--aktiv--//
					if (Analysis.arrMP85Fenster[Row].aktiveFlag) {
						fpSpread1.Sheets[0].Cells[Row, 6].Locked = false;
						fpSpread1.Sheets[0].Rows[Row].ForeColor = Color.Black;
					}else {
						fpSpread1.Sheets[0].Cells[Row, 6].Locked = true;
						fpSpread1.Sheets[0].Rows[Row].ForeColor = Color.LightGray;
					}
				}
			}
		}
		
		#region "Spread1 Fensterparameter"
		/// <summary>
		/// On a right-click over a data cell of the type column, builds the type menu and hangs it
		/// on the form. The press position is stored either way, as a cell or as -100.
		/// </summary>
		private void fpSpread1_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			const int ColTypeCol = 1;
			ContextMenu = null;
			int row = 0;
			int col = 0;
			// A return value of 0 means the hit test ran. Header cells give -1 and a failed test
			// gives -100, and the popup handler rejects both.
			int Result = SpGetCellFromPixel(e.X, e.Y, out row, out col);
			if (Result == 0) {
				SpMouseDownRow = row;
				SpMouseDownCol = col;
				if (e.Button == System.Windows.Forms.MouseButtons.Right) {
					switch (col) {
						// Only the type column gets a menu. It offers the four automatic types;
						// manual (type 1) cannot be chosen here.
						case ColTypeCol:
							// A right-click on the type column's heading gives row -1 and builds
							// no menu.
							if (row > -1) {
								// The menu is rebuilt on every right-click and removed again once
								// a choice is made.
								popUpMenu = new ContextMenuStrip();
								
								//--Maximum--//
								ToolStripMenuItem subItem;
								// Each item routes to popup and is told apart there by its Name.
								// The strip is attached to the form, so the next context menu
								// request over the form shows it.
								subItem = new ToolStripMenuItem(Resources.Analysis_AuswerteTyp_Maximum, null, popup);
								popUpMenu.Items.Add(subItem);
								subItem.Name = "miMaximum";
								
								//--Minimum--//
								ToolStripMenuItem subItem2;
								subItem2 = new ToolStripMenuItem(Resources.Analysis_AuswerteTyp_Minimum, null, popup);
								popUpMenu.Items.Add(subItem2);
								subItem2.Name = "miMinimum";
								
								//--Kraft--//
								ToolStripMenuItem subItem3;
								subItem3 = new ToolStripMenuItem(Resources.Analysis_AuswerteTyp_Kraft, null, popup);
								popUpMenu.Items.Add(subItem3);
								subItem3.Name = "miKraft";
								
								//--Weg--//
								ToolStripMenuItem subItem4;
								subItem4 = new ToolStripMenuItem(Resources.Analysis_AuswerteTyp_Weg, null, popup);
								popUpMenu.Items.Add(subItem4);
								subItem4.Name = "miWeg";
								
								//--Suchlinie an "Popup" binden--//
								ContextMenuStrip = popUpMenu;
							}
							break;
					}
				}
			}else {
				// -100 marks a press outside any cell, so the popup handler writes to no window.
				SpMouseDownRow = -100;
				SpMouseDownCol = -100;
			}
		}
		
		/// <summary>
		/// Records the release cell the same way MouseDown records the press; popup reads only the
		/// press fields.
		/// </summary>
		private void fpSpread1_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int row = 0;
			int col = 0;
			int Result = SpGetCellFromPixel(e.X, e.Y, out row, out col);
			if (Result == 0) {
				SpMouseUpRow = row;
				SpMouseUpCol = col;
			}else {
				SpMouseUpRow = -100;
				SpMouseUpCol = -100;
			}
		}
		
		/// <summary>
		/// Handles a choice from the type menu. It stores the type code for the window in the
		/// pressed row and updates that row's type and unit cells, leaving the row's other cells
		/// and its look unchanged.
		/// </summary>
		private void popup(object sender, System.EventArgs e)
		{
			string UnitWeg = "";
			string UnitKraft = "";
			
			// Header presses (-1) and missed presses (-100) skip the change, but the menu is still
			// removed below.
			try {
				//--Einheiten--//
				if ((SpMouseDownCol > -1) && (SpMouseDownRow > -1)) {
					//--MP85Datei--//
					if (MP85File.C85Files.Count > 0) {
						MP85File currDatei = (MP85File) MP85File.C85Files[0];
						//--Einheiten Weg--//
						if (currDatei.ChanInfo[0].Unit != null) {
							UnitWeg = " " + currDatei.ChanInfo[0].Unit;
						}
						//--Einheiten Kraft--//
						if (currDatei.ChanInfo[1].Unit != null) {
							UnitKraft = " " + currDatei.ChanInfo[1].Unit;
						}
					}
					
					//--Auswahl--//
					ToolStripMenuItem newItem;
					newItem = (ToolStripMenuItem) sender;
					switch (newItem.Name) {
						case "miMaximum":
							// Sheet row equals window index; the codes match
							// LoadAnalyzeFensterParam.
							Analysis.arrMP85Fenster[SpMouseDownRow].Type = 3;
							fpSpread1.Sheets[0].Cells[SpMouseDownRow, 1].Text = newItem.Text;
							fpSpread1.Sheets[0].Cells[SpMouseDownRow, 3].Text = UnitKraft;
							break;
						case "miMinimum":
							Analysis.arrMP85Fenster[SpMouseDownRow].Type = 4;
							fpSpread1.Sheets[0].Cells[SpMouseDownRow, 1].Text = newItem.Text;
							fpSpread1.Sheets[0].Cells[SpMouseDownRow, 3].Text = UnitKraft;
							break;
						case "miKraft":
							Analysis.arrMP85Fenster[SpMouseDownRow].Type = 6;
							fpSpread1.Sheets[0].Cells[SpMouseDownRow, 1].Text = newItem.Text;
							fpSpread1.Sheets[0].Cells[SpMouseDownRow, 3].Text = UnitKraft;
							break;
						case "miWeg":
							Analysis.arrMP85Fenster[SpMouseDownRow].Type = 5;
							fpSpread1.Sheets[0].Cells[SpMouseDownRow, 1].Text = newItem.Text;
							fpSpread1.Sheets[0].Cells[SpMouseDownRow, 3].Text = UnitWeg;
							break;
					}
					
				}
				// With the strip detached, a later right-click on the form shows no menu until
				// MouseDown builds a new one.
				ContextMenuStrip = null;
			}catch (Exception ex) {
				this.ContextMenu = null;
				string strInfo;
				strInfo = mClassName + "\r\npopup " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Turns a mouse position on fpSpread1 into a cell. A data cell gives its row and column, a
		/// column heading gives row -1 with its column, a row header gives its row with column -1,
		/// and anything else gives -1 and -1. Example: a press on the type column's heading yields
		/// row -1 and column 1.
		/// </summary>
		private int SpGetCellFromPixel(int X, int Y, out int row, out int col)
		{
			col = -100;
			row = -100;
			
			try {
				
				SpreadView Sv = new SpreadView(fpSpread1);
				Sv = fpSpread1.GetRootWorkbook();
				
				CellRange cr;
				// Hit test in the first row and column viewport of the root workbook.
				cr = Sv.GetCellFromPixel(0, 0, X, Y);
				row = cr.Row;
				col = cr.Column;
				
				// Nothing in the data area: try the column header (row -1), then the row header
				// (column -1). If both miss, both values are -1.
				if (cr.Row == -1 && cr.Column == -1) {
					cr = Sv.GetColumnHeaderCellFromPixel(X, Y);
					row = -1;
					col = cr.Column;
					if (cr.Row == -1 && cr.Column == -1) {
						cr = Sv.GetRowHeaderCellFromPixel(X, Y);
						row = cr.Row;
						col = -1;
						if (cr.Row == -1 && cr.Column == -1) {
							//--Salat--//
							row = -1;
							col = -1;
						}
					}
				}
				// Returns 0 on success and -1 if the hit test throws. In that case row and column
				// stay at -100.
				return 0;
				
			}catch (Exception) {
				return -1;
			}
		}
		
		/// <summary>
		/// Copies the state of a clicked checkbox into aktiveFlag of the window at that row.
		/// Colours and the sigma lock are not refreshed here; they follow the new flag at the next
		/// UpdateFensterSpControlLookMode call.
		/// </summary>
		private void fpSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			try {
				//--Prüfung--//
				FarPoint.Win.FpCheckBox currentControl = e.EditingControl as FarPoint.Win.FpCheckBox;
				// Only the checkbox editor counts; other button cells and header clicks are
				// ignored.
				if (currentControl == null) {
					return;
				}
				if (e.Row < 0) {
					return;
				}
				
				if (currentControl.Checked) {
					Analysis.arrMP85Fenster[e.Row].aktiveFlag = true;
				}else {
					Analysis.arrMP85Fenster[e.Row].aktiveFlag = false;
				}
			}catch (Exception ex) {
				string strInfo;
				strInfo = mClassName + "\r\nfpSpread_ButtonClicked " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Parses editor text for the value, x, y and sigma columns and stores it in the window
		/// whose index equals the row; other columns are ignored. Parsing uses the current culture
		/// directly, without the period replacement done in SetTxtBoxValToVariable.
		/// </summary>
		private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			try {
				//--Vorgabeparameter--//
				if (e.Column == 2) {
					double val;
					if (e.EditingControl.Text == "") {
						val = 0;
					}else {
						// Text that does not parse throws and ends in the message box below; the
						// window keeps its previous value.
						val = Convert.ToDouble(e.EditingControl.Text);
					}
					Analysis.arrMP85Fenster[e.Row].ParamValue = val;
				}else if (e.Column == 4) {
					//--Vorgabe x-Werte--//
					double val;
					if (e.EditingControl.Text == "") {
						val = 0;
					}else {
						val = Convert.ToDouble(e.EditingControl.Text);
					}
					Analysis.arrMP85Fenster[e.Row].xValue = val;
				}else if (e.Column == 5) {
					//--Vorgabe y-Werte--//
					double val;
					if (e.EditingControl.Text == "") {
						val = 0;
					}else {
						val = Convert.ToDouble(e.EditingControl.Text);
					}
					Analysis.arrMP85Fenster[e.Row].yValue = val;
				}else if (e.Column == 6) {
					//--Sigma--//
					double val;
					// An empty sigma means 1, and values below 1 are raised to 1, matching the
					// column's minimum.
					if (e.EditingControl.Text == "") {
						val = 1;
					}else {
						val = Convert.ToDouble(e.EditingControl.Text);
					}
					if (val < 1) {
						val = 1;
					}
					Analysis.arrMP85Fenster[e.Row].Xsigma = val;
				}
			}catch (Exception ex) {
				string strInfo;
				strInfo = mClassName + "\r\nfpSpread1_EditChange " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		
		#region "Spread2 Toleranzband"
		/// <summary>
		/// Example: choosing '4' sets CurrNoOfTolBandSections to 4 and rebuilds fpSpread2 with four
		/// rows.
		/// </summary>
		private void cboNoOfSections_TextChanged(object sender, System.EventArgs e)
		{
			// Reads the item text rather than the index; the items are the strings "1" to
			// MaxNoOfTolBandSections.
			Analysis.CurrNoOfTolBandSections = System.Convert.ToInt16(cboNoOfSections.Items[cboNoOfSections.SelectedIndex]);
			// Rebuilding resets every row to the defaults; the stored sections are then copied
			// back on top.
			InitSpread_TolBandSettings();
			SpreadSetTolBandParam();
		}
		
		/// <summary>
		/// An iState of 0 unlocks columns 1 to 3 of every row and shows them in black; any other
		/// value locks them and greys them. Column 0, the section number, is never touched.
		/// </summary>
		private void Spread2LookMode(int iState)
		{
			//--init.            Grey  --//
			//--ToleranzBand.    Black --//
			if (iState != 0) {
				fpSpread2.Sheets[0].Cells[0, 1, fpSpread2.Sheets[0].RowCount - 1, 3].Locked = true;
				fpSpread2.Sheets[0].Cells[0, 1, fpSpread2.Sheets[0].RowCount - 1, 3].ForeColor = Color.LightGray;
			}else {
				fpSpread2.Sheets[0].Cells[0, 1, fpSpread2.Sheets[0].RowCount - 1, 3].Locked = false;
				fpSpread2.Sheets[0].Cells[0, 1, fpSpread2.Sheets[0].RowCount - 1, 3].ForeColor = Color.Black;
			}
		}
		/// <summary>
		/// Stores an edit of fpSpread2 into the tolerance band section at the edited row. Columns 1
		/// and 2 are stored as non-negative limits, and column 3 as a point count checked against a
		/// 32-point total over all sections.
		/// </summary>
		private void fpSpread2_EditChange(System.Object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			double val;
			int val2 = 0;
			int NoOfAllPoints = 0;
			int CurrSection = 0;

			try {
				//--Summe der bereits verteilten Punkte --//
				foreach (TolBandSection currSection in Analysis.arrMP85TolBand) {
					// The counter is the list index, so every section except the one at the edited
					// row adds to the total.
					if (CurrSection != e.Row) {
						NoOfAllPoints += currSection.NoOfPoints;
					}
					CurrSection++;
				}
				
				// The sheet row is used directly as the section index, so the list needs an entry
				// for every editable row; otherwise this line throws into the catch below.
				TolBandSection currSectionProps = (TolBandSection) Analysis.arrMP85TolBand[e.Row];
				if (e.Column == 1) {
					if (e.EditingControl.Text == "") {
						val = 0;
					}else {
						val = Convert.ToDouble(e.EditingControl.Text);
					}
					// Limits are stored as magnitudes, so entering -0.5 stores 0.5.
					currSectionProps.posDeltaYValue = System.Math.Abs(val);
				}else if (e.Column == 2) {
					if (e.EditingControl.Text == "") {
						val = 0;
					}else {
						val = Convert.ToDouble(e.EditingControl.Text);
					}
					currSectionProps.negDeltaYValue = System.Math.Abs(val);
				}else if (e.Column == 3) {
					
					if (e.EditingControl.Text == "") {
						val2 = 0;
					}else {
						val2 = Convert.ToInt32(e.EditingControl.Text);
					}
					// The sum excludes the edited row, so the cap applies to all sections
					// together. Example: other sections hold 10 and 8 points, so 18; entering 15
					// gives 33, above 32, and the cell is reset to 2 with a warning. A negative
					// count is handled the same way.
					if ((val2 < 0) || ((NoOfAllPoints + val2) > 32)) {
						//--Default--//
						val2 = 2;
						fpSpread2.Sheets[0].Cells[e.Row, e.Column].Value = val2;
						MessageBox.Show(Resources.ChangeTolBandNoOfPoints_Str1, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					//--Limit--//
					if (val2 < 2) {
						val2 = 2;
					}
					// A count of 0 or 1 passes the check above without a warning and is stored as
					// 2; the cell itself is not rewritten.
					currSectionProps.NoOfPoints = val2;
				}
				
			}catch (Exception ex) {
				string strInfo;
				strInfo = mClassName + "\r\nfpSpread2_EditChange " + "\r\n\r\n" + ex.Message;
				MessageBox.Show(strInfo, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		
		private void cboRefresh_Click(object sender, System.EventArgs e)
		{
			// RefreshGraph is static, so its handlers receive the request from any instance of
			// this form. At least one handler must be attached; with none, Invoke throws.
			RefreshGraph.Invoke();
		}
		#endregion

		/// <summary>
		/// Disposes the designer container, which owns imageList1, before the base form releases
		/// the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#region "WinForms Designer"
		/// <summary>
		/// Container given to imageList1, so that Dispose releases the image list with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton optRefPunkt_NoRefP;
		private System.Windows.Forms.Label lblRefPunkt_UnitWeg;
		private System.Windows.Forms.Label lblRefPunkt_UnitKraft;
		private System.Windows.Forms.TextBox txtRefPunkt_Weg;
		private System.Windows.Forms.RadioButton optRefPunkt_Kraft;
		private System.Windows.Forms.TextBox txtRefPunkt_Kraft;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton optRefPunkt_Weg;
		/// <summary>
		/// Window parameter sheet; the code reaches its single sheet as Sheets[0].
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpSpread1;
		private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
		private System.Windows.Forms.TextBox txtMaxFensterSize_Y;
		private System.Windows.Forms.TextBox txtMaxFensterSize_X;
		private System.Windows.Forms.Label lblMaxXsize;
		private System.Windows.Forms.Label lblMaxYsize;
		private System.Windows.Forms.Label lblFensterSize_UnitKraft;
		private System.Windows.Forms.Label lblFensterSize_UnitWeg;
		/// <summary>
		/// Tab 0 holds the window page and tab 1 the tolerance band page; Load chooses between them
		/// by AuswModus.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_Fenster;
		private System.Windows.Forms.TabPage tabPage2;
		/// <summary>
		/// Tolerance band sheet, one row per section, with no scrollbars once
		/// InitSpread_TolBandSettings has run.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpSpread2;
		private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;
		private System.Windows.Forms.Label lblNoOfSections;
		/// <summary>
		/// DropDownList style, so its text changes only through a selection, and each selection
		/// rebuilds fpSpread2.
		/// </summary>
		private System.Windows.Forms.ComboBox cboNoOfSections;
		private System.Windows.Forms.Button cboRefresh;
		/// <summary>
		/// Holds the two reference mode icons shown in picYRefMode, at indexes 0 and 1.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.PictureBox picYRefMode;
		/// <summary>
		/// Creates the controls and applies their localized layout from the form's resources. It
		/// wires Click for the radio buttons, and KeyPress and TextChanged for the text boxes, with
		/// the size boxes using the filter that refuses minus. It also wires the mouse,
		/// ButtonClicked and EditChange handlers of fpSpread1, EditChange of fpSpread2 and
		/// TextChanged of the combo, and names the form after mClassName.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnalysisSettings));
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
            this.optRefPunkt_NoRefP = new System.Windows.Forms.RadioButton();
            this.lblRefPunkt_UnitWeg = new System.Windows.Forms.Label();
            this.lblRefPunkt_UnitKraft = new System.Windows.Forms.Label();
            this.txtRefPunkt_Weg = new System.Windows.Forms.TextBox();
            this.optRefPunkt_Kraft = new System.Windows.Forms.RadioButton();
            this.txtRefPunkt_Kraft = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.picYRefMode = new System.Windows.Forms.PictureBox();
            this.optRefPunkt_Weg = new System.Windows.Forms.RadioButton();
            this.lblFensterSize_UnitKraft = new System.Windows.Forms.Label();
            this.lblFensterSize_UnitWeg = new System.Windows.Forms.Label();
            this.lblMaxYsize = new System.Windows.Forms.Label();
            this.lblMaxXsize = new System.Windows.Forms.Label();
            this.txtMaxFensterSize_Y = new System.Windows.Forms.TextBox();
            this.txtMaxFensterSize_X = new System.Windows.Forms.TextBox();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Fenster = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cboNoOfSections = new System.Windows.Forms.ComboBox();
            this.lblNoOfSections = new System.Windows.Forms.Label();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread2_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.cboRefresh = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picYRefMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage_Fenster.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // optRefPunkt_NoRefP
            // 
            resources.ApplyResources(this.optRefPunkt_NoRefP, "optRefPunkt_NoRefP");
            this.optRefPunkt_NoRefP.Name = "optRefPunkt_NoRefP";
            this.optRefPunkt_NoRefP.TabStop = true;
            this.optRefPunkt_NoRefP.UseVisualStyleBackColor = true;
            this.optRefPunkt_NoRefP.Click += new System.EventHandler(this.SetOptBoxValToVariable);
            // 
            // lblRefPunkt_UnitWeg
            // 
            resources.ApplyResources(this.lblRefPunkt_UnitWeg, "lblRefPunkt_UnitWeg");
            this.lblRefPunkt_UnitWeg.Name = "lblRefPunkt_UnitWeg";
            // 
            // lblRefPunkt_UnitKraft
            // 
            resources.ApplyResources(this.lblRefPunkt_UnitKraft, "lblRefPunkt_UnitKraft");
            this.lblRefPunkt_UnitKraft.Name = "lblRefPunkt_UnitKraft";
            // 
            // txtRefPunkt_Weg
            // 
            resources.ApplyResources(this.txtRefPunkt_Weg, "txtRefPunkt_Weg");
            this.txtRefPunkt_Weg.Name = "txtRefPunkt_Weg";
            this.txtRefPunkt_Weg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBoxDezFilter);
            this.txtRefPunkt_Weg.TextChanged += new System.EventHandler(this.SetTxtBoxValToVariable);
            // 
            // optRefPunkt_Kraft
            // 
            resources.ApplyResources(this.optRefPunkt_Kraft, "optRefPunkt_Kraft");
            this.optRefPunkt_Kraft.Name = "optRefPunkt_Kraft";
            this.optRefPunkt_Kraft.TabStop = true;
            this.optRefPunkt_Kraft.UseVisualStyleBackColor = true;
            this.optRefPunkt_Kraft.Click += new System.EventHandler(this.SetOptBoxValToVariable);
            // 
            // txtRefPunkt_Kraft
            // 
            resources.ApplyResources(this.txtRefPunkt_Kraft, "txtRefPunkt_Kraft");
            this.txtRefPunkt_Kraft.Name = "txtRefPunkt_Kraft";
            this.txtRefPunkt_Kraft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBoxDezFilter);
            this.txtRefPunkt_Kraft.TextChanged += new System.EventHandler(this.SetTxtBoxValToVariable);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.picYRefMode);
            this.groupBox2.Controls.Add(this.optRefPunkt_NoRefP);
            this.groupBox2.Controls.Add(this.lblRefPunkt_UnitWeg);
            this.groupBox2.Controls.Add(this.lblRefPunkt_UnitKraft);
            this.groupBox2.Controls.Add(this.txtRefPunkt_Weg);
            this.groupBox2.Controls.Add(this.txtRefPunkt_Kraft);
            this.groupBox2.Controls.Add(this.optRefPunkt_Kraft);
            this.groupBox2.Controls.Add(this.optRefPunkt_Weg);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // picYRefMode
            // 
            resources.ApplyResources(this.picYRefMode, "picYRefMode");
            this.picYRefMode.Name = "picYRefMode";
            this.picYRefMode.TabStop = false;
            // 
            // optRefPunkt_Weg
            // 
            resources.ApplyResources(this.optRefPunkt_Weg, "optRefPunkt_Weg");
            this.optRefPunkt_Weg.Name = "optRefPunkt_Weg";
            this.optRefPunkt_Weg.TabStop = true;
            this.optRefPunkt_Weg.UseVisualStyleBackColor = true;
            this.optRefPunkt_Weg.Click += new System.EventHandler(this.SetOptBoxValToVariable);
            // 
            // lblFensterSize_UnitKraft
            // 
            resources.ApplyResources(this.lblFensterSize_UnitKraft, "lblFensterSize_UnitKraft");
            this.lblFensterSize_UnitKraft.Name = "lblFensterSize_UnitKraft";
            // 
            // lblFensterSize_UnitWeg
            // 
            resources.ApplyResources(this.lblFensterSize_UnitWeg, "lblFensterSize_UnitWeg");
            this.lblFensterSize_UnitWeg.Name = "lblFensterSize_UnitWeg";
            // 
            // lblMaxYsize
            // 
            resources.ApplyResources(this.lblMaxYsize, "lblMaxYsize");
            this.lblMaxYsize.Name = "lblMaxYsize";
            // 
            // lblMaxXsize
            // 
            resources.ApplyResources(this.lblMaxXsize, "lblMaxXsize");
            this.lblMaxXsize.Name = "lblMaxXsize";
            // 
            // txtMaxFensterSize_Y
            // 
            resources.ApplyResources(this.txtMaxFensterSize_Y, "txtMaxFensterSize_Y");
            this.txtMaxFensterSize_Y.Name = "txtMaxFensterSize_Y";
            this.txtMaxFensterSize_Y.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBoxUdezFilter);
            this.txtMaxFensterSize_Y.TextChanged += new System.EventHandler(this.SetTxtBoxValToVariable);
            // 
            // txtMaxFensterSize_X
            // 
            resources.ApplyResources(this.txtMaxFensterSize_X, "txtMaxFensterSize_X");
            this.txtMaxFensterSize_X.Name = "txtMaxFensterSize_X";
            this.txtMaxFensterSize_X.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBoxUdezFilter);
            this.txtMaxFensterSize_X.TextChanged += new System.EventHandler(this.SetTxtBoxValToVariable);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            resources.ApplyResources(this.fpSpread1, "fpSpread1");
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpread1.TextTipAppearance = tipAppearance1;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseDown);
            this.fpSpread1.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ButtonClicked);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            this.fpSpread1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseUp);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Fenster);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage_Fenster
            // 
            this.tabPage_Fenster.Controls.Add(this.fpSpread1);
            this.tabPage_Fenster.Controls.Add(this.lblFensterSize_UnitKraft);
            this.tabPage_Fenster.Controls.Add(this.lblMaxXsize);
            this.tabPage_Fenster.Controls.Add(this.lblFensterSize_UnitWeg);
            this.tabPage_Fenster.Controls.Add(this.txtMaxFensterSize_X);
            this.tabPage_Fenster.Controls.Add(this.lblMaxYsize);
            this.tabPage_Fenster.Controls.Add(this.txtMaxFensterSize_Y);
            resources.ApplyResources(this.tabPage_Fenster, "tabPage_Fenster");
            this.tabPage_Fenster.Name = "tabPage_Fenster";
            this.tabPage_Fenster.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cboNoOfSections);
            this.tabPage2.Controls.Add(this.lblNoOfSections);
            this.tabPage2.Controls.Add(this.fpSpread2);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cboNoOfSections
            // 
            this.cboNoOfSections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNoOfSections.FormattingEnabled = true;
            resources.ApplyResources(this.cboNoOfSections, "cboNoOfSections");
            this.cboNoOfSections.Name = "cboNoOfSections";
            this.cboNoOfSections.TextChanged += new System.EventHandler(this.cboNoOfSections_TextChanged);
            // 
            // lblNoOfSections
            // 
            resources.ApplyResources(this.lblNoOfSections, "lblNoOfSections");
            this.lblNoOfSections.Name = "lblNoOfSections";
            // 
            // fpSpread2
            // 
            this.fpSpread2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.fpSpread2, "fpSpread2");
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.ScrollTipPolicy = FarPoint.Win.Spread.ScrollTipPolicy.Vertical;
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread2_Sheet1});
            tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpread2.TextTipAppearance = tipAppearance2;
            this.fpSpread2.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread2_EditChange);
            // 
            // fpSpread2_Sheet1
            // 
            this.fpSpread2_Sheet1.Reset();
            this.fpSpread2_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread2_Sheet1.SheetName = "Sheet1";
            this.fpSpread2_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // cboRefresh
            // 
            resources.ApplyResources(this.cboRefresh, "cboRefresh");
            this.cboRefresh.Name = "cboRefresh";
            this.cboRefresh.UseVisualStyleBackColor = true;
            this.cboRefresh.Click += new System.EventHandler(this.cboRefresh_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "yRefAbove.ico");
            this.imageList1.Images.SetKeyName(1, "yRefBelow.ico");
            // 
            // frmAnalysisSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboRefresh);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = mClassName;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAnalysisSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmAnalysisSettings_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picYRefMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Fenster.ResumeLayout(false);
            this.tabPage_Fenster.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2_Sheet1)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion
    }
}

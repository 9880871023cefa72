/*
 * Lets the user pick one of three user levels, numbered 0 to 2, and confirm the choice with that
 * level's passcode from the application settings. On load, the form reads the stored level and
 * passcode and marks the matching button. Clicking a level button calls SetUserLevel, which loads
 * the expected passcode and shows the passcode box for levels above 0. OK compares the typed text
 * with the expected passcode. On a match it saves the level and passcode, passes the level to the
 * main form's navigation control, backs up the configuration and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;

namespace Industriemonitor
{
	public partial class FormUserLevel : Form
	{
		#region variables

		/// <summary>
		/// The chosen level, which callers read through UserLevel. It keeps the stored level if no
		/// button is clicked.
		/// </summary>
		private int mUserlevel = 0;

		public int UserLevel
		{
			get { return mUserlevel; }
		}

		private string mCurrentPassCode = "";
		/// <summary>
		/// The passcode expected for the selected level, checked in buttonOK_Click.
		/// </summary>
		private string mUserLevelPasscode = "";

		private TouchKey TouchKey;
		private TouchNaviControl TouchNavi;
		private FormMain FormMainPanel;

		#endregion //variables

		/// <summary>
		/// The keyboard and navigation control come from the main form. UserLevelTexts needs at
		/// least three entries for the button captions.
		/// </summary>
		public FormUserLevel(FormMain FormMainPanel)
		{
			TouchKey = FormMainPanel.touchKey1;
			TouchNavi = FormMainPanel.touchNaviControl1;
			this.FormMainPanel = FormMainPanel;
			InitializeComponent();
			buttonUserType0.Text = TouchNavi.UserLevelTexts[0];
			buttonUserType1.Text = TouchNavi.UserLevelTexts[1];
			buttonUserType2.Text = TouchNavi.UserLevelTexts[2];
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			mUserlevel = int.Parse((string)((RadioButton)sender).Tag);
		}

		private void buttonUserType0_Click(object sender, EventArgs e)
		{
			pictureBoxError.Visible = false;
			textBoxPasscode.Text = "";
			buttonUserType0.Checked = false;
			buttonUserType1.Checked = false;
			buttonUserType2.Checked = false;

			// The level comes from the button's Tag. For example, buttonUserType2 has Tag "2", so
			// level 2 shows the passcode box and attaches the keyboard.
			mUserlevel = int.Parse((string)((DevComponents.DotNetBar.ButtonX)sender).Tag);
			SetUserLevel(mUserlevel);
			if (mUserlevel > 0)
			{
				textBoxPasscode_Enter(textBoxPasscode, null);
				textBoxPasscode.Focus();
			}
			else
			{
				// Level 0 asks for no typed passcode, so the shared keyboard is detached and
				// hidden.
				TouchKey.ActiveInput = null;
				TouchKey.Visible = false;
			}
		}

		private void SetUserLevel(int ULevel)
		{
			// Any level other than 0 or 1 is treated as level 2.
			switch (ULevel)
			{
				case 0:
					mUserLevelPasscode = Properties.Settings.Default.PassCode_UserLevel0;
					mCurrentPassCode = mUserLevelPasscode;
					groupBoxPW.Visible = false;
					buttonUserType0.Checked = true;
					break;
				case 1:
					mUserLevelPasscode = Properties.Settings.Default.PassCode_UserLevel1;
					groupBoxPW.Visible = true;
					buttonUserType1.Checked = true;
					break;
				default:
					mUserLevelPasscode = Properties.Settings.Default.PassCode_UserLevel2;
					groupBoxPW.Visible = true;
					buttonUserType2.Checked = true;
					break;
			}
		}

		private void UserLevelForm_Load(object sender, EventArgs e)
		{

			pictureBoxError.Visible = false;
			// Reload drops unsaved setting changes, so the dialog starts from the persisted
			// values.
			Properties.Settings.Default.Reload();
			mCurrentPassCode = Properties.Settings.Default.PassCode;
			mUserlevel = Properties.Settings.Default.UserLevel;

			buttonUserType0.Checked = false;
			buttonUserType1.Checked = false;
			buttonUserType2.Checked = false;

			// Works like SetUserLevel, but level 0 leaves mUserLevelPasscode unchanged.
			switch (mUserlevel)
			{
				case 0:
					groupBoxPW.Visible = false;
					buttonUserType0.Checked = true;
					break;
				case 1:
					groupBoxPW.Visible = true;
					buttonUserType1.Checked = true;
					mUserLevelPasscode = Properties.Settings.Default.PassCode_UserLevel1;
					break;
				default:
					groupBoxPW.Visible = true;
					buttonUserType2.Checked = true;
					mUserLevelPasscode = Properties.Settings.Default.PassCode_UserLevel2;
					break;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			mCurrentPassCode = textBoxPasscode.Text;
			// This is an exact, case-sensitive string comparison.
			if (mCurrentPassCode == mUserLevelPasscode)
			{
				Properties.Settings.Default.PassCode = mCurrentPassCode;
				Properties.Settings.Default.UserLevel = mUserlevel;

				TouchNavi.UserLevel = mUserlevel;
				TouchKey.Visible = false;
				Properties.Settings.Default.Save();

				ConfigurationIO.BackupConfigurationFile();

				pictureBoxError.Visible = true;
				DialogResult = DialogResult.OK;
				if (Properties.Settings.Default.LogUserLevel == true)
					SELDAVIK.Communication.Logger.WriteLogEntry(this, "Userlevel changed.", SELDAVIK.Communication.Logger.LoggingType.Info, "Userlevel changed to userlevel " +
					    TouchNavi.UserLevel.ToString() + ".");

				Close();
			}
			else
			{
				if (Properties.Settings.Default.LogUserLevel == true)
					SELDAVIK.Communication.Logger.WriteLogEntry(this, "Error changing userlevel!", SELDAVIK.Communication.Logger.LoggingType.Info, "Error changing userlevel due to wrong password! Active userlevel = " + TouchNavi.UserLevel.ToString() + ".");
				// On a wrong passcode the dialog stays open and shows the error icon. Clicking the
				// icon clears the typed text.
				pictureBoxError.Visible = true;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// The keyboard belongs to the main form, so it is hidden here before the dialog
			// closes.
			TouchKey.Visible = false;
			Close();
		}

		private void textBoxPasscode_Enter(object sender, EventArgs e)
		{
			// The sender must be a Control. Both the textbox Click event and buttonUserType0_Click
			// pass textBoxPasscode.
			TouchKey.ActiveInput = (Control)sender;
		}

		private void buttonXHelp_Click(object sender, EventArgs e)
		{
			FormMainPanel.ShowHelp(this);
		}

		private void pictureBoxError_Click(object sender, EventArgs e)
		{
			textBoxPasscode.Text = "";
		}
	}
}

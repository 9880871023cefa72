using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Resources;
using DevComponents.DotNetBar;
using SELDAVIK.Communication.SDOoverX;
namespace Industriemonitor
{
        public partial class FormDigitalOutputs : Form
        {
            #region >> Definitions <<

            //-------------------------------------------------------------------------------------------
            // Declarations
            // 1.) Amplifier
            //-------------------------------------------------------------------------------------------
            const UInt16 IDS_MP85A = 5088;
            const UInt16 IDS_MP85ADP = 5089;
            const UInt16 IDS_MP85AS = 5090;
            const UInt16 IDS_MP85ADPS = 5091;

            //-------------------------------------------------------------------------------------------
            // Declarations
            // 2.) Variables
            //-------------------------------------------------------------------------------------------
            private SELDAVIK.TouchKey.TouchKey TouchKey;
            private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
            private SELDAVIK.UserControlsForMonitor.DeviceWorker CurrDeviceWorker;
            private FormMain FormMainPanel;

            // Number format
            private string FormatX = "";
            private string FormatY = "";
            // loadingflag
            private Boolean IsLoading = true;
            private Boolean ReadFailed = false;

            // The amplifier type

            private UInt16 AmplifierType;

            #endregion

            // Convert array of Selected controls to CIDSCodes
            // These fit to the user interface
            private int[] myCBs_X_IDSCodes = 
            {
              221,
              222,
              223,
              224,
              241,
              242,
              247,
              248,
              230,
              240,
              200,
              2001,
              2002,
              2003,
              2004,
              2000,
              2005,
              2006,
              2007,
              2008,
              2009,
              2011,
              2012,
              2013,
              2014,
              2015,
              2016,
              2017,
              2018,
              2019,
              257,
              258,
              290,
              249,
              250,
              251,
              252,
              253,
              254,
              255,
              256,
              2010,
              2000,
              22001,
              22002,
              22003,
              22004,
              22100,
            };

        #region >> KONSTRUKTOR <<

        //-------------------------------------------------------------------------------------------
        // Form Constructor
        //-------------------------------------------------------------------------------------------
        public FormDigitalOutputs(FormMain FormMainPanel)
            {

            InitializeComponent();


            #region >> DECLARATIONS <<

            ComboBox[] myCBs_X;
            ComboBox[] myCBs_Y;

            // The communication device

            TouchKey = FormMainPanel.touchKey1;
            TouchNavi = FormMainPanel.touchNaviControl1;
            // Every read and write in this dialog goes to the device worker picked up here when
            // the form is created.
            CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;


                // Check firmware version
                string myString = CurrDeviceWorker.Device.FirmWareVersion;
                float myFirmwareVersion = 0;
                try
                {
                    // The first four characters are taken as the version, so "2.22" gives 2.22.
                    // Text that is shorter, null or not a number leaves 0, and then only the base
                    // functions are offered.
                    myFirmwareVersion = System.Single.Parse(myString.Substring(0, 4), SELDAVIK.MP85AToolkit.IFP.DecimalPoint);
                }
                catch (Exception)
                {
                }

            // Write locale input values into an internal array
            myCBs_X = new ComboBox[] { cbOut1, cbOut2, cbOut3, cbOut4, cbOut5, cbOut6, cbOut7, cbOut8 };
            myCBs_Y = new ComboBox[] { cbLogic1, cbLogic2, cbLogic3, cbLogic4, cbLogic5, cbLogic6, cbLogic7, cbLogic8 };

            #endregion


            #region >> Write X Items into ComboBoxes <<

            // Write values into comboboxes
            try
                {

                // The output lists are rebuilt from cb_Functions and cb_Logic. The item order of
                // cb_Functions must therefore follow myCBs_X_IDSCodes entry for entry.
                for (int j = 0; j < myCBs_X.Length; j++)
                {
                    myCBs_X[j].Items.Clear();
                    myCBs_Y[j].Items.Clear();
                }

                    for (int i = 0; i < cb_Functions.Items.Count; i++)
                    {
                        for (int j = 0; j < myCBs_X.Length; j++)
                        {

                            // Entries from index 41 on are offered only from firmware 2.22. They
                            // come after the base entries, so each index still matches the same
                            // position in myCBs_X_IDSCodes, which WriteSettings and ReadSettings
                            // rely on.
                            if (i >= 41)
                            {
                                if (myFirmwareVersion >= 2.22)
                                    myCBs_X[j].Items.Add(cb_Functions.Items[i]);
                            }
                            else
                                myCBs_X[j].Items.Add(cb_Functions.Items[i]);
                        }
                    }

                    for (int i = 0; i < cb_Logic.Items.Count; i++)
                    {
                        for (int j = 0; j < myCBs_X.Length; j++)
                        {

                            if (i >= 41)
                            {
                                if (myFirmwareVersion >= 2.22)
                                    myCBs_Y[j].Items.Add(cb_Logic.Items[i]);
                            }
                            else
                                myCBs_Y[j].Items.Add(cb_Logic.Items[i]);
                        }
                    }

                    for (int j = 0; j < myCBs_X.Length; j++)
                    {
                        // This is a default shown before ReadSettings, and index 10 maps to code
                        // 200; the logic list has two entries, so its default is index 0 (135).
                        // ReadSettings replaces them only where it finds the device code.
                        myCBs_X[j].SelectedIndex = 10;
                        myCBs_Y[j].SelectedIndex = 0;
                    }

                }
            catch (Exception)
            {
            }

            #endregion

            #region >> USERINTERFACE -> LOCALE SETTINGS <<

            // 2. Read settings from the device
            ReadSettings();

            // Create a fall-back copy
            FormMainPanel.BackupParameterSetToPCCache();

            IsLoading = false;

            #endregion
        }

        #endregion


        #region >> DIALOG-BUTTONS <<

        //-------------------------------------------------------------------------------------------
        // BUTTONS
        //-------------------------------------------------------------------------------------------

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // OK sends the selections straight to the device in output order and takes no new
            // backup.
            if (ReadFailed && MessageBox.Show(this, "Not all settings could be read from the device. Write the displayed settings anyway?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (!WriteSettings())
                return;
            TouchKey.Visible = false;
            this.Close();
        }

        /// <summary>
        /// Cancel writes nothing itself. It restores the set that the constructor backed up after
        /// ReadSettings.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Restore fall-back
            FormMainPanel.RestoreParameterSetFromPCCache();
            TouchKey.Visible = false;
            this.Close();
        }

        private void buttonXHelp_Click(object sender, System.EventArgs e)
        {
            FormMainPanel.ShowHelp(
                (Form)this
            );
        }


        #endregion

        #region >> CHANGE EVENTS <<

        //-------------------------------------------------------------------------------------------
        // TEXTBOXES
        //-------------------------------------------------------------------------------------------
        private void tb_clicked(object sender, EventArgs e)
        {
            // Attach the TouchKey to the clicked textbox
            TouchKey.ActiveInput = (TextBox)sender;
        }

        #endregion

        #region >> DEVICE-COMMUNICATION <<

        //-------------------------------------------------------------------------------------------
        // writes the locale DeviceSettings (IN ABBREVIATED VERSION THAT SUPPORT OLD FW)
        //-------------------------------------------------------------------------------------------
        private bool WriteSettings()
        {

        // Temporary variable to retrieve IDSCode
        int myIDSCode;

        // Create locale array presentation
        ComboBox[] myCBs_X;
        ComboBox[] myCBs_Y;

        // Write locale input values into an internal array
        myCBs_X = new ComboBox[] { cbOut1, cbOut2, cbOut3, cbOut4, cbOut5, cbOut6, cbOut7, cbOut8 };
        myCBs_Y = new ComboBox[] { cbLogic1, cbLogic2, cbLogic3, cbLogic4, cbLogic5, cbLogic6, cbLogic7, cbLogic8 };

            try
            {

                // A failed write, or a box with no selection (index -1), throws into the catch,
                // which shows it and returns false. The outputs after it are not written, but those
                // before it stay written on the device.
                for (int i = 0; i < myCBs_X.Length; i++)
                {
                    // Get the IDSCode
                    myIDSCode = myCBs_X_IDSCodes[(int)myCBs_X[i].SelectedIndex];
                    // Output i+1 keeps its function at object 0x2310 + 2*i, subindex 0, and its
                    // logic level at the next object. Output 3 (i = 2) uses 0x2314 and 0x2315, and
                    // output 8 uses 0x231E and 0x231F.
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM((int)(0x2310 + 2 * i), 0, (short)myIDSCode);
                    // Get the IDSCode
                    myIDSCode = (int)myCBs_Y[i].SelectedIndex + 135;
                    // Logic codes start at 135. List index 0 is written as 135 and index 1 as 136.
                    CurrDeviceWorker.Device.LowLevelWriteSDO_INT16_COM((int)(0x2311 + 2 * i), 0, (short)myIDSCode);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        //-------------------------------------------------------------------------------------------
        // reads the locale DeviceSettings (IN ABBREVIATED VERSION THAT SUPPORT OLD FW)
        //-------------------------------------------------------------------------------------------
        private void ReadSettings()
        {

        // Temporary variable to retrieve IDSCode
        int myIDSCode;
        int myIndex;

        // Create locale array presentation
        ComboBox[] myCBs_X;
        ComboBox[] myCBs_Y;

        // Write locale input values into an internal array
        myCBs_X = new ComboBox[] { cbOut1, cbOut2, cbOut3, cbOut4, cbOut5, cbOut6, cbOut7, cbOut8 };
        myCBs_Y = new ComboBox[] { cbLogic1, cbLogic2, cbLogic3, cbLogic4, cbLogic5, cbLogic6, cbLogic7, cbLogic8 };

            try
            {

                for (int i = 0; i < myCBs_X.Length; i++)
                {
                    
                    // Read IDSCode
                    myIndex = -1;
                    // The table is searched after every read, so adding a function needs a new
                    // code entry and a new cb_Functions item at the same position.
                    myIDSCode = (int)CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM((int)(0x2310 + 2 * i), 0);
                    for (int j = 0; j < myCBs_X_IDSCodes.Length; j++)
                    {
                        if (myCBs_X_IDSCodes[j] == myIDSCode)
                        {
                            myIndex = j;
                            break;
                        }
                    }
                    // A device code missing from the table leaves the box at whatever it held
                    // before.
                    if (myIndex>-1)
                    {
                        myCBs_X[i].SelectedIndex = myIndex;
                    }

                    // Read IDSCode
                    myIDSCode = (int)CurrDeviceWorker.Device.LowLevelReadSDO_INT16_COM((int)(0x2311 + 2 * i), 0);
                    // This reverses the write mapping, so 136 becomes index 1. A code outside the
                    // list throws, and the catch then leaves this output's logic and all later
                    // outputs unread; OK then asks before writing them.
                    myCBs_Y[i].SelectedIndex = (int)(myIDSCode - 135);
                }

            }
            catch (Exception)
            {
                ReadFailed = true;
            }

        }

        #endregion



    }
}

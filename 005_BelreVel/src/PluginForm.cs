/*
 * Reads and writes single device entries, addressed by a hex index, a decimal sub index and one of
 * five data types, and keeps up to ten named presets in application settings. A preset is one
 * '#'-joined string "description#index#subindex#value#typeIndex" in one of the slots QuickList1 to
 * QuickList10. The constructor obtains the device object, either by prompting for an address and
 * connecting or by borrowing one from the host main form. PluginForm_Load checks that a connected
 * device exists, restores the window geometry and the last edit values, and fills the preset list.
 * The shrink/expand button collapses the form to a button-sized, draggable widget and restores it,
 * keeping both geometries in settings.
 */
using System;
using System.Windows.Forms;

using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;
using SELDAVIK.UserControlsForMonitor;

namespace BelreVel
{
    public partial class PluginForm : Form
    {
        /// <summary>
        /// Used only as the prefilled answer of the address prompt in the standalone constructor,
        /// which then replaces it with the typed text.
        /// </summary>
        private string DefaultDeviceIP = "172.19.169.198";

        #region Standard constructors

        /// <summary>
        /// Standalone constructor: asks for an address, creates its own device object and tries to
        /// connect. Any exception from Connect is swallowed, so the object stays unconnected and
        /// PluginForm_Load later reports that no device is connected.
        /// </summary>
        public PluginForm()
        {
            InitializeComponent();

            //  Show inputbox to prompt for a default device IP
            string s = Microsoft.VisualBasic.Interaction.InputBox("IP-Adress:","",DefaultDeviceIP,0,0);
            // Cancelling the prompt yields an empty string, which is passed to Connect unchanged.
            DefaultDeviceIP = s;

            Device = new SELDAVIK.MP85AToolkit.MP85();
            try
            {
                Device.Connect(DefaultDeviceIP);
                // Reached only when Connect returned without throwing, so an address in the
                // caption means the connect call completed.
                Text = DefaultDeviceIP.ToString();
            }
            catch
            { 
            }
        }

        // Constructor  
        //  use this when you call from a running 
        //  SELDAVIK_Industrie_Monitor
        //
        public PluginForm(Industriemonitor.FormMain FormMainPanelOfRunningIndustryMonitor)
        {
            InitializeComponent();


            // Hosted constructor: takes the host's touch controls and picks a device, which is the
            // current worker's device if there is one and otherwise the first worker's. With no
            // workers, Device stays null. Any exception in this block is swallowed, and the fields
            // not yet assigned stay null.
            try
            {
                FormMainPanel = FormMainPanelOfRunningIndustryMonitor;
                TouchKey = FormMainPanelOfRunningIndustryMonitor.touchKey1;
                TouchNavi = FormMainPanelOfRunningIndustryMonitor.touchNaviControl1;


                if (FormMainPanel == null)
                {
                    MessageBox.Show("There is no device connected!" + Environment.NewLine);
                }
                // The current worker takes priority; the worker list is used only when no worker
                // is current.
                CurrDeviceWorker = FormMainPanelOfRunningIndustryMonitor.userControlMULTIMonitor1.CurrentDeviceWorker;
                if (CurrDeviceWorker != null)
                {
                    Device = FormMainPanelOfRunningIndustryMonitor.userControlMULTIMonitor1.CurrentDeviceWorker.Device;
                    Text = Device.IPAddress.ToString();
                }
                else
                {
                    if (FormMainPanelOfRunningIndustryMonitor.userControlMULTIMonitor1.DeviceWorkers.Count > 0)
                    {
                        // Fallback to the first worker, whatever its connection state;
                        // PluginForm_Load checks IsConnected afterwards.
                        Device = FormMainPanelOfRunningIndustryMonitor.userControlMULTIMonitor1.DeviceWorkers[0].Device;
                        Text = Device.IPAddress.ToString();
                    }
                }
            }
            catch
            {
            }

        }
        #endregion


        #region Public fields

        //
        // FormMainPanel:  allows access to the main form of the running IndustryMonitor
        //
        private Industriemonitor.FormMain FormMainPanel;

        //
        // TouchKey: access to the touch key fields (DialogResult etc.) of the running IndustryMonitor
        //
        private SELDAVIK.TouchKey.TouchKey TouchKey;

        //
        // TouchNavi: access to the touch navi fields (DialogResult etc.) of the running IndustryMonitor
        //
        private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;

        //
        // CurrDeviceWorker: access to the device worker objects and its fields, properties etc. 
        //
        private DeviceWorker CurrDeviceWorker;

        //
        //  Device is a link to the MP85 instance of the CurrDeviceWorker
        //
        private SELDAVIK.MP85AToolkit.MP85 Device;

        #endregion 


        #region Standard plug-in widget handling

        // used for moving the plug-in widget
        private bool isMoving;
        /// <summary>
        /// Set on mouse-down only while collapsed. It lets MouseMove turn into a drag once the
        /// pointer has left a 10-pixel dead zone.
        /// </summary>
        private bool startMoving;
        /// <summary>
        /// XOffset and YOffset hold the press point in the button's own client coordinates, and
        /// MouseMove measures from them.
        /// </summary>
        private int XOffset;
        private int YOffset;

        // load the plug-in widget
        private void PluginForm_Load(object sender, EventArgs e)
        {

            // Both constructors end up here when no usable device was found, whether the
            // standalone connect failed or the host had no worker.
            if (Device == null || !Device.IsConnected)
            {
                MessageBox.Show("There is no device connected!" + Environment.NewLine + "PluginDemo will be closed!");
                Close();
            }
            // The designer leaves the border sizable, so this branch runs on a normal load. Saved
            // geometry is applied only after the valid flag has been set, which
            // btnShrinkExpand_Click does the first time it expands the form.
            if (this.FormBorderStyle != FormBorderStyle.None)
            {
                this.btnShrinkExpand.Visible = true;
                // hier die Konfiguration der Positionen und Größen einführen. 
                if (Properties.Settings.Default.SavedPositionsAndSizesAreValid)
                {
                    this.Top = Properties.Settings.Default.WindowTop;
                    this.Left = Properties.Settings.Default.WindowLeft;
                    this.Height = Properties.Settings.Default.WindowHeight;
                    this.Width = Properties.Settings.Default.WindowWidth;
                }
                
            }

            //Load alte Definitionen
            tbSDOIndex0.Text = Properties.Settings.Default.SDOIndex;
            // Restores the values that buttonOK_Click stored. SDOType must be -1 or 0 to 4,
            // because any other value makes the ComboBox throw ArgumentOutOfRangeException.
            tbSDOSubIndex.Text = Properties.Settings.Default.SDOSub;
            tbValue.Text = Properties.Settings.Default.WriteValue;
            cbType.SelectedIndex = Properties.Settings.Default.SDOType;

            // Slots are added in order 1 to 10. AddQuickListEntry also overwrites the edit fields
            // each time, so after these calls they hold the last stored preset.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList1))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList1);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList2))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList2);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList3))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList3);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList4))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList4);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList5))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList5);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList6))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList6);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList7))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList7);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList8))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList8);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList9))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList9);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList10))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList10);
            }
            // Setting the index raises SelectedIndexChanged, which refills the edit fields from
            // the first slot whose description is the first name.
            if (cbQuickList.Items.Count > 0)
                cbQuickList.SelectedIndex = 0;

            // Collects one line per connected host worker, in the form "name  IP=address". This
            // only happens when the form was opened from a host.
            string conS = "";

            if (FormMainPanel != null)
            { 
                for (int i = 0; i < FormMainPanel.userControlMULTIMonitor1.DeviceWorkers.Count; i++)
                {
                    if (FormMainPanel.userControlMULTIMonitor1.DeviceWorkers[i].IsConnected)
                    {
                        conS = conS + FormMainPanel.userControlMULTIMonitor1.DeviceWorkers[i].Device.Name
                                    + "  IP=" + FormMainPanel.userControlMULTIMonitor1.DeviceWorkers[i].Device.IPAddress
                                    + System.Environment.NewLine;

                    }
                }
            }
        }

        /// <summary>
        /// Adds the description of one stored preset to the combo box and copies its five fields
        /// into the edit controls. Example: "Gain#2000#1#5#1" adds "Gain" and fills index 2000, sub
        /// index 1, value 5 and type INT16. An entry with fewer than five fields throws after its
        /// name has already been added.
        /// </summary>
        private void AddQuickListEntry(string NewEntry)
        {
            string[] NewEntryItem;

            NewEntryItem = NewEntry.Split('#');

            if (string.IsNullOrEmpty(NewEntry))
            {
                return;
            }

            cbQuickList.Items.Add(NewEntryItem[0]);

            tbDesciption.Text = NewEntryItem[0];
            tbSDOIndex0.Text = NewEntryItem[1];
            tbSDOSubIndex.Text = NewEntryItem[2];
            tbValue.Text = NewEntryItem[3];
            // The fifth field is the combo index of the type, so 0 is INT8 and 4 is STRING.
            cbType.SelectedIndex = int.Parse(NewEntryItem[4]);

        }

        /// <summary>
        /// True only for a non-empty stored text whose part before the first '#' equals Name
        /// exactly. Because null or empty slots never match, callers can pass the slots unchecked.
        /// </summary>
        private static bool IsQuickListEntry(string Entry, string Name)
        {
            return !string.IsNullOrEmpty(Entry) && Entry.Split('#')[0] == Name;
        }

        /// <summary>
        /// Builds a preset from the edit fields and writes it into the lowest-numbered empty slot,
        /// saving settings at once. '#' is refused because it would shift the fields on split: a
        /// description "A#B" would make the index read as "B".
        /// </summary>
        private void SaveQuickListEntry()
        {
            string QLEntry = "";

            if ((tbDesciption.Text + tbSDOIndex0.Text + tbSDOSubIndex.Text + tbValue.Text).Contains("#"))
            {
                MessageBox.Show("The character '#' is not allowed in a Quick List entry.");
                return;
            }
            // Example: description "Gain", index "2000", sub index "1", value "5" and type INT16
            // (index 1) give "Gain#2000#1#5#1".
            QLEntry = tbDesciption.Text + "#" + tbSDOIndex0.Text + "#" + tbSDOSubIndex.Text + "#" + tbValue.Text + "#" + cbType.SelectedIndex.ToString();

            try
            {
                var nextFree = Properties.Settings.Default.QuickList1;
            }
            catch (Exception)
            {
            }

            // The first empty slot wins, so a slot emptied by delete is refilled before later
            // ones. Duplicate descriptions are accepted, but lookups by name only ever reach the
            // lowest matching slot.
            if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList1))
            {
                Properties.Settings.Default.QuickList1 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList2))
            {
                Properties.Settings.Default.QuickList2 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList3))
            {
                Properties.Settings.Default.QuickList3 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList4))
            {
                Properties.Settings.Default.QuickList4 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList5))
            {
                Properties.Settings.Default.QuickList5 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList6))
            {
                Properties.Settings.Default.QuickList6 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList7))
            {
                Properties.Settings.Default.QuickList7 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList8))
            {
                Properties.Settings.Default.QuickList8 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList9))
            {
                Properties.Settings.Default.QuickList9 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.QuickList10))
            {
                Properties.Settings.Default.QuickList10 = QLEntry;
                Properties.Settings.Default.Save();
            }
            else
            {
                // All ten slots are occupied, so nothing is stored and settings are not saved.
                MessageBox.Show("Quick List is full! Please delete an entry before adding a new one.");
            }
        }












        // button for help
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Help needs the host form. Without it the click does nothing.
            if (FormMainPanel != null)
            {
                FormMainPanel.ShowHelp(this);
            }
        }

        // button for OK
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // hier Werte speichern
            Properties.Settings.Default.SDOIndex = tbSDOIndex0.Text;
            // These values are restored by PluginForm_Load on the next open. The preset slots are
            // not touched here.
            Properties.Settings.Default.SDOSub = tbSDOSubIndex.Text;
            Properties.Settings.Default.WriteValue = tbValue.Text;
            Properties.Settings.Default.SDOType = (int)cbType.SelectedIndex;

            Properties.Settings.Default.Save();

            // DialogResult is set before Close so that a caller using ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        // button to cancel the plugin
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void PluginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves all pending settings, including the geometry written by shrink/expand and
            // slots blanked by buttonX1_Click_1, which does not save on its own. The host's touch
            // keyboard is hidden when one was taken over.
            Properties.Settings.Default.Save();
            if (TouchKey != null)
            { 
                TouchKey.Visible = false;
            }
        }


        // pull-in or pull-out the widget
        private void btnShrinkExpand_Click(object sender, EventArgs e)
        {
            // WinForms raises Click before MouseUp, so after a drag isMoving is still true here.
            // This return keeps the end of a drag from also toggling the form.
            if (isMoving) return;
            // The form is hidden while size, border and position change, so the intermediate
            // states are not shown.
            this.Visible = false;
            // Height tells the two states apart. Collapsed height equals the button height of 48,
            // so any height above 98 counts as expanded.
            if (this.Height > btnShrinkExpand.Height + 50)
            {
                // Stores the expanded geometry and the button's offset. The expand branch restores
                // them from here.
                Properties.Settings.Default.WindowWidth = this.Width;
                Properties.Settings.Default.WindowHeight = this.Height;
                Properties.Settings.Default.WindowLeft = this.Left;
                Properties.Settings.Default.WindowTop = this.Top;
                Properties.Settings.Default.ShrinkButtonTopInPluginForm = this.btnShrinkExpand.Top;

                this.FormBorderStyle = FormBorderStyle.None;
                this.Height = btnShrinkExpand.Height;
                this.Width = btnShrinkExpand.Width;

                // On the first collapse the widget is placed where the button sat on screen.
                // Without a host, with WindowTop 100 and button top 472, Top becomes 100 + 472 +
                // 30 = 602 and Left becomes WindowLeft + 4. With a host, its caption height and
                // border width replace 30 and 4.
                if (!Properties.Settings.Default.SavedPositionsAndSizesAreValid)
                {
                    if (FormMainPanel != null)
                    {
                        this.Top = Properties.Settings.Default.WindowTop + Properties.Settings.Default.ShrinkButtonTopInPluginForm +
                            FormMainPanel.SystemPars.CaptionHeight + FormMainPanel.SystemPars.BorderWidth;
                        this.Left = Properties.Settings.Default.WindowLeft + this.FormMainPanel.SystemPars.BorderWidth;
                    }
                    else
                    {
                        this.Top = Properties.Settings.Default.WindowTop + Properties.Settings.Default.ShrinkButtonTopInPluginForm + 30;
                        this.Left = Properties.Settings.Default.WindowLeft + 4;
                    }
                    Properties.Settings.Default.MinimizedTop = this.Top;
                    Properties.Settings.Default.MinimizedLeft = this.Left;
                }
                else
                {
                    // Later collapses reuse the last collapsed position, which the expand branch
                    // stores before restoring, so a dragged widget stays where it was left.
                    this.Top = Properties.Settings.Default.MinimizedTop;
                    this.Left = Properties.Settings.Default.MinimizedLeft;
                }
            }
            else
            {
                Properties.Settings.Default.MinimizedTop = this.Top;
                Properties.Settings.Default.MinimizedLeft = this.Left;
                
                // Restores the expanded geometry and the button's position. It sets the flag that
                // makes later loads restore geometry and later collapses use the stored collapsed
                // position.
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.Top = Properties.Settings.Default.WindowTop;
                this.Left = Properties.Settings.Default.WindowLeft;
                this.Width = Properties.Settings.Default.WindowWidth;
                this.Height = Properties.Settings.Default.WindowHeight;
                btnShrinkExpand.Top = Properties.Settings.Default.ShrinkButtonTopInPluginForm;
                Properties.Settings.Default.SavedPositionsAndSizesAreValid = true;

            }

            this.Visible = true;
        }

        // move the widget
        private void btnShrinkExpand_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging is allowed only in the collapsed state, where the form is just the button.
            if (this.Height > btnShrinkExpand.Height+50) return;
            this.isMoving = false;
            this.startMoving = true;
            XOffset = e.X;
            YOffset = e.Y;
        }

        // cancel moving
        private void btnShrinkExpand_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMoving = false;
            this.startMoving = false;
        }

        // if the widget is moved, the form moves, too
        private void btnShrinkExpand_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts once the pointer moves more than 10 pixels on either axis from the
            // press point. Example: a press at (20,20) followed by a move to (25,32) gives |32-20|
            // = 12 > 10, so Left grows by 5 and Top by 12. Because the form follows the pointer,
            // each later event adds only the latest step.
            if ((Math.Abs(e.X - XOffset) > 10 && startMoving) || (Math.Abs(e.Y - YOffset) > 10 && startMoving))
            {
                this.isMoving = true;
            }
            if (!this.isMoving)
            {
                return;
            }
            this.Left = this.Left + (e.X - XOffset);
            this.Top = this.Top + (e.Y - YOffset);
        }

        #endregion




        #region neuer Code 

        /// <summary>
        /// Write handler: strips CR and LF from the multiline value box and writes the result back,
        /// then calls the write method that matches the selected type. The index is parsed as hex,
        /// so "2000" becomes 8192, and the sub index as a decimal Int16. With no type selected
        /// nothing is written.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            try
            {
                string stemp;
                stemp = tbValue.Text.Replace("\n", "");
                stemp = stemp.Replace("\r", "");
                tbValue.Text = stemp;

                switch (cbType.SelectedIndex)
                {
                    case 0:
                       // Byte.Parse accepts only 0 to 255, so a negative value ends in the catch
                       // below.
                       Device.LowLevelWriteSDO_INT8_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Int16.Parse(tbSDOSubIndex.Text),
                                                        Byte.Parse(tbValue.Text.Trim()));   
                        break;
                    case 1:
                        Device.LowLevelWriteSDO_INT16_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber),
                                                          Int16.Parse(tbSDOSubIndex.Text),
                                                          Int16.Parse(tbValue.Text.Trim()));
                        break;
                    case 2:
                        Device.LowLevelWriteSDO_INT32_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber),
                                                          Int16.Parse(tbSDOSubIndex.Text),
                                                          Int32.Parse(tbValue.Text.Trim()));
                        break;
                    case 3:
                        // The float text is parsed with the provider IFP.DecimalPoint instead of
                        // the current culture.
                        Device.LowLevelWriteSDO_FLOAT_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber),
                                                          Int16.Parse(tbSDOSubIndex.Text),
                                                          float.Parse(tbValue.Text.Trim(),SELDAVIK.MP85AToolkit.IFP.DecimalPoint));
                        break;
                    case 4:
                        // The text is sent untrimmed, with a "\0" appended as terminator.
                        Device.LowLevelWriteSDO_STRING_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber),
                                                         Int16.Parse(tbSDOSubIndex.Text),
                                                         tbValue.Text +"\0");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any parse or device error ends the write and is shown. Only the stripped value
                // box remains changed.
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Read handler: reads with the method that matches the selected type and shows the result
        /// in the disabled box. There is no try block here, so a parse or device exception leaves
        /// the handler.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            string stemp;
            short Length;

            switch (cbType.SelectedIndex)
            {
                case 0:
                    lbReadValue.Text = Device.LowLevelReadSDO_INT8_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber), Int16.Parse(tbSDOSubIndex.Text)).ToString();
                    break;
                case 1:
                    lbReadValue.Text = Device.LowLevelReadSDO_INT16_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber), Int16.Parse(tbSDOSubIndex.Text)).ToString();
                    break;
                case 2:
                    lbReadValue.Text = Device.LowLevelReadSDO_INT32_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber), Int16.Parse(tbSDOSubIndex.Text)).ToString();
                    break;
                case 3:
                    lbReadValue.Text = Device.LowLevelReadSDO_FLOAT_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber), Int16.Parse(tbSDOSubIndex.Text)).ToString();
                    break;
                case 4:// variable Stringlaenge 
                    //read the length of the package: sub index = 254
                    Length = Device.LowLevelReadSDO_INT8_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber), 254);
                    Device.LowLevelReadSDO_STRING_COM(Int32.Parse(tbSDOIndex0.Text, System.Globalization.NumberStyles.HexNumber), Int16.Parse(tbSDOSubIndex.Text), Length, out stemp);
                    lbReadValue.Text = stemp;
                    break;
            }
        }

        /// <summary>
        /// After saving, the combo box is rebuilt from all slots. Clearing drops its selection, and
        /// the edit fields end up holding the last stored preset.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveQuickListEntry();
            cbQuickList.Items.Clear();
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList1))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList1);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList2))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList2);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList3))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList3);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList4))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList4);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList5))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList5);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList6))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList6);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList7))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList7);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList8))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList8);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList9))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList9);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList10))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList10);
            }

        }

        /// <summary>
        /// Loads the preset named by the combo text into the edit fields. It returns without change
        /// when no slot has that description.
        /// </summary>
        private void cbQuickList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string QuickListEntry = "";
            string Name = "";
            string[] QuickListItem;

            Name = cbQuickList.Text;

            // The match compares the name with the description field of the stored text. Slots
            // are tried from 1 to 10 and the first hit wins. For example, the name "Gain" does not
            // match a slot holding "Gain offset#2000#1#5#1".
            if (IsQuickListEntry(Properties.Settings.Default.QuickList1, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList1;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList2, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList2;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList3, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList3;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList4, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList4;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList5, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList5;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList6, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList6;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList7, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList7;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList8, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList8;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList9, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList9;
                QuickListItem = QuickListEntry.Split('#');
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList10, Name))
            {
                QuickListEntry = Properties.Settings.Default.QuickList10;
                QuickListItem = QuickListEntry.Split('#');
            }
            else
            {
                return;
            }
            // Errors from a short entry or a bad type index are swallowed, and the fields assigned
            // before the failure keep their new values.
            try
            {
                tbDesciption.Text = QuickListItem[0];
                tbSDOIndex0.Text = QuickListItem[1];
                tbSDOSubIndex.Text = QuickListItem[2];
                tbValue.Text = QuickListItem[3];
                cbType.SelectedIndex = int.Parse(QuickListItem[4]);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delete handler: after a Yes answer it blanks the first slot whose description matches
        /// the combo text and rebuilds the list. Only one slot is cleared even when names repeat.
        /// Settings are not saved here; the save in PluginForm_FormClosing makes the deletion
        /// persistent.
        /// </summary>
        private void buttonX1_Click_1(object sender, EventArgs e)
        {
            string Name = "";

            if (MessageBox.Show("Delete current entry?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            Name = cbQuickList.Text;
            // With no selected item the combo text is empty and nothing is deleted.
            if (string.IsNullOrEmpty(Name))
            {
                return;
            }

            if (IsQuickListEntry(Properties.Settings.Default.QuickList1, Name))
            {
                Properties.Settings.Default.QuickList1 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList2, Name))
            {
                Properties.Settings.Default.QuickList2 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList3, Name))
            {
                Properties.Settings.Default.QuickList3 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList4, Name))
            {
                Properties.Settings.Default.QuickList4 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList5, Name))
            {
                Properties.Settings.Default.QuickList5 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList6, Name))
            {
                Properties.Settings.Default.QuickList6 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList7, Name))
            {
                Properties.Settings.Default.QuickList7 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList8, Name))
            {
                Properties.Settings.Default.QuickList8 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList9, Name))
            {
                Properties.Settings.Default.QuickList9 = "";
            }
            else if (IsQuickListEntry(Properties.Settings.Default.QuickList10, Name))
            {
                Properties.Settings.Default.QuickList10 = "";
            }
            else
            {
                // No slot matched, so the list and settings stay as they were.
                return;
            }
            // The rebuild follows the same slot order as PluginForm_Load, and the edit fields end
            // with the last remaining preset.
            cbQuickList.Items.Clear();
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList1))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList1);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList2))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList2);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList3))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList3);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList4))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList4);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList5))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList5);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList6))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList6);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList7))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList7);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList8))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList8);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList9))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList9);
            }
            if (!string.IsNullOrEmpty(Properties.Settings.Default.QuickList10))
            {
                AddQuickListEntry(Properties.Settings.Default.QuickList10);
            }

        }

        #endregion

    }

}

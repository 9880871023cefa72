/*
 * Edits the list of device IP addresses for the main form. The constructor reads the '#'-separated
 * IP list, subnet and scan range from application settings, and opens an SDOOverIP connection on
 * port 4020 for each saved address. The user can add or remove addresses by hand, or scan a range
 * with MP85.Scan, which appends found addresses not already listed. OK saves the list and backs up
 * the configuration. Both OK and Cancel start each connected device worker, write 0 through
 * LowLevelWriteSDO_INT16_COM(0x2950, 0x2B), restore the low timeout and close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SELDAVIK.UserControlsForMonitor;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.TouchKey;
using SELDAVIK.TouchNavi;
using System.Threading;
using SELDAVIK.Common.Types;
using System.Net;
using SELDAVIK.Communication;
using System.Net.NetworkInformation;
using Microsoft.VisualBasic;

namespace Industriemonitor
{
    public partial class FormChooseDeviceList : Form
    {
        private TouchKey TouchKey;
        private TouchNaviControl TouchNavi;
        /// <summary>
        /// Filled only in the constructor; add, remove and scan change just the list box, so
        /// GetIPAddresses and Connections reflect the list as it was when the dialog opened.
        /// </summary>
        private List<IPAddress> mIPAddresses = new List<IPAddress>();
        private List<SDOOverX> mConnections = new List<SDOOverX>();
        private FormMain FormMainPanel;

        public FormChooseDeviceList(FormMain FormMainPanel)
        {
            InitializeComponent();

            TouchKey = FormMainPanel.touchKey1;
            TouchNavi = FormMainPanel.touchNaviControl1;
            this.FormMainPanel = FormMainPanel;
            string strIPList = Industriemonitor.Properties.Settings.Default.IPList;
            string[] ss1;
            string[] ss2;
            int i;
            string lsTemp;
            SDOOverIP lSDOOverIP;

            ss1 = strIPList.Split('#');
            for (i = 0; i < ss1.Length; i++)
            {
                if (!string.IsNullOrEmpty(ss1[i]))
                {
                    lbIPList.Items.Add(ss1[i]);
                    mIPAddresses.Add(new IPAddress(System.Net.IPAddress.Parse(ss1[i]).Address));
                }
            }
            foreach (IPAddress IPAddr in mIPAddresses)
            {
                lSDOOverIP = new SDOOverIP(IPAddr, 4020);
                // Called once per saved address; the matching SetTimeOutLow is called in
                // buttonOK_Click and buttonCancel_Click.
                FormMainPanel.SetTimeOutHigh();
                mConnections.Add(lSDOOverIP);
            }
            mtbSubNet.Text = Industriemonitor.Properties.Settings.Default.SubNetString; ;
            lsTemp = mtbSubNet.Text;
            ss2 = lsTemp.Split('.');
            if (ss2.Length < 3)
                mtbSubNet.Text = "";
            else
                mtbSubNet.Text = ss2[0] + "." + ss2[1] + "." + ss2[2];
            mtbFrom.Text = Industriemonitor.Properties.Settings.Default.IPRangeStart.ToString();
            mtbTo.Text = Industriemonitor.Properties.Settings.Default.IPRangeEnd.ToString();

          
            // With no stored subnet, the first three octets of the host's first address are used.
            // If the host has no address, the return also skips the From/To defaults below.
            if ( string.IsNullOrEmpty(mtbSubNet.Text))
            {
                IPAddress[] lAdresses = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                if (lAdresses.Length < 1)
                    return;

                System.Byte[] lLocalAddrBytes = lAdresses[0].GetAddressBytes();
                mtbSubNet.Text = lLocalAddrBytes[0].ToString() + "." +
                                  lLocalAddrBytes[1].ToString() + "." +
                                  lLocalAddrBytes[2].ToString();
                mtbSubNetCopy.Text = mtbSubNet.Text;
            }
            // Default range is 1 to 255; ScanForDevices lowers an end above 254 to 254.
            if (string.IsNullOrEmpty(mtbFrom.Text))
                mtbFrom.Text = "1";
            if (string.IsNullOrEmpty(mtbTo.Text))
                mtbTo.Text = "255";
                
            

        }

        public List<IPAddress> GetIPAddresses()
        {
            return mIPAddresses;
        }

        public List<SDOOverX> Connections
        {
            get { return mConnections; }
        }

        /// <summary>
        /// Shared Click handler for all four text boxes; it routes on-screen keyboard input to the
        /// box that was clicked.
        /// </summary>
        private void maskedTextBox1_Enter(object sender, EventArgs e)
        {
            TouchKey.ActiveInput = (Control)sender;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            TouchKey.Visible = false;
            DialogResult = DialogResult.Cancel;
            FormMainPanel.SetTimeOutLow();
            if (FormMainPanel.userControlMULTIMonitor1.DeviceWorkers != null)
            {
                // Unlike OK, this loop waits 500 ms after every worker, connected or not, so
                // closing takes at least half a second per worker.
                foreach (DeviceWorker lDeviceWorker in FormMainPanel.userControlMULTIMonitor1.DeviceWorkers)
                {
                    if (lDeviceWorker.IsConnected)
                    {
                        lDeviceWorker.Start();
                        Thread.Sleep(200);
                        lDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(0x2950, 0x0002B, 0);
                    }
                    Thread.Sleep(500);
                }
            }
            Close();
        }

        private void btnAddIP_Click(object sender, EventArgs e)
        {
            try
            {
                // An exact text match selects the existing entry and throws, reusing the catch
                // below so duplicates and unparsable text both flash the error. The list stores
                // the typed text, not a normalized address.
                for (int i = 0; i < lbIPList.Items.Count; i++)
                {
                    if (((string)(lbIPList.Items[i])) == mtbIP.Text)
                    {
                        lbIPList.SelectedIndex = i;
                        throw new ArgumentException();
                    }
                }
                IPAddress.Parse(mtbIP.Text);
                lbIPList.Items.Add(mtbIP.Text);
            }
            catch (Exception)
            {
                FormMainPanel.ShowError(mtbIP);
            }

        }

        private void bntRemoveIP_Click(object sender, EventArgs e)
        {
            foreach (object lo in lbIPList.Items)
            {
                // Removes the first exact text match. The break is required, because continuing a
                // foreach over a collection that has just changed would throw.
                if ((string)lo == mtbIP.Text)
                {
                    lbIPList.Items.Remove(lo);
                    break ;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Produces "#a#b" for entries a and b, or "" for an empty list. The constructor parses
            // this format on the next open.
            string lsIPList = "";

            foreach (object lsEntry in lbIPList.Items)
            {
                if (!string.IsNullOrEmpty((string)lsEntry))
                {
                    lsIPList += '#' + (string)lsEntry;
                }
            }
            Industriemonitor.Properties.Settings.Default.IPList = lsIPList;
            // Save also writes the range and subnet that ScanForDevices stored. Cancel never calls
            // Save.
            Industriemonitor.Properties.Settings.Default.Save();
            ConfigurationIO.BackupConfigurationFile();
            if (FormMainPanel.userControlMULTIMonitor1.DeviceWorkers != null)
            {
                foreach (DeviceWorker lDeviceWorker in FormMainPanel.userControlMULTIMonitor1.DeviceWorkers)
                {
                    if (lDeviceWorker.IsConnected)
                    {
                        lDeviceWorker.Start();
                        Thread.Sleep(200);
                        lDeviceWorker.Device.LowLevelWriteSDO_INT16_COM(0x2950, 0x0002B, 0);
                    }
                }
                Thread.Sleep(500);
            }
            TouchKey.Visible = false;
            FormMainPanel.SetTimeOutLow();
            Close();
        }

        private void lbIPList_Click(object sender, EventArgs e)
        {
            mtbIP.Text = lbIPList.Text;
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The scan runs on the UI thread. Disabling the button stops a second click through
            // the DoEvents calls in the progress callback.
            btnScan.Enabled = false;
            label1.Focus();
            ScanForDevices();
            btnScan.Enabled = true;
        }

        private void ScanForDevices()
        {
            List<SDOOverX> lSDOOverXList;
            IPAddress lIPAddrBase;
            byte lFrom;
            byte lTo;

            try
            {
                // byte.Parse accepts only 0 to 255. Anything else, including empty text, flashes
                // the field and aborts the scan.
                lFrom = byte.Parse(mtbFrom.Text);
            }
            catch (Exception)
            {
                ShowError(mtbFrom);
                return;
            }
            try
            {
                lTo = byte.Parse(mtbTo.Text);
                if (lTo > 254)
                    lTo = 254;
                mtbTo.Text = lTo.ToString();
            }
            catch (Exception)
            {
                ShowError(mtbTo);
                return;
            }
            try
            {
                // The base address joins the subnet with the end octet: "192.168.1" and 254 give
                // 192.168.1.254. It is passed to MP85.Scan and stored as SubNetString.
                lIPAddrBase = IPAddress.Parse(mtbSubNet.Text + "." + mtbTo.Text);
            }
            catch (Exception)
            {
                ShowError(mtbSubNet);
                return;
            }

            try
            {
                lSDOOverXList = MP85.Scan(lIPAddrBase, lFrom, lTo, new SELDAVIK.Common.Types.ProgressMessageCallback(ScanProgressMessageCallback));
                // Clears the progress label once the scan returns.
                ScanProgressMessageCallback("");
                if (lSDOOverXList.Count > 0)
                {
                    // Each result is cast to SDOOverIP; any other SDOOverX type throws and is
                    // swallowed by the empty catch. In that case the range settings below are not
                    // updated.
                    foreach (SDOOverIP lSDOOverIP in lSDOOverXList)
                    {
                        if (!lbIPList.Items.Contains(lSDOOverIP.IPAddress.ToString()))
                        {
                            lbIPList.Items.Add(lSDOOverIP.IPAddress.ToString());
                        }
                    }
                }
                Industriemonitor.Properties.Settings.Default.IPRangeStart = lFrom;
                Industriemonitor.Properties.Settings.Default.IPRangeEnd = lTo;
                Industriemonitor.Properties.Settings.Default.SubNetString = lIPAddrBase.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blocks the UI for 500 ms. Refresh forces the red background to paint, because the
        /// message loop does not run during the sleep.
        /// </summary>
        private void ShowError(TextBox EditField)
        {
            Color AktColor = EditField.BackColor;
            EditField.BackColor = Color.Red;
            EditField.Refresh();
            Thread.Sleep(500);
            EditField.BackColor = AktColor;
        }

        private void ScanProgressMessageCallback(string Message)
        {
            // Application.DoEvents processes pending messages so the label repaints while the scan
            // keeps the UI thread busy.
            label3.Text = Message;
            Application.DoEvents();
        }

        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            FormMainPanel.ShowHelp(this);
        }

        private void mtbSubNet_TextChanged(object sender, EventArgs e)
        {
            // Keeps mtbSubNetCopy in step with every change to the subnet field, including the
            // assignments in the constructor.
            mtbSubNetCopy.Text = mtbSubNet.Text;
        }

    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SELDAVIK.MP85AToolkit;

namespace SELDAVIK.UserControlsForMonitor
{
    /// <summary>
    /// The monitor of all devices: one overview panel per device worker on the left and the
    /// monitor of the selected device (EasyMonitor) beside it. A click on a panel selects its
    /// device. A timer shows what the workers polled; the control itself never waits for a
    /// device. The workers made by SetDevices belong to this control.
    /// </summary>
    public class UserControlMULTIMonitor : UserControl
    {
        /// <summary>Interval in ms in which the panels show the workers' values.</summary>
        private const int RefreshInterval = 250;

        private readonly List<DeviceWorker> mDeviceWorkers = new List<DeviceWorker>();
        private readonly List<DevicePanel> mPanels = new List<DevicePanel>();
        private int mCurrentIndex = -1;

        private Panel panelOverview;
        private FlowLayoutPanel flowDevices;
        private Label labelBusy;
        private UserControlEASYMonitor easyMonitor;
        private Timer timerRefresh;

        public UserControlMULTIMonitor()
        {
            InitializeComponent();
        }

        /// <summary>All device workers, in the order of the addresses given to SetDevices.</summary>
        public List<DeviceWorker> DeviceWorkers
        {
            get { return mDeviceWorkers; }
        }

        /// <summary>The worker of the selected device (null: no device).</summary>
        public DeviceWorker CurrentDeviceWorker
        {
            get { return mCurrentIndex >= 0 && mCurrentIndex < mDeviceWorkers.Count ? mDeviceWorkers[mCurrentIndex] : null; }
        }

        /// <summary>The selected device (null: no device).</summary>
        public MP85 CurrentDevice
        {
            get
            {
                DeviceWorker worker = CurrentDeviceWorker;
                return worker == null ? null : worker.Device;
            }
        }

        /// <summary>The monitor of the selected device.</summary>
        public UserControlEASYMonitor EasyMonitor
        {
            get { return easyMonitor; }
        }

        /// <summary>
        /// Replaces the device workers by one new worker per address (empty entries are skipped,
        /// so "#a#b".Split('#') can be passed). The old workers are stopped and disposed. A
        /// malformed address throws before anything is changed. The first device is selected.
        /// </summary>
        public void SetDevices(IEnumerable<string> ipAddresses)
        {
            List<string> addresses = new List<string>();
            foreach (string entry in ipAddresses)
            {
                if (!string.IsNullOrEmpty(entry) && entry.Trim().Length > 0)
                {
                    System.Net.IPAddress.Parse(entry.Trim());
                    addresses.Add(entry.Trim());
                }
            }

            easyMonitor.DeviceWorker = null;
            mCurrentIndex = -1;
            flowDevices.SuspendLayout();
            foreach (DevicePanel panel in mPanels)
            {
                flowDevices.Controls.Remove(panel);
                panel.Dispose();
            }
            mPanels.Clear();
            foreach (DeviceWorker worker in mDeviceWorkers)
            {
                worker.Stop();
                worker.Dispose();
            }
            mDeviceWorkers.Clear();

            foreach (string address in addresses)
            {
                DeviceWorker worker = new DeviceWorker(address);
                mDeviceWorkers.Add(worker);
                DevicePanel panel = new DevicePanel(worker);
                panel.Click += DevicePanel_Click;
                mPanels.Add(panel);
                flowDevices.Controls.Add(panel);
            }
            flowDevices.ResumeLayout(true);
            SelectDevice(mDeviceWorkers.Count > 0 ? 0 : -1);
        }

        /// <summary>Shows or hides the busy indicator (painted at once, for work that blocks the UI).</summary>
        public void ShowAnimation(bool on)
        {
            labelBusy.Visible = on;
            if (on)
            {
                labelBusy.BringToFront();
            }
            labelBusy.Refresh();
            Cursor.Current = on ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>Reads every device's channel names and units again and redraws all panels and the monitor.</summary>
        public void UpdateOverview()
        {
            foreach (DeviceWorker worker in mDeviceWorkers)
            {
                worker.RefreshSettings();
            }
            foreach (DevicePanel panel in mPanels)
            {
                panel.UpdateFromWorker(true);
            }
            easyMonitor.UpdateScaling();
        }

        /// <summary>Selects the device with this index (-1: none).</summary>
        internal void SelectDevice(int index)
        {
            mCurrentIndex = index >= 0 && index < mDeviceWorkers.Count ? index : -1;
            for (int i = 0; i < mPanels.Count; i++)
            {
                mPanels[i].Selected = i == mCurrentIndex;
            }
            easyMonitor.DeviceWorker = CurrentDeviceWorker;
        }

        private void DevicePanel_Click(object sender, EventArgs e)
        {
            SelectDevice(mPanels.IndexOf((DevicePanel)sender));
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            foreach (DevicePanel panel in mPanels)
            {
                panel.UpdateFromWorker(false);
            }
            easyMonitor.UpdateUI(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerRefresh.Dispose();
                foreach (DeviceWorker worker in mDeviceWorkers)
                {
                    worker.Dispose();
                }
                mDeviceWorkers.Clear();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelOverview = new Panel();
            this.flowDevices = new FlowLayoutPanel();
            this.labelBusy = new Label();
            this.easyMonitor = new UserControlEASYMonitor();
            this.timerRefresh = new Timer();
            this.panelOverview.SuspendLayout();
            this.SuspendLayout();
            //
            // flowDevices
            //
            this.flowDevices.Dock = DockStyle.Fill;
            this.flowDevices.FlowDirection = FlowDirection.TopDown;
            this.flowDevices.WrapContents = false;
            this.flowDevices.AutoScroll = true;
            this.flowDevices.Name = "flowDevices";
            //
            // labelBusy
            //
            this.labelBusy.Dock = DockStyle.Bottom;
            this.labelBusy.Height = 36;
            this.labelBusy.BackColor = Color.Gold;
            this.labelBusy.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
            this.labelBusy.TextAlign = ContentAlignment.MiddleCenter;
            this.labelBusy.Text = "Please wait ...";
            this.labelBusy.Visible = false;
            this.labelBusy.Name = "labelBusy";
            //
            // panelOverview
            //
            this.panelOverview.Dock = DockStyle.Left;
            this.panelOverview.Width = 256;
            this.panelOverview.BackColor = Color.Gainsboro;
            this.panelOverview.Controls.Add(this.flowDevices);
            this.panelOverview.Controls.Add(this.labelBusy);
            this.panelOverview.Name = "panelOverview";
            //
            // easyMonitor
            //
            this.easyMonitor.Dock = DockStyle.Fill;
            this.easyMonitor.Name = "easyMonitor";
            //
            // timerRefresh
            //
            this.timerRefresh.Interval = RefreshInterval;
            this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);
            this.timerRefresh.Enabled = true;
            //
            // UserControlMULTIMonitor
            //
            this.Controls.Add(this.easyMonitor);
            this.Controls.Add(this.panelOverview);
            this.Name = "UserControlMULTIMonitor";
            this.Size = new Size(850, 450);
            this.panelOverview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

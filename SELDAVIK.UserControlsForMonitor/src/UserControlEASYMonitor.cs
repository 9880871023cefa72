using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using SELDAVIK.Common.GraphImp.ProEssentials;
using SELDAVIK.Common.Types;
using SELDAVIK.MP85AToolkit;

namespace SELDAVIK.UserControlsForMonitor
{
    /// <summary>
    /// The monitor of one device (the one selected in UserControlMULTIMonitor): live X/Y values,
    /// the state (OK/NOK, connected or not) and the last curve with its switching operations in
    /// CurvePanel. It shows what the device's worker polled last.
    /// </summary>
    public class UserControlEASYMonitor : UserControl
    {
        /// <summary>Number of switching operations of the shown curve already drawn; 0 makes UpdateSwitchingOperations draw them all anew.</summary>
        public int mSwitchingOperationsCount;

        private DeviceWorker mDeviceWorker;
        private CurveData mShownCurve;

        private Panel panelValues;
        private Label labelTitle;
        private Label labelState;
        private Label labelNameX;
        private Label labelValueX;
        private Label labelNameY;
        private Label labelValueY;
        private Label labelSwitchingOperations;
        private Panel panelCurve;
        private Pesgo pesgoCurve;
        private Diagram mDiagram;

        public UserControlEASYMonitor()
        {
            InitializeComponent();
            mDiagram = new Diagram(ref pesgoCurve);
            ShowDevice();
        }

        /// <summary>The panel holding the curve chart; a dialog may show it inside itself for a while.</summary>
        public Panel CurvePanel
        {
            get { return panelCurve; }
        }

        /// <summary>The worker whose device is shown (null: none).</summary>
        internal DeviceWorker DeviceWorker
        {
            get { return mDeviceWorker; }
            set
            {
                mDeviceWorker = value;
                mShownCurve = null;
                mSwitchingOperationsCount = 0;
                mDiagram.RemoveAll();
                ShowDevice();
            }
        }

        /// <summary>
        /// Shows the values the worker polled last and a new curve if there is one. With
        /// readSettings the channel names and units are read from the device again first.
        /// </summary>
        public void UpdateUI(bool readSettings)
        {
            if (readSettings && mDeviceWorker != null)
            {
                mDeviceWorker.RefreshSettings();
            }
            ShowDevice();
        }

        /// <summary>Draws the curve anew, scaled to the units and names read last (UpdateUI(true) reads them).</summary>
        public void UpdateScaling()
        {
            mShownCurve = null;
            ShowDevice();
        }

        /// <summary>Draws the switching operations of the shown curve from number mSwitchingOperationsCount on.</summary>
        public void UpdateSwitchingOperations()
        {
            List<SwitchingOperationCoords> operations = mShownCurve == null ? new List<SwitchingOperationCoords>() : mShownCurve.SwitchingOperations;
            if (mSwitchingOperationsCount <= 0)
            {
                mDiagram.RemoveAllAnnotations();
                mSwitchingOperationsCount = 0;
            }
            for (int i = mSwitchingOperationsCount; i < operations.Count; i++)
            {
                SwitchingOperationCoords op = operations[i];
                if (op.SwitchingDirection == enSwitchingDirection.Down)
                {
                    mDiagram.DrawTriangle(op.Point.X, op.Point.Y, Color.Blue, "I" + op.Source + ":1", enSides.Top);
                }
                else
                {
                    mDiagram.DrawTriangle(op.Point.X, op.Point.Y, Color.Blue, "I" + op.Source + ":0", enSides.Bottom);
                }
            }
            mSwitchingOperationsCount = operations.Count;
            labelSwitchingOperations.Text = operations.Count > 0 ? "Switching operations: " + operations.Count : "";
            mDiagram.Repaint();
        }

        private void ShowDevice()
        {
            DeviceWorker worker = mDeviceWorker;
            if (worker == null)
            {
                SetText(labelTitle, "No device");
                ShowState(labelState, null);
                SetText(labelNameX, "X");
                SetText(labelNameY, "Y");
                SetText(labelValueX, "---");
                SetText(labelValueY, "---");
                return;
            }
            string name = worker.Device.Name;
            SetText(labelTitle, (string.IsNullOrEmpty(name) ? "" : name + "  ") + worker.IPAddress);
            ShowState(labelState, worker);
            SetText(labelNameX, worker.NameX);
            SetText(labelNameY, worker.NameY);
            ShowValue(labelValueX, worker.Connected, worker.SampleX, worker.StatusX, worker.UnitX);
            ShowValue(labelValueY, worker.Connected, worker.SampleY, worker.StatusY, worker.UnitY);

            CurveData curve = worker.Curve;
            if (mShownCurve == null || curve.Number != mShownCurve.Number)
            {
                ShowCurve(worker, curve);
            }
        }

        private void ShowCurve(DeviceWorker worker, CurveData curve)
        {
            mShownCurve = curve;
            float[] x = curve.X;
            float[] y = curve.Y;
            mDiagram.RemoveAll();
            mDiagram.init(1, (uint)Math.Max(x.Length, 1));
            mDiagram.Plots[0].LineColor = Color.Red;
            mDiagram.Plots[0].LineType = enLineTypes.Normal;
            mDiagram.Plots[0].SetData(ref x, ref y);
            mDiagram.XAxisLabel = worker.NameX + " [" + worker.UnitX + "]";
            mDiagram.YAxisLabel = worker.NameY + " [" + worker.UnitY + "]";
            mDiagram.AutoScale();
            mSwitchingOperationsCount = 0;
            UpdateSwitchingOperations();
        }

        private static void ShowValue(Label label, bool connected, string sample, MeasuringChannel.enStatus status, string unit)
        {
            MeasuringChannel.enStatus limits = status & (MeasuringChannel.enStatus.enOverload | MeasuringChannel.enStatus.enUnderload | MeasuringChannel.enStatus.enOutside);
            if (!connected)
            {
                SetText(label, "---");
                SetColor(label, Color.Gray);
            }
            else if (limits != MeasuringChannel.enStatus.enOK)
            {
                SetText(label, limits.ToString());
                SetColor(label, Color.Red);
            }
            else
            {
                SetText(label, sample + " " + unit);
                SetColor(label, Color.Black);
            }
        }

        /// <summary>Writes the state of the worker's device into label: OK/NOK of the last process, Run/StandBy, or not connected.</summary>
        internal static void ShowState(Label label, DeviceWorker worker)
        {
            string text;
            Color color;
            StateText(worker, out text, out color);
            SetText(label, text);
            if (label.BackColor != color)
            {
                label.BackColor = color;
            }
        }

        internal static void StateText(DeviceWorker worker, out string text, out Color color)
        {
            if (worker == null)
            {
                text = "";
                color = Color.LightGray;
                return;
            }
            if (!worker.Connected)
            {
                text = "not connected";
                color = Color.LightGray;
                return;
            }
            Process.enState state = worker.State;
            string mode = (state & Process.enState.Run) != 0 ? "Run" : (state & Process.enState.StandBy) != 0 ? "StandBy" : "";
            if ((state & Process.enState.NOK) != 0)
            {
                text = "NOK";
                color = Color.Red;
            }
            else if ((state & Process.enState.OK) != 0)
            {
                text = "OK";
                color = Color.LimeGreen;
            }
            else
            {
                text = "";
                color = Color.Khaki;
            }
            text = (text + " " + mode).Trim();
        }

        private static void SetText(Label label, string text)
        {
            if (label.Text != text)
            {
                label.Text = text;
            }
        }

        private static void SetColor(Label label, Color color)
        {
            if (label.ForeColor != color)
            {
                label.ForeColor = color;
            }
        }

        private void InitializeComponent()
        {
            this.panelValues = new Panel();
            this.labelTitle = new Label();
            this.labelState = new Label();
            this.labelNameX = new Label();
            this.labelValueX = new Label();
            this.labelNameY = new Label();
            this.labelValueY = new Label();
            this.labelSwitchingOperations = new Label();
            this.panelCurve = new Panel();
            this.pesgoCurve = new Pesgo();
            this.panelValues.SuspendLayout();
            this.panelCurve.SuspendLayout();
            this.SuspendLayout();
            Font valueFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
            Font nameFont = new Font(FontFamily.GenericSansSerif, 10f);
            //
            // labelTitle
            //
            this.labelTitle.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(8, 6);
            this.labelTitle.Size = new Size(360, 24);
            this.labelTitle.Name = "labelTitle";
            //
            // labelState
            //
            this.labelState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelState.Font = new Font(FontFamily.GenericSansSerif, 16f, FontStyle.Bold);
            this.labelState.TextAlign = ContentAlignment.MiddleCenter;
            this.labelState.Location = new System.Drawing.Point(380, 6);
            this.labelState.Size = new Size(200, 40);
            this.labelState.Name = "labelState";
            //
            // labelNameX, labelValueX, labelNameY, labelValueY
            //
            this.labelNameX.Font = nameFont;
            this.labelNameX.Location = new System.Drawing.Point(8, 40);
            this.labelNameX.Size = new Size(170, 20);
            this.labelNameX.Name = "labelNameX";
            this.labelValueX.Font = valueFont;
            this.labelValueX.Location = new System.Drawing.Point(8, 60);
            this.labelValueX.Size = new Size(170, 36);
            this.labelValueX.Name = "labelValueX";
            this.labelNameY.Font = nameFont;
            this.labelNameY.Location = new System.Drawing.Point(190, 40);
            this.labelNameY.Size = new Size(170, 20);
            this.labelNameY.Name = "labelNameY";
            this.labelValueY.Font = valueFont;
            this.labelValueY.Location = new System.Drawing.Point(190, 60);
            this.labelValueY.Size = new Size(170, 36);
            this.labelValueY.Name = "labelValueY";
            //
            // labelSwitchingOperations
            //
            this.labelSwitchingOperations.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelSwitchingOperations.Font = nameFont;
            this.labelSwitchingOperations.TextAlign = ContentAlignment.MiddleRight;
            this.labelSwitchingOperations.Location = new System.Drawing.Point(380, 60);
            this.labelSwitchingOperations.Size = new Size(200, 30);
            this.labelSwitchingOperations.Name = "labelSwitchingOperations";
            //
            // panelValues
            //
            this.panelValues.Dock = DockStyle.Top;
            this.panelValues.Height = 100;
            this.panelValues.Width = 590;
            this.panelValues.Controls.Add(this.labelTitle);
            this.panelValues.Controls.Add(this.labelState);
            this.panelValues.Controls.Add(this.labelNameX);
            this.panelValues.Controls.Add(this.labelValueX);
            this.panelValues.Controls.Add(this.labelNameY);
            this.panelValues.Controls.Add(this.labelValueY);
            this.panelValues.Controls.Add(this.labelSwitchingOperations);
            this.panelValues.Name = "panelValues";
            //
            // pesgoCurve
            //
            this.pesgoCurve.Dock = DockStyle.Fill;
            this.pesgoCurve.BackColor = Color.FromArgb(203, 222, 243);
            this.pesgoCurve.Name = "pesgoCurve";
            //
            // panelCurve
            //
            this.panelCurve.Dock = DockStyle.Fill;
            this.panelCurve.Controls.Add(this.pesgoCurve);
            this.panelCurve.Name = "panelCurve";
            //
            // UserControlEASYMonitor
            //
            this.Controls.Add(this.panelCurve);
            this.Controls.Add(this.panelValues);
            this.Name = "UserControlEASYMonitor";
            this.Size = new Size(590, 440);
            this.panelValues.ResumeLayout(false);
            this.panelCurve.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

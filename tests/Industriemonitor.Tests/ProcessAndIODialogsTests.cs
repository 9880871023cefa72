using System;
using System.Windows.Forms;
using Industriemonitor;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Industriemonitor.Tests
{
    /// <summary>
    /// Limit values, data reduction, start/stop conditions and digital inputs/outputs driven
    /// through the dialogs' own handlers against an in-process stand-in of type 5091 (MP85A-DPS)
    /// on 127.0.0.71; reading back means opening the dialog anew.
    /// </summary>
    public class ProcessAndIODialogsTests : StandInMonitor
    {
        private const string Address = "127.0.0.71";

        public ProcessAndIODialogsTests() : base(Address, 5091)
        {
            OpenForm();
            ConnectDevice();

            // Answers Yes to the question the digital I/O dialogs ask when a setting could not be
            // read (the stand-in's new device holds 0, no valid code).
            AnswerMessageBoxes(DialogResult.Yes);
        }

        /// <summary>
        /// Setting SelectedIndex from code raises SelectedIndexChanged, so the dialog reacts as if
        /// a user had picked the entry. The limit test relies on this to move between switches.
        /// </summary>
        private static void Select(object dialog, string combo, int index)
        {
            Field<ComboBox>(dialog, combo).SelectedIndex = index;
        }

        private static void Type(object dialog, string textBox, string text)
        {
            Field<TextBox>(dialog, textBox).Text = text;
        }

        /// <summary>
        /// Reads CurrentDevice anew on each access. This is the toolkit's model of the connected
        /// device, as opposed to mDevice, on which the tests call Cycle.
        /// </summary>
        private MP85 Device
        {
            get { return mForm.userControlMULTIMonitor1.CurrentDevice; }
        }

        [Fact]
        public void LimitValues_EachSwitchReadsBackOnReopening()
        {
            using (FormLimitValues dialog = new FormLimitValues(mForm))
            {
                // Switch 1 of channel X is turned on with index 1. Direction index 0 is checked at
                // the end as SwitchDirections.BELOW.
                Select(dialog, "cbLimitOnOffX", 1);
                Select(dialog, "cbDirectionX", 0);
                Type(dialog, "tbLevelX", "5");
                Type(dialog, "tbHysteresisX", "1");
                // Entering the selector writes switch 1, choosing switch 2 shows it.
                CallHandler(dialog, "cbLimitValueNumber_Enter");
                Select(dialog, "cbLimitValueNumber", 1);
                Select(dialog, "cbLimitOnOffY", 1);
                Select(dialog, "cbUseInResult_Y", 1);
                Type(dialog, "tbLevelY", "300");
                CallHandler(dialog, "buttonOK_Click");
            }
            using (FormLimitValues dialog = new FormLimitValues(mForm))
            {
                // A reopened dialog starts at switch 1, whose Y switch was never turned on. Levels
                // come back with three decimals, so 5 reads as 5.000.
                Assert.Equal(1, Field<ComboBox>(dialog, "cbLimitOnOffX").SelectedIndex);
                Assert.Equal(0, Field<ComboBox>(dialog, "cbDirectionX").SelectedIndex);
                Assert.Equal("5.000", Field<TextBox>(dialog, "tbLevelX").Text);
                Assert.Equal("1.000", Field<TextBox>(dialog, "tbHysteresisX").Text);
                Assert.Equal(0, Field<ComboBox>(dialog, "cbLimitOnOffY").SelectedIndex);
                // Choosing switch 2 must bring back the Y values entered for it.
                Select(dialog, "cbLimitValueNumber", 1);
                Assert.Equal(1, Field<ComboBox>(dialog, "cbLimitOnOffY").SelectedIndex);
                Assert.Equal(1, Field<ComboBox>(dialog, "cbUseInResult_Y").SelectedIndex);
                Assert.Equal("300.000", Field<TextBox>(dialog, "tbLevelY").Text);
            }
            // LimitSwitches[0] is switch 1 in the model.
            Assert.Equal(SwitchDirections.BELOW, Device.ChannelX.LimitSwitches[0].Direction);
        }

        [Fact]
        public void LimitValues_LevelThatIsNoNumberIsNotWritten()
        {
            using (FormLimitValues dialog = new FormLimitValues(mForm))
            {
                Type(dialog, "tbLevelX", "7");
                Type(dialog, "tbLevelY", "abc");
                Type(dialog, "tbHysteresisX", "2");
                CallHandler(dialog, "buttonOK_Click");
                // The dialog stays open for the entry to be corrected.
                Assert.False(dialog.IsDisposed);
            }
            // The X level of 7 is written, but the X hysteresis of 2, although valid, stays 0. So
            // nothing after the bad Y level is written.
            Assert.Equal(7f, Device.ChannelX.LimitSwitches[0].Level);
            Assert.Equal(0f, Device.ChannelY.LimitSwitches[0].Level);
            Assert.Equal(0f, Device.ChannelX.LimitSwitches[0].Hysteresis);
        }

        [Fact]
        public void DataReduction_ValuesReadBackAndTheNextCurveHasFewerPoints()
        {
            // A first cycle gives a curve with the current settings to count points against.
            mDevice.Cycle();
            int before = Device.Process.Curve.VectorX.Length;
            using (FormDataReduction dialog = new FormDataReduction(mForm))
            {
                Type(dialog, "tbDeltaX", "0");
                Type(dialog, "tbDeltaY", "50");
                Type(dialog, "tbMaxMeasDurationInSec", "20");
                CallHandler(dialog, "buttonOK_Click");
            }
            using (FormDataReduction dialog = new FormDataReduction(mForm))
            {
                // The deltas read back with three decimals and the duration as a whole number.
                Assert.Equal("0.000", Field<TextBox>(dialog, "tbDeltaX").Text);
                Assert.Equal("50.000", Field<TextBox>(dialog, "tbDeltaY").Text);
                Assert.Equal("20", Field<TextBox>(dialog, "tbMaxMeasDurationInSec").Text);
            }
            mDevice.Cycle();
            int after = Device.Process.Curve.VectorX.Length;
            // The new curve must keep more than one point but fewer than a tenth of the earlier
            // count; with 1000 points before, 2 to 99 pass.
            Assert.True(after > 1 && after < before / 10, before + " -> " + after);
        }

        [Fact]
        public void DataReduction_DurationThatIsNoNumberIsNotWrittenAndTheDialogStays()
        {
            using (FormDataReduction dialog = new FormDataReduction(mForm))
            {
                // The dialog is shown so that Visible can tell whether OK closed it.
                dialog.Show();
                Type(dialog, "tbDeltaX", "2");
                Type(dialog, "tbMaxMeasDurationInSec", "2x");
                CallHandler(dialog, "buttonOK_Click");
                Assert.True(dialog.Visible);
            }
            // Delta X reaches the model as StepSizeX, while the bad duration leaves
            // MaxProcessDuration at 0.
            Assert.Equal(2f, Device.Process.StepSizeX);
            Assert.Equal(0f, Device.Process.MaxProcessDuration);
        }

        [Fact]
        public void StartStopConditions_ReadBackAndTheCurvePanelGoesBackOnClose()
        {
            Panel curvePanel = mForm.userControlMULTIMonitor1.EasyMonitor.CurvePanel;
            Control monitor = curvePanel.Parent;
            // The panel's parent and its index among the parent's children are recorded, so both
            // can be compared after the dialog closes.
            int index = monitor.Controls.GetChildIndex(curvePanel);
            using (FormStartStopConditions dialog = new FormStartStopConditions(mForm))
            {
                // While the dialog is open, the monitor's curve panel sits inside the dialog's
                // OuterCurvePanel.
                Assert.Same(Field<Panel>(dialog, "OuterCurvePanel"), curvePanel.Parent);
                // Start index 2, stop index 1 and end index 4 are checked below as COND_EXCEED_X,
                // COND_STANDSTILLRECOGNITION and COND_EXCEED_Y_SETTLINGTIME.
                Select(dialog, "cbStartCondition", 2);
                Type(dialog, "tbStartX", "1");
                Select(dialog, "cbStopCondition", 1);
                Type(dialog, "tbMotionIdleValue", "0.5");
                Type(dialog, "tbMotionIdleTime", "200");
                Select(dialog, "cbEndCondition", 4);
                Type(dialog, "tbEndY", "800");
                CallHandler(dialog, "buttonOK_Click");
                // The closing handler is invoked directly, because disposing a form that was never
                // shown does not raise FormClosing. After it runs, the panel is back under its old
                // parent at its old index.
                Call(dialog, "FormStartStopConditions_FormClosing", dialog, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            Assert.Same(monitor, curvePanel.Parent);
            Assert.Equal(index, monitor.Controls.GetChildIndex(curvePanel));
            Assert.Equal(StartConditions.COND_EXCEED_X, Device.Process.StartCondition);
            Assert.Equal(StopConditions.COND_STANDSTILLRECOGNITION, Device.Process.StopCondition);
            Assert.Equal(EndConditions.COND_EXCEED_Y_SETTLINGTIME, Device.Process.EndCondition);
            using (FormStartStopConditions dialog = new FormStartStopConditions(mForm))
            {
                Assert.Equal(2, Field<ComboBox>(dialog, "cbStartCondition").SelectedIndex);
                Assert.Equal(1, Field<ComboBox>(dialog, "cbStopCondition").SelectedIndex);
                Assert.Equal(4, Field<ComboBox>(dialog, "cbEndCondition").SelectedIndex);
                // These texts come back as entered, without the three decimals used by the limit
                // and reduction dialogs.
                Assert.Equal("1", Field<TextBox>(dialog, "tbStartX").Text);
                Assert.Equal("0.5", Field<TextBox>(dialog, "tbMotionIdleValue").Text);
                Assert.Equal("200", Field<TextBox>(dialog, "tbMotionIdleTime").Text);
                Assert.Equal("800", Field<TextBox>(dialog, "tbEndY").Text);
                CallHandler(dialog, "buttonCancel_Click");
            }
        }

        [Fact]
        public void StartStopConditions_LevelThatIsNoNumberShowsItsTabAndChangesNoCondition()
        {
            using (FormStartStopConditions dialog = new FormStartStopConditions(mForm))
            {
                Select(dialog, "cbStartCondition", 2);
                // The bad value sits on the tab with index 1, which OK brings to the front.
                Type(dialog, "tbStopX", "abc");
                CallHandler(dialog, "buttonOK_Click");
                Assert.Equal(1, Field<DevComponents.DotNetBar.TabControl>(dialog, "tabControl1").SelectedTabIndex);
                CallHandler(dialog, "buttonCancel_Click");
            }
            // The start condition is still COND_EXTERNAL, so index 2 was not written, although the
            // bad entry was in another field.
            Assert.Equal(StartConditions.COND_EXTERNAL, Device.Process.StartCondition);
        }

        [Fact]
        public void DigitalInputs_FunctionsAndSwitchInputsReadBackOnReopening()
        {
            using (FormDigitalInputs dialog = new FormDigitalInputs(mForm))
            {
                // The switch settings tab is visible for device type 5091.
                Assert.True(Field<DevComponents.DotNetBar.TabItem>(dialog, "tiSwitchSettings").Visible);
                Select(dialog, "cbZero_X", 2);
                Select(dialog, "cblStartEnd_X", 1);
                Select(dialog, "cb_Switch1_x", 3);
                CallHandler(dialog, "buttonOK_Click");
            }
            Assert.Equal(1, mMessageBoxes);
            Assert.Equal("102", Read(8998, 1, "I16"));
            // 5091 codes the switch inputs with a gap: index 3 is 107.
            Assert.Equal("107", Read(9024, 0, "I16"));
            using (FormDigitalInputs dialog = new FormDigitalInputs(mForm))
            {
                Assert.Equal(2, Field<ComboBox>(dialog, "cbZero_X").SelectedIndex);
                Assert.Equal(1, Field<ComboBox>(dialog, "cblStartEnd_X").SelectedIndex);
                Assert.Equal(3, Field<ComboBox>(dialog, "cb_Switch1_x").SelectedIndex);
            }
        }

        [Fact]
        public void DigitalOutputs_FunctionsAndLogicReadBackOnReopening()
        {
            using (FormDigitalOutputs dialog = new FormDigitalOutputs(mForm))
            {
                // A device that has no output settings yet still shows a valid logic for each output.
                Assert.Equal(0, Field<ComboBox>(dialog, "cbLogic8").SelectedIndex);
                // These three choices are checked below in four raw objects between 0x2310 and
                // 0x231E.
                Select(dialog, "cbOut1", 15);
                Select(dialog, "cbLogic2", 1);
                Select(dialog, "cbOut8", 47);
                CallHandler(dialog, "buttonOK_Click");
            }
            Assert.Equal(1, mMessageBoxes);
            Assert.Equal("2000", Read(0x2310, 0, "I16"));
            Assert.Equal("136", Read(0x2313, 0, "I16"));
            Assert.Equal("135", Read(0x2315, 0, "I16"));
            Assert.Equal("22100", Read(0x231E, 0, "I16"));
            using (FormDigitalOutputs dialog = new FormDigitalOutputs(mForm))
            {
                Assert.Equal(1, Field<ComboBox>(dialog, "cbLogic2").SelectedIndex);
                // cbOut2 was never selected in the first dialog, yet after reopening it must show
                // index 10.
                Assert.Equal(10, Field<ComboBox>(dialog, "cbOut2").SelectedIndex);
                Assert.Equal(47, Field<ComboBox>(dialog, "cbOut8").SelectedIndex);
            }
        }
    }
}

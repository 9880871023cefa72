/*
 * Exercises parameters on the shared fixture devices. Channel settings written through one device
 * object stay on that device, and parameter set numbers out of range are refused by the toolkit
 * and by the device. XML export round-trips the settings, including a hand-cut partial file, and a
 * cycle yields a rising curve with the Run state. The tests set values without resetting them, so
 * later tests in the collection see the changed device state.
 */
using System;
using System.IO;
using System.Xml;
using SELDAVIK.Communication.SDO;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Toolkit.Tests
{
    [Collection("Devices")]
    public class ParameterTests
    {
        private readonly DeviceFixture mFixture;

        public ParameterTests(DeviceFixture fixture)
        {
            mFixture = fixture;
        }

        private static string TempFile(string ext)
        {
            // A unique path per call; the caller deletes the file.
            return Path.Combine(Path.GetTempPath(), "ToolkitTests-" + Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void ChannelSettingsGoToTheirDeviceOnly()
        {
            MP85 d1 = mFixture.Connect(DeviceFixture.Address1);
            MP85 d2 = mFixture.Connect(DeviceFixture.Address2);
            // Device 2 is set first so that the checks at the end show the writes to device 1 did
            // not reach it.
            d2.ChannelX.SensorType = SensorTypes.LVDT;
            d2.ChannelX.Scaling.RangePhysical = 50f;
            d2.ChannelY.LimitSwitches[3].Level = 7f;

            d1.ChannelX.SensorType = SensorTypes.SSI;
            d1.ChannelY.SensorType = SensorTypes.FULLBRIDGE;
            d1.ChannelX.Scaling.PhysicalUnit = Units.MM;
            d1.ChannelY.Scaling.PhysicalUnit = Units.KN;
            d1.ChannelX.Scaling.RangePhysical = 100f;
            d1.ChannelY.LimitSwitches[3].Level = 1.5f;
            d1.ChannelY.LimitSwitches[3].Direction = SwitchDirections.BELOW;
            d1.ChannelY.LimitSwitches[2].Enabled = true;

            Assert.Equal(SensorTypes.SSI, d1.ChannelX.SensorType);
            Assert.Equal(SensorTypes.FULLBRIDGE, d1.ChannelY.SensorType);
            // Assert.Same shows the getter returns the shared Units instances, not equal copies.
            Assert.Same(Units.MM, d1.ChannelX.Scaling.PhysicalUnit);
            Assert.Same(Units.KN, d1.ChannelY.Scaling.PhysicalUnit);
            Assert.Equal(100f, d1.ChannelX.Scaling.RangePhysical);
            Assert.Equal(1.5f, d1.ChannelY.LimitSwitches[3].Level);
            Assert.Equal(SwitchDirections.BELOW, d1.ChannelY.LimitSwitches[3].Direction);
            Assert.True(d1.ChannelY.LimitSwitches[2].Enabled);
            // Switch 3 only got a level and a direction and stays disabled; enabling switch 2
            // leaves it alone.
            Assert.False(d1.ChannelY.LimitSwitches[3].Enabled);

            Assert.Equal(SensorTypes.LVDT, d2.ChannelX.SensorType);
            Assert.Equal(50f, d2.ChannelX.Scaling.RangePhysical);
            Assert.Equal(7f, d2.ChannelY.LimitSwitches[3].Level);
        }

        [Fact]
        public void InvalidSetNumbersAreRefused()
        {
            MP85 d = mFixture.Connect(DeviceFixture.Address1);
            // Both 0 and 32 are refused on save, and 32 on restore, before any device answer is
            // needed.
            Assert.Throws<ArgumentOutOfRangeException>(() => d.SaveParameterSet(32));
            Assert.Throws<ArgumentOutOfRangeException>(() => d.SaveParameterSet(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => d.RestoreParameterSet(32));
            // The device refuses them as well.
            Assert.Throws<SDOException>(() => d.Connection.WriteSDO(new DefinitionUInt16(0x21F0, 0, Access.ReadWrite), (ushort)40));
            Assert.Throws<SDOException>(() => d.RestoreParameterSetFP(987654));
        }

        [Fact]
        public void XmlExportHoldsTheTagsAndRestores()
        {
            MP85 d = mFixture.Connect(DeviceFixture.Address2);
            // The characters <, > and & must be escaped on save and unescaped on restore for the
            // assert below to match.
            d.Process.PartID = "Part <7> & more";
            d.Process.SettlingTime = 0.25f;
            d.ChannelX.Name = "Weg";
            d.ProcessFiles.SaveResultMode = ProcessFiles.enFileSelection.ONLY_AT_OUT_OF_TOL;
            string path = TempFile(".xml");
            try
            {
                d.SaveToXML(path);
                // Each saved value is changed so every assert proves the value came back from the
                // file.
                d.Process.PartID = "other";
                d.Process.SettlingTime = 9f;
                d.ChannelX.Name = "x";
                d.ProcessFiles.SaveResultMode = ProcessFiles.enFileSelection.NEVER;

                d.RestoreFromXML(path);
                Assert.Equal("Part <7> & more", d.Process.PartID);
                Assert.Equal(0.25f, d.Process.SettlingTime);
                Assert.Equal("Weg", d.ChannelX.Name);
                Assert.Equal(ProcessFiles.enFileSelection.ONLY_AT_OUT_OF_TOL, d.ProcessFiles.SaveResultMode);

                // The cut FormManageFittingPoints makes: <PressFit> up to <FileStor>, without <Alarm>
                // up to the first tolerance window; the result must still restore.
                string str = File.ReadAllText(path);
                XmlDocument whole = new XmlDocument();
                whole.Load(path);
                // The export's root is AmpSettings in the toolkit's namespace, which the rebuilt
                // file below copies.
                Assert.Equal("AmpSettings", whole.DocumentElement.LocalName);
                Assert.Equal(MP85.XmlNamespace, whole.DocumentElement.NamespaceURI);
                // Keeps the text from <PressFit> up to just before <FileStor>; IndexOf gives -1 if
                // a tag is missing, and then Remove or Substring throws.
                str = str.Remove(0, str.IndexOf("<PressFit>"));
                str = str.Substring(0, str.IndexOf("<FileStor>"));
                // Wraps the cut in a new declaration, an AmpSettings root with the namespace and a
                // Channel element, and closes them after it.
                str = "<?xml version=\"1.0\" encoding=\"iso-8859-1\" ?>" + Environment.NewLine + "<AmpSettings xmlns=\"http://seldavik.com/xmlproperties/amplifiers/1.1\">" + Environment.NewLine + "<Channel>" + Environment.NewLine + str;
                str = str + "</Channel>" + Environment.NewLine + "</AmpSettings>" + Environment.NewLine;
                str = str.Substring(0, str.IndexOf("<Alarm>")) + str.Substring(str.IndexOf("<Tolerance Instance=\"1\">"));
                File.WriteAllText(path, str);
                // Settling time lies in the kept part and comes back as 0.25, while the channel
                // name stays "x": the restore applies only what the file holds.
                d.Process.SettlingTime = 3f;
                d.ChannelX.Name = "x";
                d.RestoreFromXML(path);
                Assert.Equal(0.25f, d.Process.SettlingTime);
                Assert.Equal("x", d.ChannelX.Name);
            }
            finally
            {
                // The temp file is deleted even when an assert fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void ACycleGivesACurveAndTheRunState()
        {
            // The cycle runs before connecting, so the new connection reads the finished curve.
            mFixture.Server2.Device.Cycle();
            MP85 d = mFixture.Connect(DeviceFixture.Address2);
            Curve curve = d.Process.Curve;
            // The curve must have 100 to 4000 points, equal X and Y lengths, and both axes ending
            // above their start.
            Assert.InRange(curve.VectorX.Length, 100, 4000);
            Assert.Equal(curve.VectorX.Length, curve.VectorY.Length);
            Assert.True(curve.VectorX[curve.VectorX.Length - 1] > curve.VectorX[0]);
            Assert.True(curve.VectorY[curve.VectorY.Length - 1] > curve.VectorY[0]);
            // GetMeasuredPoint's X equals VectorX at the same index, widened to double.
            Assert.Equal((double)curve.VectorX[10], curve.GetMeasuredPoint(10).X);

            enState state = d.Process.State;
            // The mask checks only the Run bit; other state bits may be set too.
            Assert.Equal(enState.Run, state & enState.Run);

            // Device 1 (MP85A) has no switch check.
            MP85 d1 = mFixture.Connect(DeviceFixture.Address1);
            // The property getter itself throws, so the lambda only reads it.
            Assert.Throws<MP85.FeatureNotSupportedException>(() => d1.Process.SwitchingOperationCount);
        }
    }
}

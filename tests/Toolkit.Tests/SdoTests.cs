/*
 * Checks the SDO layer. A raw SDOOverIP connection to device 1 on port 4020 writes one value of
 * each object type, then reads each back with a read-only definition. Connecting through the
 * device class must read each device's type, firmware and name. A connect to an address without a
 * device must throw and leave the object disconnected.
 */
using System;
using System.Net;
using SELDAVIK.Communication.SDO;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Toolkit.Tests
{
    [Collection("Devices")]
    public class SdoTests
    {
        private readonly DeviceFixture mFixture;

        public SdoTests(DeviceFixture fixture)
        {
            mFixture = fixture;
        }

        [Fact]
        public void EachObjectTypeRoundTripsThroughSDOOverIP()
        {
            // This connection is separate from the device class's own and is closed at the end.
            SDOOverIP c = new SDOOverIP(IPAddress.Parse(DeviceFixture.Address1), 4020);
            // 200 is passed as a byte to a signed 8-bit definition and is expected to read back as
            // 200, not negative.
            c.WriteSDO(new DefinitionInt8(0x3000, 1, Access.ReadWrite), (byte)200);
            c.WriteSDO(new DefinitionInt16(0x3000, 2, Access.ReadWrite), (short)-12345);
            c.WriteSDO(new DefinitionInt32(0x3000, 3, Access.ReadWrite), -123456789);
            c.WriteSDO(new DefinitionUInt16(0x3000, 4, Access.ReadWrite), (ushort)65000);
            c.WriteSDO(new DefinitionUInt32(0x3000, 5, Access.ReadWrite), 4000000000u);
            c.WriteSDO(new DefinitionFloat(0x3000, 6, Access.ReadWrite), 3.14159f);
            // The non-ASCII letter, percent sign and backslash must survive the string encoding
            // both ways.
            c.WriteSDO(new DefinitionString(0x3000, 7, Access.ReadWrite), "Press fit 1 %ä\\");

            Assert.Equal(200, c.ReadSDO(new DefinitionInt8(0x3000, 1, Access.ReadOnly)));
            Assert.Equal(-12345, c.ReadSDO(new DefinitionInt16(0x3000, 2, Access.ReadOnly)));
            Assert.Equal(-123456789, c.ReadSDO(new DefinitionInt32(0x3000, 3, Access.ReadOnly)));
            Assert.Equal(65000, c.ReadSDO(new DefinitionUInt16(0x3000, 4, Access.ReadOnly)));
            Assert.Equal(4000000000u, c.ReadSDO(new DefinitionUInt32(0x3000, 5, Access.ReadOnly)));
            // The float is compared exactly, so it must come back bit for bit.
            Assert.Equal(3.14159f, c.ReadSDO(new DefinitionFloat(0x3000, 6, Access.ReadOnly)));
            Assert.Equal("Press fit 1 %ä\\", c.ReadSDO(new DefinitionString(0x3000, 7, Access.ReadOnly)));
            // Objects never written read as 0 or "".
            Assert.Equal(0, c.ReadSDO(new DefinitionInt32(0x3001, 9, Access.ReadOnly)));
            Assert.Equal("", c.ReadSDO(new DefinitionString(0x3001, 9, Access.ReadOnly)));

            MP85 device = mFixture.Connect(DeviceFixture.Address1);
            // The device's INT16 helpers use its own connection; reading 1 back shows that read
            // and write reach the same object.
            device.LowLevelWriteSDO_INT16_COM(10417, 0, 1);
            Assert.Equal(1, device.LowLevelReadSDO_INT16_COM(10417, 0));
            c.Close();
        }

        [Fact]
        public void ConnectReadsTheIdentityOfEachDevice()
        {
            MP85 d1 = mFixture.Connect(DeviceFixture.Address1);
            MP85 d2 = mFixture.Connect(DeviceFixture.Address2);
            Assert.True(d1.IsConnected);
            // The two devices report different types and names, so each connection reads its own
            // device.
            Assert.Equal((ushort)5088, d1.AmplifierType);
            Assert.Equal((ushort)5090, d2.AmplifierType);
            Assert.Equal("2.23", d1.FirmWareVersion);
            Assert.NotEqual(d1.Name, d2.Name);
        }

        [Fact]
        public void ConnectToAnAddressWithoutDeviceFails()
        {
            MP85 device = new MP85();
            // Nothing answers on this address, so the connect throws and IsConnected stays false.
            Assert.Throws<SDOException>(() => device.Connect("127.0.0.19"));
            Assert.False(device.IsConnected);
        }
    }
}

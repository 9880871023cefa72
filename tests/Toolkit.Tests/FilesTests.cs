/*
 * Checks how the process files from a device cycle reach the PC: read back from the memory card,
 * restored from an XML parameter set on the card, or fetched into a local folder from transfer
 * memory. Each test instance creates a GUID-named temp folder in its constructor and deletes it
 * with all its contents in Dispose. Cycles are triggered on the fixture's server for device 1. The
 * newest process ID is then taken from the file names, not asked from the device.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// Being in the "Devices" collection makes xUnit run these tests one after another with the
    /// other classes that change the same fixture devices.
    /// </summary>
    [Collection("Devices")]
    public class FilesTests : IDisposable
    {
        private readonly DeviceFixture mFixture;
        /// <summary>
        /// Download folder for this test; xUnit creates a new instance for every test, so every
        /// test gets a fresh folder.
        /// </summary>
        private readonly string mPC;

        public FilesTests(DeviceFixture fixture)
        {
            mFixture = fixture;
            mPC = Path.Combine(Path.GetTempPath(), "ToolkitTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mPC);
        }

        public void Dispose()
        {
            // The recursive delete also removes every file fetched into the folder.
            Directory.Delete(mPC, true);
        }

        /// <summary>The process ID of the newest process file in a folder (named state, then the ID in six digits).</summary>
        private static uint NewestProcess(string folder)
        {
            // Cuts the first two characters off each base name and parses the rest, so "ab000123"
            // gives 123. The pattern *.?85 matches curve and result files alike, and Max throws if
            // none is found.
            return Directory.GetFiles(folder, "*.?85", SearchOption.AllDirectories).Max(f => uint.Parse(Path.GetFileNameWithoutExtension(f).Substring(2)));
        }

        /// <summary>Makes one cycle on device 1 and returns its process ID (its files go to the card).</summary>
        private uint Cycle()
        {
            mFixture.Server1.Device.Cycle();
            // Searches the card folder for device 1's address recursively, because process files
            // sit in block subfolders below MP85.
            return NewestProcess(Path.Combine(mFixture.CardRoot, DeviceFixture.Address1, "MP85"));
        }

        [Fact]
        public void CycleFilesOnTheCardReadBackWithCurveAndResultFile()
        {
            MP85 d = mFixture.Connect(DeviceFixture.Address1);
            // With one shared result file, both cycles below add entries to the same .R85 file.
            d.ProcessFiles.Target = ProcessFileTarget.MMC;
            d.ProcessFiles.NewResultfileForEachProcess = false;
            d.Process.PartID = "A-1";
            uint first = Cycle();
            d.Process.PartID = "B-2";
            uint second = Cycle();
            // Curve and state are read right after the second cycle, so they belong to it; the
            // first cycle only adds an earlier entry.
            Curve curve = d.Process.Curve;
            Process.enState state = d.Process.State;

            // The composed name is the card's name; its block folder holds it.
            string name = CurveFile.ComposeFileName(d.IPAddress, "B-2", d.CurrentParameterset, second, state);
            // The block folder is the first five characters plus "500" when characters 5 to 7 are
            // 500 or more, else "000": "ab012734" goes to \MP85\ab012500, and "ab012499" goes to
            // \MP85\ab012000.
            string folder = "\\MP85\\" + name.Substring(0, 5) + (int.Parse(name.Substring(5, 3)) >= 500 ? "500" : "000");
            string[] entries;
            d.ProcessFiles.MMC.ListDirectory(folder + "\\*.*", out entries);
            Assert.Contains(name, entries);
            // The local copy keeps the card name, which Open relies on below.
            d.ProcessFiles.MMC.GetFile(mPC, folder + "\\" + name);
            d.ProcessFiles.MMC.ListDirectory("\\MP85\\*.*", out entries);
            // Every result file in the card root is fetched because FindByProcessID searches the
            // local folder and no result file name is composed here.
            foreach (string r85 in entries.Where(n => n.EndsWith(".R85")))
                d.ProcessFiles.MMC.GetFile(mPC, "\\MP85\\" + r85);

            CurveFile c = new CurveFile();
            c.Open(Path.Combine(mPC, name));
            Assert.Equal(second, c.ProcessID);
            Assert.Equal("B-2", c.WorkpieceID);
            Assert.Equal(d.IPAddress, c.IPAddress);
            Assert.Equal(curve.VectorX.Length, c.X.Length);
            for (int i = 0; i < c.X.Length; i++)
            {
                // Points are compared to 5 and 4 decimal places, so the file may hold rounded
                // values.
                Assert.Equal(curve.VectorX[i], c.X[i], 5);
                Assert.Equal(curve.VectorY[i], c.Y[i], 4);
            }

            // The lookup keys come from the curve file, which ties the two files to the same
            // process.
            ResultFile r = ResultFile.FindByProcessID(mPC, c.IPAddress, c.ParameterSetNumber, c.WorkpieceID, c.ProcessID);
            Assert.NotNull(r);
            Assert.Equal(state, r.ProcessState);
            Assert.Equal((ushort)state, r.GetValue(Process.SDO_STATE));
            // Composing the name again from the result file's fields must give the curve file's
            // name.
            Assert.Equal(name, CurveFile.ComposeFileName(r.DeviceID, r.WorkpieceID, r.ParametersetNumber, second, r.ProcessState));
            // Both processes are entries of one file; each entry has its own workpiece.
            Assert.True(r.EntryCount >= 2);
            // The last entry is the second cycle; FindEntryByIndex returns that entry's process
            // ID.
            Assert.Equal(second, r.FindEntryByIndex(r.EntryCount - 1));
            // Selecting the first cycle's entry makes WorkpieceID and GetValue report its part ID.
            r.FindEntryByProcessID(first);
            Assert.Equal("A-1", r.WorkpieceID);
            Assert.Equal("A-1", r.GetValue((ushort)10576, (byte)25));
            // A workpiece that doesn't match the process ID finds nothing and gives null.
            Assert.Null(ResultFile.FindByProcessID(mPC, c.IPAddress, c.ParameterSetNumber, "A-1", second));
        }

        [Fact]
        public void XmlSetOnTheCardRestores()
        {
            MP85 d = mFixture.Connect(DeviceFixture.Address1);
            d.Process.PartID = "FROM-CARD";
            // The test expects RestoreParametersetXML(1) to find a file of this name in the card's
            // MP85 folder.
            string xml = Path.Combine(mPC, "MP85_P01.XML");
            d.SaveToXML(xml);
            d.ProcessFiles.MMC.WriteFile("\\MP85\\", xml, null);
            // The part ID is changed so that the restore's effect is visible.
            d.Process.PartID = "CHANGED";

            Assert.True(d.ProcessFiles.MMC.RestoreParametersetXML(1));
            Assert.Equal("FROM-CARD", d.Process.PartID);
            // Sets without a file on the card give false, for XML and binary alike.
            Assert.False(d.ProcessFiles.MMC.RestoreParametersetXML(7));
            Assert.False(d.ProcessFiles.MMC.RestoreParametersetBinary(99));
        }

        [Fact]
        public void ExternalTargetFilesArriveInThePCFolder()
        {
            MP85 d = mFixture.Connect(DeviceFixture.Address1);
            d.ProcessFiles.Target = ProcessFileTarget.EXTERNAL;
            d.ProcessFiles.NewResultfileForEachProcess = true;
            d.ProcessFiles.VolatileData.TargetDirectory = mPC;
            // With an EXTERNAL target and a local directory, StartStoring makes the toolkit move
            // files from transfer memory into mPC.
            d.ProcessFiles.VolatileData.StartStoring();
            try
            {
                mFixture.Server1.Device.Cycle();
                // Fetched files are deleted from the transfer memory.
                string[] transfer = null;
                // Polls 50 times at 100 ms, about five seconds, until only three listing entries
                // remain and a result file has arrived; on timeout the assert below fails on the
                // last listing.
                for (int i = 0; i < 50; i++)
                {
                    d.ProcessFiles.MMC.ListDirectory("\\VOLATILE\\*.*", out transfer);
                    if (transfer.Length == 3 && Directory.GetFiles(mPC, "*.R85").Length > 0)
                        break;
                    Thread.Sleep(100);
                }
                // The listing ".", "..", "" means no file is left in transfer memory.
                Assert.Equal(new[] { ".", "..", "" }, transfer);
                uint id = NewestProcess(mPC);
                string name = CurveFile.ComposeFileName(d.IPAddress, "", d.CurrentParameterset, id, d.Process.State);
                Assert.True(File.Exists(Path.Combine(mPC, name)));
                // The result file is named after the first eight characters of the curve name;
                // with a new file per process, its first entry is this cycle.
                Assert.Equal(id, new ResultFile(Path.Combine(mPC, name.Substring(0, 8) + ".R85")).FindEntryByIndex(0));
                // After the fetch, all of the device model's transfer memory is free again.
                Assert.Equal((uint)MP85A.Device.TransferMemorySize, d.ProcessFiles.VolatileData.MemFree);
            }
            finally
            {
                // Resetting in finally keeps the shared device on the card target for later tests,
                // even when an assert fails.
                d.ProcessFiles.VolatileData.TargetDirectory = "";
                d.ProcessFiles.Target = ProcessFileTarget.MMC;
            }
        }
    }
}

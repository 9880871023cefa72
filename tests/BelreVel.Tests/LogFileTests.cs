/*
 * Checks cLogFile end to end. Open creates missing folders and writes a start line, each message
 * adds one line and Close writes an end line. Reopening the same name keeps the earlier log as a
 * .bak file. Open returns 0 on success, 1 for an empty name and -1 when the folder cannot be made;
 * after a failed Open the log stays closed and still accepts messages.
 */
using System;
using System.IO;
using BelreVel;
using Xunit;

namespace BelreVel.Tests
{
    public class LogFileTests
    {
        [Fact]
        public void Open_creates_the_folder_writes_lines_and_keeps_the_previous_log_as_bak()
        {
            // The nested "log" folder does not exist yet, so Open must create it. The finally
            // block removes its unique parent folder.
            string dir = Path.Combine(Path.GetTempPath(), "BelreVelTests_" + Guid.NewGuid().ToString("N"), "log");
            string name = Path.Combine(dir, "plugin.log");
            try
            {
                cLogFile log = new cLogFile();
                Assert.Equal(0, log.Open(name));
                log.SetInfoMsg("first", "one");
                Assert.Equal(0, log.Close());

                string[] lines = File.ReadAllLines(name);
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("Logging started at: ", lines[0]);
                Assert.StartsWith("INFO >> ", lines[1]);
                Assert.EndsWith(" >> Process: first >> Message: one", lines[1]);
                Assert.StartsWith("Logging ended at: ", lines[2]);

                Assert.Equal(0, log.Open(name));
                log.SetErrorMsg("cls", "fn", "bad");
                log.Close();

                Assert.Equal(lines, File.ReadAllLines(name + ".bak"));
                string[] second = File.ReadAllLines(name);
                Assert.Equal(3, second.Length);
                Assert.StartsWith("ERROR >> ", second[1]);
                // The error format has two spaces after ">>" before "class".
                Assert.EndsWith(" >>  class: cls >> Funktion: fn >> Message: bad", second[1]);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(dir), true);
            }
        }

        [Fact]
        public void Open_returns_1_for_an_empty_name_and_minus_1_when_the_folder_cannot_be_made()
        {
            string file = Path.GetTempFileName();
            try
            {
                cLogFile log = new cLogFile();
                Assert.Equal(1, log.Open(""));
                // The combined path puts a folder under an existing file, so the folder cannot be
                // made.
                Assert.Equal(-1, log.Open(Path.Combine(file, "plugin.log")));
                Assert.Equal(cLogFile.enumLogFileState.closed, log.State);
                // A message sent to a closed log must not throw.
                log.SetInfoMsg("p", "m");
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

/*
 * Tests the backup and restore of the settings file, the saving of settings and the text log file.
 * The configuration tests work on the process's real settings files. WithConfigFiles therefore
 * snapshots both files as bytes and afterwards writes them back, or deletes them, even when the
 * test fails. The logger tests point the static Logger at a file in a fresh temp folder. They stop
 * the logger in the constructor and in Dispose, because it is shared by the whole process. All
 * test classes in this assembly run one after another.
 */
using System;
using System.IO;
using Industriemonitor;
using SELDAVIK.Communication;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Industriemonitor.Tests
{
    public class ConfigurationIOTests
    {
        // ConfigurationIO has no folder parameter: it works on this process's user.config and on
        // CommonApplicationData/SELDAVIK/user.config. Both are saved and put back around each test.
        private static void WithConfigFiles(Action<string, string> test)
        {
            // The path as the Industriemonitor assembly sees it (Mono names it after the caller).
            string userConfig = Properties.UserConfigSettingsProvider.UserConfigPath;
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SELDAVIK");
            string copy = Path.Combine(folder, "user.config");
            // Recorded before the folder is created, so only a folder this helper made is removed
            // afterwards.
            bool folderCreated = !Directory.Exists(folder);
            byte[] savedUser = File.Exists(userConfig) ? File.ReadAllBytes(userConfig) : null;
            byte[] savedCopy = File.Exists(copy) ? File.ReadAllBytes(copy) : null;
            // Both folders must exist so that the test can write either file.
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(Path.GetDirectoryName(userConfig));
            try
            {
                test(userConfig, copy);
            }
            finally
            {
                // A null snapshot means the file was absent, so Restore deletes it; File.Delete
                // does not throw when the file is already missing.
                Restore(userConfig, savedUser);
                Restore(copy, savedCopy);
                if (folderCreated)
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        private static void Restore(string path, byte[] content)
        {
            if (content == null)
            {
                File.Delete(path);
            }
            else
            {
                File.WriteAllBytes(path, content);
            }
        }

        [Fact]
        public void BackupThenRestore_PutsTheCopyBackOverAChangedUserConfig()
        {
            WithConfigFiles((userConfig, copy) =>
            {
                File.WriteAllText(userConfig, "<configuration>saved</configuration>");
                // The backup copies user.config onto the shared copy; the restore copies it back
                // over the changed file.
                ConfigurationIO.BackupConfigurationFile();
                Assert.Equal("<configuration>saved</configuration>", File.ReadAllText(copy));

                File.WriteAllText(userConfig, "<configuration>changed</configuration>");
                ConfigurationIO.RestoreConfigurationFile();
                Assert.Equal("<configuration>saved</configuration>", File.ReadAllText(userConfig));
            });
        }

        [Fact]
        public void Restore_DoesNotCreateAMissingUserConfig()
        {
            WithConfigFiles((userConfig, copy) =>
            {
                File.WriteAllText(copy, "<configuration>saved</configuration>");
                File.Delete(userConfig);
                // The restore only writes over an existing user.config; with none present, it
                // creates nothing.
                ConfigurationIO.RestoreConfigurationFile();
                Assert.False(File.Exists(userConfig));
            });
        }

        [Fact]
        public void Settings_SaveKeepsTheDefaultsOfSettingsNeverRead()
        {
            WithConfigFiles((userConfig, copy) =>
            {
                File.Delete(userConfig);
                // With the file deleted, Reload brings every setting back to its default.
                Properties.Settings.Default.Reload();
                Properties.Settings.Default.UILanguage = "de";
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Reload();

                Assert.Equal("de", Properties.Settings.Default.UILanguage);
                // Neither this setting nor the pass code was read or set before Save, yet both
                // keep their defaults after Save and Reload.
                Assert.Equal("#127.0.0.2#127.0.0.3", Properties.Settings.Default.IPList);
                Assert.NotEqual("", Properties.Settings.Default.PassCode_UserLevel1);
                Assert.Contains("<value>de</value>", File.ReadAllText(userConfig));
                Properties.Settings.Default.Reload();
            });
        }
    }

    public class LoggerTests : IDisposable
    {
        private readonly string mFile = Path.Combine(Path.GetTempPath(), "s02log_" + Guid.NewGuid().ToString("N"), "ilog.txt");

        public LoggerTests()
        {
            // FormMain's constructor starts the logger from the settings.
            Logger.EndLogging();
        }

        public void Dispose()
        {
            Logger.EndLogging();
            Logger.TypesToLog = 0;
            // Deletes the whole temp subfolder, including any .old file.
            Directory.Delete(Path.GetDirectoryName(mFile), true);
        }

        private string[] Lines()
        {
            // FileShare.ReadWrite allows reading while the logger still holds the file open.
            using (StreamReader reader = new StreamReader(new FileStream(mFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // Empty entries are dropped, so a trailing line break does not count as a line.
                return reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void WritesOnlyTypesInTheMask_AndNothingAfterEndLogging()
        {
            Logger.LogFileName = mFile;
            Logger.MaxFileSize = 1000000;
            // Only Warning is in the mask, so the Info entry below is not written.
            Logger.TypesToLog = (int)Logger.LoggingType.Warning;
            Logger.StartLogging();

            Logger.WriteLogEntry("user.config", "restore failed", Logger.LoggingType.Warning, "details\r\nsecond line");
            Logger.WriteLogEntry("user.config", "not wanted", Logger.LoggingType.Info, "");
            string[] lines = Lines();
            Assert.Single(lines);
            // Fields are tab-separated, and the details' line break is replaced by two spaces so
            // that each entry stays on one line.
            Assert.Contains("Warning\tuser.config\trestore failed\tdetails  second line", lines[0]);

            Logger.EndLogging();
            Assert.False(Logger.IsLogging);
            Logger.WriteLogEntry("x", "after end", Logger.LoggingType.Warning, "");
            Assert.Single(Lines());
        }

        [Fact]
        public void EndLogging_ReleasesTheFile_SoItCanBeDeletedAndStartedAnew()
        {
            Logger.LogFileName = mFile;
            Logger.MaxFileSize = 1000000;
            Logger.TypesToLog = (int)Logger.LoggingType.Error;
            Logger.StartLogging();
            Logger.WriteLogEntry(this, "first", Logger.LoggingType.Error, "");

            Logger.EndLogging();
            // The delete needs EndLogging to have closed the file; the second start then begins a
            // new file.
            File.Delete(mFile);
            Logger.StartLogging();
            Logger.WriteLogEntry(this, "second", Logger.LoggingType.Error, "");

            string[] lines = Lines();
            Assert.Single(lines);
            Assert.Contains("second", lines[0]);
        }

        [Fact]
        public void AFullFileIsMovedToOld()
        {
            Logger.LogFileName = mFile;
            // With a 1000-byte limit, 30 entries overflow the file. The older content moves to the
            // .old file, and the current file stays within the limit and ends with entry 29.
            Logger.MaxFileSize = 1000;
            Logger.TypesToLog = (int)Logger.LoggingType.Error;
            Logger.StartLogging();
            for (int i = 0; i < 30; i++)
            {
                Logger.WriteLogEntry("test", "entry " + i, Logger.LoggingType.Error, "");
            }

            Assert.True(new FileInfo(mFile).Length <= 1000);
            Assert.True(File.Exists(mFile + ".old"));
            Assert.Contains("entry 29", Lines()[Lines().Length - 1]);
        }
    }
}

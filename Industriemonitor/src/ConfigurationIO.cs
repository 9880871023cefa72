using System;
using System.IO;
using System.Security.Cryptography;
using System.Configuration; 
using SELDAVIK.Communication;

namespace Industriemonitor
{
    /// <summary>
    /// Keeps a copy of the per-user user.config under CommonApplicationData\SELDAVIK, so settings
    /// can be put back after the user file is replaced.
    /// </summary>
    public static class ConfigurationIO
    {
        /// <summary>
        /// Restores user.config from the copy in the common application data folder
        /// </summary>
        public static void RestoreConfigurationFile()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            string configFilePath = config.FilePath;
            string savePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SELDAVIK");

            try
            {
                savePath = Path.Combine(savePath, "user.config");
                // The copy is restored only over an existing user.config; a missing user file is
                // not created here.
                if (File.Exists(savePath) && File.Exists(configFilePath))
                {
                    File.Copy(savePath, configFilePath, true);
                }
            }
            catch (System.Exception)
            {
                // Failures are only logged as warnings and never reach the caller, so startup
                // continues with the current settings.
                Logger.WriteLogEntry(config.FilePath, "Error restoring configuration file from " + savePath,
                    SELDAVIK.Communication.Logger.LoggingType.Warning, "Error restoring user.config!");
            }
        }

        /// <summary>
        /// Creates a copy of user.config in the common application data folder
        /// </summary>
        public static void BackupConfigurationFile()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            string configFilePath = config.FilePath;
            string savePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SELDAVIK");

            try
            {
                savePath = Path.Combine(savePath, "user.config");
                // make a copy off user.config
                if (File.Exists(configFilePath))
                {
                    // Overwrites any earlier backup; only the latest copy is kept.
                    File.Copy(configFilePath, savePath, true);
                }
            }
            catch (System.Exception)
            {
                Logger.WriteLogEntry(config.FilePath, "Error copying configuration file to " + savePath,
                    SELDAVIK.Communication.Logger.LoggingType.Warning, "Error copying user.config!");
            }
        }
    }
}

/*
 * Starts the desktop application: it restores the configuration file, exits if another process
 * with the same name is still running, picks the UI culture from saved settings or the first
 * argument, and runs an application context built from the splash and main form types. Any
 * exception escaping these steps is shown in an error dialog, and the finally block calls
 * WindowTool.ShowTaskbar whether the method returns early, finishes or fails.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SELDAVIK;


namespace Industriemonitor
{
    static class Program
    {

        [STAThread]
        static void Main(String[] args)
        {
            string language = "";
            string settingsLanguage = "";

            try
            {
                ConfigurationIO.RestoreConfigurationFile();

                int Instances = 0;

                // Scans at most twice, sleeping 3 seconds after each scan that finds more than one
                // match, so an instance that is still shutting down has time to exit; two failed
                // scans cost about 6 seconds before the early return.
                for (int i=0; i<2; i++)
                {
                    string ProcessName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                    System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                    // Reset for each scan; the current process matches its own name, so a lone
                    // instance counts exactly 1.
                    Instances = 0;

                    for (int u = 0; u < processes.Length; u++)
                    {
                        try
                        {
                            if (processes[u].ProcessName == ProcessName)
                            {
                                Instances++;
                            }
                        }
                        catch (InvalidOperationException)
                        {
                            // The process ended during the scan, so it has no name to compare.
                        }
                    }

                    if (Instances == 1)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(3000);
                }

                if (Instances > 1)
                {
                    // This early return still runs the finally block below.
                    return;
                }

                try
                {
                    settingsLanguage = Properties.Settings.Default.UILanguage;
                    if (args.Length > 0)
                    {
                        language = args[0].ToLower();
                    }

                    // A saved language wins over the argument. Example: saved "en" with argument
                    // "de" keeps English, because the argument is read and saved only when the
                    // setting is empty.
                    if (string.IsNullOrEmpty(settingsLanguage))
                    {
                        if (!string.IsNullOrEmpty(language))
                        {
                            // An unknown culture name throws here, which lands in the catch below
                            // and switches to German.
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
                            Properties.Settings.Default.UILanguage = language;
                            Properties.Settings.Default.Save();
                            // Saving then backing up keeps the backup in step with what
                            // RestoreConfigurationFile reads at startup.
                            ConfigurationIO.BackupConfigurationFile();
                        }
                        else
                        {
                            Properties.Settings.Default.UILanguage = "en";
                            Properties.Settings.Default.Save();
                            ConfigurationIO.BackupConfigurationFile();
                            language = "en";
                            settingsLanguage = "en";
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(settingsLanguage);
                        }
                    }
                    else
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.UILanguage);
                    }

                }
                catch (Exception){

                    // Any failure while reading or applying the language falls back to "de" and
                    // overwrites the saved setting.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                    Properties.Settings.Default.UILanguage = "de";
                    Properties.Settings.Default.Save();
                    ConfigurationIO.BackupConfigurationFile();


                }




                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                
                bool isPrisatix = false;
                if (File.Exists(Application.StartupPath + "\\NaviMenuIcons\\prisatix.png"))
                {
                    isPrisatix = true;
                }

                // When the prisatix icon file exists, null is passed instead of the splash form
                // type.
                CApplicationContext ca = new CApplicationContext(isPrisatix ? null : typeof(FormSplash), typeof(FormMain));
                if (ca != null && ca.IsOK)
                {
                    // Runs the message loop only when the context reports IsOK.
                    Application.Run(ca);
                }
            }

            catch (Exception ex)
            {

             
                FormError fe = new FormError(ex.GetType().ToString(),ex);
                fe.ShowDialog();

            }

            finally
            {
                WindowTool.ShowTaskbar();
            }
        }


    }



}

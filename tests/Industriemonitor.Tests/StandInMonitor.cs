using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using Industriemonitor;
using SELDAVIK.Communication;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Industriemonitor.Tests
{
    /// <summary>
    /// An in-process stand-in device (one cycle of its own 0.2 s after the start, then only when a
    /// test asks) with its card and the log file in a temp folder, and the main form monitoring it.
    /// The derived class opens the form with OpenForm after its own setup; Dispose stops it all and
    /// deletes the folder.
    /// </summary>
    public abstract class StandInMonitor : IDisposable
    {
        private readonly string mAddress;
        protected readonly string mRoot;
        protected readonly string mCard;
        protected readonly MP85A.Device mDevice;
        protected readonly MP85A.Server mServer;
        protected FormMain mForm;
        private System.Windows.Forms.Timer mAnswer;
        /// <summary>How many message boxes AnswerMessageBoxes has closed.</summary>
        protected int mMessageBoxes;

        protected StandInMonitor(string address, ushort amplifierType)
        {
            mAddress = address;
            mRoot = Path.Combine(Path.GetTempPath(), GetType().Name + "_" + Guid.NewGuid().ToString("N"));
            mCard = Path.Combine(mRoot, "card");
            mDevice = new MP85A.Device(IPAddress.Parse(address), amplifierType, mCard);
            mDevice.CycleSeconds = 3600;
            mServer = new MP85A.Server(mDevice, SDOOverIP.DefaultPort);
            mServer.Start();
            Properties.Settings.Default.LogfileName = Path.Combine(mRoot, "log.txt");
        }

        protected void OpenForm()
        {
            mForm = new FormMain();
        }

        /// <summary>Lets the form monitor the stand-in and waits until it is connected.</summary>
        protected MP85 ConnectDevice()
        {
            mForm.userControlMULTIMonitor1.SetDevices(new[] { mAddress });
            for (int i = 0; i < 100 && !mForm.userControlMULTIMonitor1.CurrentDevice.IsConnected; i++)
            {
                Thread.Sleep(50);
            }
            return mForm.userControlMULTIMonitor1.CurrentDevice;
        }

        /// <summary>From now on a timer closes every message box that is shown with result and counts it.</summary>
        protected void AnswerMessageBoxes(System.Windows.Forms.DialogResult result)
        {
            mAnswer = new System.Windows.Forms.Timer();
            mAnswer.Interval = 100;
            mAnswer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form f in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        mMessageBoxes++;
                        f.DialogResult = result;
                    }
                }
            };
            mAnswer.Start();
        }

        public virtual void Dispose()
        {
            if (mAnswer != null)
            {
                mAnswer.Dispose();
            }
            mForm.userControlMULTIMonitor1.SetDevices(new string[0]);
            mForm.Dispose();
            mServer.Stop();
            Logger.EndLogging();
            Properties.Settings.Default.Reload();
            try
            {
                Directory.Delete(mRoot, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>The value the stand-in answers for an object of its dictionary.</summary>
        protected string Read(int index, int sub, string type)
        {
            string answer = mDevice.Handle(string.Format(CultureInfo.InvariantCulture, "R {0} {1} {2}", index, sub, type));
            Assert.StartsWith("OK ", answer);
            return answer.Substring(3);
        }

        // The dialogs save the settings and back them up: tests that let them put both files back.
        private static string[] ConfigFiles()
        {
            return new string[]
            {
                Properties.UserConfigSettingsProvider.UserConfigPath,
                Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SELDAVIK"), "user.config")
            };
        }

        protected static byte[][] SaveConfigFiles()
        {
            string[] files = ConfigFiles();
            byte[][] saved = new byte[files.Length][];
            for (int i = 0; i < files.Length; i++)
            {
                saved[i] = File.Exists(files[i]) ? File.ReadAllBytes(files[i]) : null;
            }
            return saved;
        }

        /// <summary>Puts the saved files back (deletes those that were not there) and reloads the settings.</summary>
        protected static void RestoreConfigFiles(byte[][] saved)
        {
            string[] files = ConfigFiles();
            for (int i = 0; i < files.Length; i++)
            {
                if (saved[i] != null)
                {
                    File.WriteAllBytes(files[i], saved[i]);
                }
                else if (File.Exists(files[i]))
                {
                    File.Delete(files[i]);
                }
            }
            Properties.Settings.Default.Reload();
        }

        /// <summary>Calls a private event handler as the control would: (sender, EventArgs.Empty).</summary>
        protected static void CallHandler(object target, string handler, object sender = null)
        {
            Call(target, handler, sender, EventArgs.Empty);
        }

        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}

using System;
using System.Windows.Forms;
using System.Reflection;

namespace SELDAVIK
{
    /// <summary>
    /// Application context that runs an optional splash form on its own thread while the main form
    /// is built and shown on the calling thread.
    /// </summary>
    public class CApplicationContext : ApplicationContext
    {
        private Timer m_CloseTimer;
        private bool m_LoopShouldEnd;
        private bool m_IsOK;
        public bool IsOK { get { return m_IsOK; } }

        /// <summary>
        /// Specifies whether the loop in the own thread (e.g. for splash)
        /// has finished.
        /// </summary>
        private bool m_IsLoopEnded = true;

        /// <summary>
        /// Specify the startup splash and main type here
        /// </summary>
        public CApplicationContext(Type splashFormType, Type mainFormType)
        {
            // we want to show a splash screen with its own thread
            // first, delegate existing
            Application.ApplicationExit += new EventHandler(OnApplicationExit);

            if (mainFormType == null)
            {
                throw new ArgumentNullException("mainFormType", "Parameter must not be null.");
            }

            // start splash screen in own thread
            if (splashFormType != null)
            {
                // m_IsLoopEnded is set to false before the splash thread starts, so the check
                // below hooks up the close timer even if the thread has not started yet.
                m_IsLoopEnded = false;
                System.Threading.Thread aThread = new System.Threading.Thread(ThereadLoop);
                aThread.Start(splashFormType);
            }

            // let us see, whether the mainform is ok
            try
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // The main form type is looked up by full name in the executing assembly, so it
                // must be defined there and have a parameterless constructor.
                MainForm = (Form)executingAssembly.CreateInstance(mainFormType.FullName);

                // in order to close the loop immediately after the mainform is completed (not shown!), we need to register here
                if (!m_IsLoopEnded)
                {
                    MainForm.Activated += new EventHandler(MainForm_Activated);
                }
                MainForm.Show();
                // A main form that disposed itself while loading counts as a failure, and the
                // splash is then closed at once.
                m_IsOK = !MainForm.IsDisposed;
            }
            catch
            {
                // Any exception while creating or showing the main form is swallowed here; IsOK
                // stays false and the caller has to check it.
                if (MainForm != null)
                {
                    MainForm.Close();
                    MainForm.Dispose();
                    MainForm = null;
                }
            }

            // no mainform or not ok --> close
            if (!m_IsOK)
            {
                CloseSplash();
            }
        }

        /// <summary>
        /// An activation of the mainform kills the start splash.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            MainForm.Activated -= new EventHandler(MainForm_Activated);
            if (!m_IsLoopEnded)
            {
                // The splash stays visible for 1500 ms after the main form is first activated,
                // then the timer closes it.
                m_CloseTimer = new Timer();
                m_CloseTimer.Interval = 1500;
                m_CloseTimer.Tick += new System.EventHandler(m_CloseTimer_Tick);
                m_CloseTimer.Enabled = true;
            }
            else
            {
                // the other thread has ended, there is nothing to do ...
            }
        }

        private void m_CloseTimer_Tick(object sender, EventArgs e)
        {
            CloseSplash();
        }

        private void OnApplicationExit(object sender, EventArgs e)
        {
            CloseSplash();
        }

        /// <summary>
        /// Runs on the UI thread and blocks it, polling every 50 ms, until the splash thread
        /// reports that its loop has ended.
        /// </summary>
        private void CloseSplash()
        {
            if (m_CloseTimer != null)
            {
                m_CloseTimer.Enabled = false;
                m_CloseTimer.Dispose();
                m_CloseTimer = null;
            }
            if (!m_IsLoopEnded)
            {
                // close loop in the other thread
                m_LoopShouldEnd = true;
                // wait until loop is closed
                while (!m_IsLoopEnded)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Splash thread body: creates the splash form on this thread and pumps its messages with
        /// DoEvents every 10 ms until m_LoopShouldEnd is set.
        /// </summary>
        private void ThereadLoop(object data)
        {
            Form aForm;
            Type aType;
            Assembly executingAssembly;
            PropertyInfo aPropertyInfo;
            m_IsLoopEnded = false;

            aType = data as Type;
            executingAssembly = Assembly.GetExecutingAssembly();
            aForm = (Form)executingAssembly.CreateInstance(aType.FullName);

            aForm.StartPosition = FormStartPosition.CenterScreen;

            // test wether the type has a property IsSplash and set the flag (will do nothing if not)
            aPropertyInfo = aType.GetProperty("IsSplash");
            // IsSplash is optional; splash types without that property are shown unchanged.
            if (aPropertyInfo != null)
            {
                aPropertyInfo.SetValue(aForm, true, null);
            }
                
            aForm.Show();
            aForm.Refresh();
            aForm.BringToFront();

            while (!m_LoopShouldEnd)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
            aForm.Close();
            aForm.Dispose();
            aForm = null;

            // Set only after the form is disposed, so CloseSplash returns only once the splash is
            // fully gone.
            m_IsLoopEnded = true;
        }
    }
}

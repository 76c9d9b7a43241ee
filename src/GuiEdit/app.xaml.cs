/*
 * Allows one running instance: startup takes a named system mutex, and if another process holds
 * it, that process's window is restored and brought forward and this one shuts down; exit releases
 * the mutex only when this instance took it.
 */
using System.Windows;
using System.Diagnostics;
using System.Threading;

namespace GuiEdit
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        private static Mutex mutex = null;	// Mutex

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //多重起動防止
            mutex = new Mutex(false, "NodokaGUIEdit");
            // Zero timeout: returns false at once when another process owns the mutex.
            if (mutex.WaitOne(0, false) == false)
            {
                mutex.Close();
                // Null tells Application_Exit this instance owns nothing to release.
                mutex = null;
                int SW_RESTORE = 1;

                //二重起動してる!
                Process cProcess = Process.GetCurrentProcess();
                Process[] ps = Process.GetProcessesByName(cProcess.ProcessName);
                int cID = cProcess.Id;

                foreach (Process p in ps)
                {
                    // GetProcessesByName also returns this process, so it is skipped.
                    if (p.Id != cID)
                    {
                        Win32API.ShowWindow(p.MainWindowHandle, SW_RESTORE);
                        Win32API.SetForegroundWindow(p.MainWindowHandle);
                    }
                }
                //終了
                this.Shutdown();
                return;
            }
        }


        //アプリケーションの終了
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            if (mutex != null)
            {
                mutex.ReleaseMutex();
                mutex.Close();
            }
        }
    }
}

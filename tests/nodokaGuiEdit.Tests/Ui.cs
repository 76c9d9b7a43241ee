using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nodokaGuiEdit.Tests
{
    /// <summary>
    /// Drives the real forms as a user would: controls are found by their Name, and a modal
    /// dialog is answered from the message loop that shows it.
    /// </summary>
    static class Ui
    {
        public const string KeyPath = @"Software\aldatec\nodoka";

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls open, which shows a modal dialog, and answers the first new visible form of type
        /// T with answer once the dialog's loop is idle. A dialog that answer leaves open, with no
        /// DialogResult, is closed and fails the test, so no test is left waiting on it.
        /// </summary>
        public static void Modal<T>(Action open, Action<T> answer) where T : Form
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Exception failure = null;
            EventHandler idle = null;
            idle = (s, e) => {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                if (form == null) return;
                Application.Idle -= idle;
                try {
                    answer(form);
                } catch (Exception ex) {
                    failure = ex;
                }
                if (form.Visible && form.DialogResult == DialogResult.None) {
                    form.Close();
                    failure = failure ?? new InvalidOperationException(form.Name + " was left open");
                }
            };
            Application.Idle += idle;
            try {
                open();
            } finally {
                Application.Idle -= idle;
            }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Makes the user and machine keys anew, as stubs/registry.sh does: HKCU currentPath set
        /// to a fresh folder, which is returned, and HKLM layout (no machine key for null, the key
        /// with no value for "").
        /// </summary>
        public static string MakeKey(string layout = "109")
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            Registry.CurrentUser.CreateSubKey(KeyPath).SetValue("currentPath", folder);
            Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false);
            if (layout == null) return folder;
            RegistryKey machine = Registry.LocalMachine.CreateSubKey(KeyPath);
            if (layout != "") machine.SetValue("layout", layout);
            return folder;
        }
    }
}

using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace IxroTia.Tests
{
    /// <summary>Shared by the tests that drive the main window.</summary>
    static class Dialogs
    {
        internal static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Opens the edition's main window as the program starts it (frmMain.ShowMainForm; 7878 shows frmMain).</summary>
        internal static frmMain OpenMain()
        {
            Beside();
            new RWini.ClassIniFile(Path.Combine(Application.StartupPath, "Setup.ini")).WriteInt("UserCardAB", "UserCardAB", 0);
            frmMain.ShowMainForm();
            Application.DoEvents();
            return Application.OpenForms.OfType<frmMain>().Last();
        }

        // The windows read their pictures (NoPhoto.gif for unknown cards, ReStart.jpg and Logo.png for the consoles) from Application.StartupPath, which under the test host is the host's folder.
        internal static void Beside()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "images"));
            foreach (string file in Directory.GetFiles(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "images")).Concat(new[] { "NoPhoto.gif", "ReStart.jpg", "Logo.png" }))
                if (!File.Exists(Path.Combine(Application.StartupPath, file.Contains("images") ? "images" : "", Path.GetFileName(file))))
                    File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Application.StartupPath, file.Contains("images") ? "images" : "", Path.GetFileName(file)));
        }
    }
}

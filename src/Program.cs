/*
 * Starts the application with a loading dialog, and runs the MDIParent main window only if that
 * dialog returns OK. After the window closes, or straight away if the dialog was not accepted, it
 * launches an external updater with the program's name and file version, then exits.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Configuration;

namespace ObdaNor
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mod_start.Load load = new mod_start.Load();
            if (load.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MDIParent());
            }
            // Runs in every case, after the main window has closed.
            SprawdzUpdate();
            Application.Exit();
        }

        static bool SprawdzUpdate()
        {
            string url = "\"http://updates.example/download/evnerix12/\" ";
            Version version = new Version(System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion);
            string wersja = "\"" + version.ToString() + "\" ";
            string program = "\"EvneRix\" ";
            string sciezka = Application.StartupPath + "\\";
            System.Diagnostics.Process proces = new System.Diagnostics.Process();
            proces.StartInfo.FileName = sciezka + "KWUpdater.exe";
            // Each argument is quoted and followed by a space, so the updater receives three
            // separate arguments: URL, program name and version. The process is started without
            // waiting, and the returned true is not used.
            proces.StartInfo.Arguments = url + program + wersja;
            proces.Start();
            return true;
        }
    }
}

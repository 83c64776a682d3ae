/*
 * Starts the Windows Forms application and runs the Main form until it closes, after turning on
 * visual styles and turning off compatible text rendering.
 */
using System;
using System.Windows.Forms;
using System.Web;
using Google.GData.YouTube;
using Google.GData.Client;

namespace YoutubeSplitter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}

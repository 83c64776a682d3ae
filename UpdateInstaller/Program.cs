using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UpdateInstaller
{
    /// <summary>
    /// Started by Updater once it has downloaded update.bin beside the program: waits until the
    /// program has exited, then moves update.bin over YoutubeSplitter.exe in its own folder.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            String folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            String update = Path.Combine(folder, "update.bin");
            String program = Path.Combine(folder, "YoutubeSplitter.exe");

            Console.WriteLine("Waiting for YoutubeSplitter to exit...");
            while (isRunning(program))
            {
                Thread.Sleep(500);
            }
            File.Copy(update, program, true);
            File.Delete(update);
            Console.WriteLine("Update installed.");
        }

        /// <summary>
        /// Under Mono the program runs in mono's own process, which is found by the program file
        /// that it has mapped.
        /// </summary>
        static bool isRunning(String program)
        {
            if (Process.GetProcessesByName("YoutubeSplitter").Length > 0)
                return true;
            if (!Directory.Exists("/proc"))
                return false;
            foreach (String process in Directory.GetDirectories("/proc"))
            {
                try
                {
                    if (File.ReadAllText(Path.Combine(process, "maps")).Contains(program))
                        return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
    }
}

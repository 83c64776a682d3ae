/*
 * Checks a version file on a web server and, on request, downloads the offered update and launches
 * an installer before exiting the application. Each step runs on a worker thread held in
 * updateThread, and progress is reported only through the public status string, which other code
 * can poll. checkForUpdate must run first, because it fills newVersionDownload, which
 * downloadAndInstallUpdate reads. The update is saved as update.bin next to the executing
 * assembly, and UpdateInstaller.exe from that same folder is then started. Errors are shown in a
 * message box and reflected in status rather than thrown.
 */
using System;
using System.Text;
using System.Net;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

namespace YoutubeSplitter
{
    class Updater
    {
        public static Updater instance
        {
            get
            {
                if (st_instance == null)
                {
                    st_instance = new Updater();
                }

                return st_instance;
            }
        }

        /// <summary>
        /// A version code from the server counts as newer only when it is greater than this value.
        /// </summary>
        public const int myVersion = 110;
        public const string myVersionString = "1.1.0";
        public string newVersionString;
        /// <summary>
        /// Filled by checkForUpdate from the fourth field of the version file; null until a check
        /// has parsed a reply.
        /// </summary>
        private string newVersionDownload;

        public string newVersionChangelog;
        private Thread updateThread;

        private static Updater st_instance;

        /// <summary>
        /// Progress text written by the worker threads; it is the only way these background
        /// operations report their outcome.
        /// </summary>
        public String status;

        public Updater()
        {
            status = "Initialized";
        }

        public void checkForUpdateBackground()
        {
            status = "Checking for updates...";
            updateThread = new Thread(new ThreadStart(this.checkForUpdate));
            updateThread.Name = "Update Check Thread";
            // The caller spins until the new thread leaves the Unstarted state, then returns while
            // the check continues.
            updateThread.Start();
            while (updateThread.ThreadState == System.Threading.ThreadState.Unstarted) ;
        }

        public void startDownloadAndInstallUpdate()
        {
            status = "Installing updates...";
            updateThread = new Thread(new ThreadStart(this.downloadAndInstallUpdate));
            updateThread.Name = "Update Installer Thread";
            // As with the check, this returns as soon as the installer thread is running.
            updateThread.Start();
            while (updateThread.ThreadState == System.Threading.ThreadState.Unstarted) ;
        }

        public void checkForUpdate()
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(
                    "http://www.cytalix.example/YTSplitter/latestYTSplitterVersion.txt");
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                Stream responseStream = webResponse.GetResponseStream();
                StringBuilder stringBuilder = new StringBuilder();

                byte[] buffer = new byte[8192];
                int count = 0;

                status = "Connected...";
                // Reads until Read returns 0, appending each chunk as ASCII, so the whole reply is
                // collected before parsing.
                do
                {
                    count = responseStream.Read(buffer, 0, buffer.Length);
                    if (count != 0)
                    {
                        stringBuilder.Append(System.Text.Encoding.ASCII.GetString(buffer, 0, count));
                    }
                } while (count > 0); // any more data to read?
                responseStream.Close();

                string fileStr = stringBuilder.ToString();
                // The reply must begin with CYTALIX, or the check is reported as failed; fields
                // are split on ;; so "CYTALIX;;111;;1.1.1;;download address;;changelog" gives code
                // 111, version string 1.1.1, then the download address and the changelog text.
                if (fileStr.Length > 5 && fileStr.StartsWith("CYTALIX"))
                {
                    string[] splittedFile = fileStr.Split(new string[] { ";;" }, StringSplitOptions.None);

                    int versionCode = int.Parse(splittedFile[1]);
                    this.newVersionString = splittedFile[2];
                    this.newVersionDownload = splittedFile[3];
                    this.newVersionChangelog = splittedFile[4];
                    // The parsed fields are stored either way; only a strictly greater code sets
                    // the new-version status, and an equal or lower one gives Done.
                    if (versionCode > myVersion)
                    {
                        status = "New version !";
                    }
                    else
                    {
                        status = "Done.";
                    }
                }
                else
                {
                    status = "Failed to check for updates.";
                    Console.WriteLine("Failed to check for update, Sign doesn't match.");
                }
            }
            catch (Exception exp)
            {
                // Besides network errors, a non-numeric version field or fewer than five fields
                // also lands here.
                Console.WriteLine("Silent Exception Catching for updater Thread : " + exp.Message);
                MessageBox.Show("Debug Output From Updater Thread : \n" + exp.Message, "Panic !");
                status = "Failed to check for updates.";
            }
        }

        private void downloadAndInstallUpdate()
        {
            string url = this.newVersionDownload;
            string currentFilePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // An empty download address from the version file stops here before anything is
            // fetched.
            if (url == "")
            {
                status = "Failed, no url.";
                return;
            }
            
            status = "Downloading...";
            // On failure downloadUpdateFile has already set status and shown the error, so this
            // only returns.
            if (!downloadUpdateFile(url, currentFilePath + "/" + "update.bin"))
            {
                return;
            }

            try
            {
                status = "Installing...";
                // The installer is started from the same folder as the assembly; one second later
                // this application exits.
                Process.Start(currentFilePath + "/" + "UpdateInstaller.exe");
                System.Threading.Thread.Sleep(1000);
                Application.Exit();
            }
            catch (Exception)
            {
                status = "Failed to start the installer.";
            }
        }

        /// <summary>
        /// Streams the response into toFile in chunks of up to 8192 bytes, creating or overwriting
        /// the file, and returns true on success or false after reporting any exception.
        /// </summary>
        public bool downloadUpdateFile(string url, string toFile)
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                status = "Connected...";

                Stream receiverStream = webResponse.GetResponseStream();

                FileStream downloadStream = new FileStream(toFile, FileMode.Create);
                BinaryWriter writer = new BinaryWriter(downloadStream);

                byte[] buffer = new byte[8192];
                int count = 0, totalCount = 0;

                do
                {
                    count = receiverStream.Read(buffer, 0, buffer.Length);
                    if (count != 0)
                    {
                        writer.Write(buffer, 0, count);
                        totalCount += count;
                        // A percentage is shown only when the server sends a positive length, e.g.
                        // 4096 of 16384 bytes gives 25%.
                        if (webResponse.ContentLength > 0)
                            status = "Downloading ... [" + (int)(((float)totalCount / webResponse.ContentLength) * 100) + "%]";
                    }
                } while (count > 0); // any more data to read?

                writer.Flush();
                writer.Close();
                downloadStream.Close();
                return true;
            }
            catch(Exception exp) {
                Console.WriteLine("Silent Exception Catching for downloader Thread : " + exp.Message);
                MessageBox.Show("Debug Output From Update Downloader Thread : \n" + exp.Message, "Panic !");
                status = "Failed to download the update.";
                return false;
            }
        }
    }
}

/*
 * Sends one usage report per call to a statistics server as an HTTP GET, on a worker thread so the
 * caller does not wait for the network. notifyCytalixInBackground stores its arguments in instance
 * fields and starts a thread running notifyCytalix, which reads those fields to build the query
 * string. The fields are shared by all calls on the single instance, so the thread sends whatever
 * values they hold when it reads them. Failures are written to the console and not rethrown.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
using System.Web;

namespace YoutubeSplitter
{
    class CytalixAPI
    {
        public static CytalixAPI instance
        {
            get
            {
                if (CytalixAPI.st_instance == null)
                {
                    CytalixAPI.st_instance = new CytalixAPI();
                }

                return CytalixAPI.st_instance;
            }
        }

        static CytalixAPI st_instance = null;

        /// <summary>
        /// Report values written by notifyCytalixInBackground and read by notifyCytalix on the
        /// worker thread.
        /// </summary>
        int length, splitTimeUsed, sizemode;
        bool highQualityMode;
        String appVersion, username, title;
        bool privateMode;

        public void notifyCytalixInBackground(int length,
            int splitTimeUsed, int sizemode, bool highQualityMode,
            String appVersion, String username, String title, bool privateMode)
        {

            this.length = length;
            this.splitTimeUsed = splitTimeUsed;
            this.sizemode = sizemode;
            this.highQualityMode = highQualityMode;
            this.appVersion = appVersion;
            this.username = username;
            this.title = title;
            this.privateMode = privateMode;

            Thread notifyThread = new Thread(new ThreadStart(this.notifyCytalix));
            notifyThread.Name = "CytalixNotify Thread";
            // After Start, the caller spins until the thread reports alive, so the report is
            // underway when this method returns.
            notifyThread.Start();
            while (!notifyThread.IsAlive) ;
        }

        public void notifyCytalix()
        {
            try
            {
                // Text values are URL-encoded and booleans become 1 or 0, e.g. privateMode true
                // gives privatemode=1; numbers are appended as they are.
                String url = "http://www.stats-server.example/youtube.htm?length=" + length+
                    "&splittimeused=" + splitTimeUsed+
                    "&mode=" + sizemode+
                    "&highqualitymode=" + (highQualityMode?1:0)+
                    "&appversion=" + HttpUtility.UrlEncode(appVersion)+
                    "&username=" + HttpUtility.UrlEncode(username)+
                    "&title=" + HttpUtility.UrlEncode(title) +
                    "&privatemode=" + (privateMode ? 1 : 0);

                Console.WriteLine("Notify Cytalix Start.");
                Console.WriteLine("Notify URL : " + url);

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                Stream resStream = webResponse.GetResponseStream();
                byte[] tempBuffer = new byte[2048];
                // A single Read of at most 2048 bytes is made, and the reply is used only for the
                // console message.
                int readLength = resStream.Read(tempBuffer, 0, tempBuffer.Length);
                resStream.Close();
                String resOutput = System.Text.Encoding.ASCII.GetString(tempBuffer, 0, readLength);
                Console.WriteLine("Notify Cytalix Completed with " + resOutput);
            }
            catch (Exception exp)
            {
                // Every exception, network or otherwise, ends here and the thread simply finishes.
                Console.WriteLine("Silent Exception Catching for Notifier Thread : " + exp.Message);

            }
        }
    }
}

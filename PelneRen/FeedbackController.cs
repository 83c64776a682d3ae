/*
 * Talks to a feedback web service over HTTP GET. getLatest fetches and parses the entries for a
 * type code, submit sends a new entry, and changeVote raises or lowers one entry's votes. Each
 * method builds a query URL on the same server constant, reads the response body into a 20480-byte
 * buffer and decodes it. The methods are static and share no state. Each catches every exception,
 * shows it in a message box and returns null or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Web;

namespace PelneRen
{
    class FeedbackController
    {
        private const string FEEDBACK_SERVER = "http://feedback.example";

        /// <summary>
        /// Passed as the action argument of changeVote, where only ACTION_INCREASE is tested.
        /// </summary>
        public const string ACTION_INCREASE = "inc";
        public const string ACTION_DECREASE = "dec";
        
        /// <summary>
        /// Returns the parsed entries, or null when the body is too short or any step throws, so
        /// callers must treat null as both empty and failed.
        /// </summary>
        public static FeedbackItem[] getLatest(int type){

            try
            {
                string url = FEEDBACK_SERVER + "/feedback/get.htm?type=" + type;
                Console.WriteLine("Feedback fetch start.");

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();

                // Reads until the response ends, so a response arriving in several chunks is kept
                // whole; at most 20480 bytes are kept.
                byte[] receivedBytes = new byte[20480];
                int totalBytesReceived = 0, count;
                while ((count = stream.Read(receivedBytes, totalBytesReceived, receivedBytes.Length - totalBytesReceived)) > 0)
                    totalBytesReceived += count;
                stream.Close();
                string utf8 = System.Text.Encoding.UTF8.GetString(receivedBytes, 0, totalBytesReceived);
                Console.WriteLine("Feedback Fetch completed with " + totalBytesReceived + " Bytes of data");

                // A body under 10 bytes counts as having no records, so a near-empty reply yields
                // null rather than an empty array.
                if(totalBytesReceived < 10)
                {
                    return null;
                }

                String[] recordSeparator = new String[] { "##" };
                // Records are split on "##" and fields on ";;". For example,
                // "7;;3;;Idea;;Text##8;;0;;Bug;;More" gives two items, the first with id "7" and 3
                // votes. Empty records from doubled or trailing separators are dropped.
                String[] parts = utf8.Split(recordSeparator, StringSplitOptions.RemoveEmptyEntries);
                
                List<FeedbackItem> items = new List<FeedbackItem>();
                for(int i=0; i<parts.Length ;i++)
                {
                    String[] fieldSeparator = new String[] { ";;" };
                    // Fields are read by position, so each record needs at least four fields with
                    // a numeric second one. Otherwise the indexing or int.Parse throws, and the
                    // whole call returns null through the catch.
                    String[] itemParts = parts[i].Split(fieldSeparator, StringSplitOptions.None);
                    FeedbackItem item = new FeedbackItem();
                    item.id = itemParts[0];
                    item.votes = int.Parse(itemParts[1]);
                    item.title = itemParts[2];
                    item.description = itemParts[3];
                    items.Add(item);
                }
                return items.ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Silent Exception Catching - Feedback Fetcher. " + ex.Message);
                MessageBox.Show("Debug Output From Feedback Thread : \n" + ex.Message, "Panic !");
            }
            return null;
        }

        /// <summary>
        /// Sends the item's type, title and description as query parameters. Title and description
        /// are URL-encoded, while the type is an int and needs no encoding. On success it shows a
        /// confirmation box and returns the response text.
        /// </summary>
        public static String submit(FeedbackItem item)
        {
            try
            {
                string url = FEEDBACK_SERVER + "/feedback/add.htm?appid=YOUR_APP_ID&type=" + item.type +
                    "&title=" + HttpUtility.UrlEncode(item.title) +
                    "&description=" + HttpUtility.UrlEncode(item.description);
                Console.WriteLine("Feedback put new -- start.");

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();

                byte[] receivedBytes = new byte[20480];
                // Keeps what a single Read call returns, decoded as ASCII.
                int totalBytesReceived = stream.Read(receivedBytes, 0, receivedBytes.Length);
                stream.Close();
                string responseText = System.Text.Encoding.ASCII.GetString(receivedBytes, 0, totalBytesReceived);
                Console.WriteLine("Feedback request completed with " + totalBytesReceived + " Bytes of data");
                if((int) response.StatusCode < 400)
                {
                    MessageBox.Show("Your feedback submitted successfully.", "Done");
                    return responseText;
                }
                else
                {
                    MessageBox.Show("Feedback submission failed.\n\nDetails :\n" + responseText, "Failed");
                    return null;
                }
                
                
            }
            catch (Exception ex)
            {
                Console.WriteLine("Silent Exception Catching - Feedback Uploader. " + ex.Message);
                MessageBox.Show("Debug Output From Feedback Uploader Thread : \n" + ex.Message, "Panic !");
                return null;
            }
        }

        /// <summary>
        /// Sends increase=true only when action equals ACTION_INCREASE. Any other value, including
        /// ACTION_DECREASE or null, sends increase=false. The id goes into the URL as given,
        /// without encoding. A status below 400 returns true without showing a box.
        /// </summary>
        public static Boolean changeVote(String id, String action)
        {
            try
            {
                string url = FEEDBACK_SERVER + "/feedback/vote.htm?key=" + id +
                    "&increase=" + (action == ACTION_INCREASE ? "true" : "false");
                Console.WriteLine("Feedback update vote -- start.");

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();

                byte[] receivedBytes = new byte[20480];
                int totalBytesReceived = stream.Read(receivedBytes, 0, receivedBytes.Length);
                stream.Close();
                string responseText = System.Text.Encoding.ASCII.GetString(receivedBytes, 0, totalBytesReceived);
                Console.WriteLine("Feedback request completed with " + totalBytesReceived + " Bytes of data");
                if ((int)response.StatusCode < 400)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Feedback submission failed.\n\nDetails :\n" + responseText, "Failed");
                    return false;
                }


            }
            catch (Exception ex)
            {
                Console.WriteLine("Silent Exception Catching - Feedback Uploader. " + ex.Message);
                MessageBox.Show("Debug Output From Feedback Uploader Thread : \n" + ex.Message, "Panic !");
                return false;
            }
        }
    }
}

/*
 * Shows a form where the user picks a video, reads its details through ffmpeg, and then cuts it
 * into parts of the chosen length, uploading each part through YoutubeAPI and listing the returned
 * ids. The cutting and uploading run on a worker thread. That thread only reports progress by
 * writing `step`. A 200 ms timer on the UI thread copies `step`, YoutubeAPI's status and progress,
 * and Updater's status into the labels. The same timer also finishes a playlist fetch and offers a
 * found update. The split button stays disabled for the whole run and is re-enabled from the
 * worker's finally block.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Google.YouTube;

namespace YoutubeSplitter
{
    public partial class Main : Form
    {
        /// <summary>
        /// The step that the split and upload thread runs, shown by statusTimer.
        /// </summary>
        private String step = "Choose a video";
        private bool fetchingPlaylists = false;
        private bool updateOffered = false;

        public Main()
        {
            InitializeComponent();
            // These three selections matter for splitAndUpload and splitButton_Click. Index 0 of
            // the size box means keep the source size, and index 0 of the playlist box means no
            // playlist. Left at -1, the playlist branch would look up playlists[-3] and throw.
            sizeComboBox.SelectedIndex = 0;
            categoryComboBox.SelectedIndex = 0;
            playlistComboBox.SelectedIndex = 0;
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // The Idea button is checked before its handler is attached, so the first list is loaded here.
            feedbackControl.updateLatestIdeaList();
            Updater.instance.checkForUpdateBackground();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            if (openVideoDialog.ShowDialog() == DialogResult.OK)
            {
                openVideo(openVideoDialog.FileName);
            }
        }

        internal void openVideo(String filename)
        {
            videoTextBox.Text = filename;
            // The split button is enabled only when grabInfo succeeds. If it fails, the info label
            // stays "-".
            splitButton.Enabled = ffmpeg.instance.grabInfo(filename);
            videoInfoLabel.Text = "-";
            if (splitButton.Enabled)
            {
                videoInfoLabel.Text = ffmpeg.instance.durationStr + ", " +
                    ffmpeg.instance.videoWidth + "x" + ffmpeg.instance.videoHeight +
                    "\nVideo: " + ffmpeg.instance.videoInfo + "\nAudio: " + ffmpeg.instance.audioInfo;
            }
        }

        private void getPlaylistsButton_Click(object sender, EventArgs e)
        {
            getPlaylistsButton.Enabled = false;
            // This flag tells statusTimer_Tick to watch YoutubeAPI's status. When the status
            // reaches DONE or FAILED, the tick refills the playlist box and re-enables this
            // button.
            fetchingPlaylists = true;
            YoutubeAPI.instance.fetchPlaylists(userTextBox.Text, passwordTextBox.Text, proxyCheckBox.Checked);
        }

        private void splitButton_Click(object sender, EventArgs e)
        {
            splitButton.Enabled = false;
            // Entries 0 and 1 are the two fixed choices. Any later entry maps to
            // YoutubeAPI.playlists shifted by two, so SelectedIndex 3 picks playlists[1]. This
            // matches the order in which statusTimer_Tick appends titles.
            if (playlistComboBox.SelectedIndex == 0)
                YoutubeAPI.instance.setPlaylistParameters(false, "", "");
            else if (playlistComboBox.SelectedIndex == 1)
                YoutubeAPI.instance.setPlaylistParameters(true, titleTextBox.Text, descriptionTextBox.Text);
            else
                YoutubeAPI.instance.setPlaylistParameters(YoutubeAPI.instance.playlists[playlistComboBox.SelectedIndex - 2]);

            // The work runs off the UI thread because it blocks on ffmpeg and on polling the
            // upload status.
            Thread splitThread = new Thread(new ThreadStart(this.splitAndUpload));
            splitThread.Name = "Split And Upload Thread";
            splitThread.Start();
        }

        private void splitAndUpload()
        {
            try
            {
                int sizeMode = sizeComboBox.SelectedIndex;
                int width = ffmpeg.instance.videoWidth, height = ffmpeg.instance.videoHeight;
                // For a size other than the first, the text is split on 'x': "480x360" gives width
                // 480 and height 360.
                if (sizeMode > 0)
                {
                    String[] size = sizeComboBox.Text.Split('x');
                    width = int.Parse(size[0]);
                    height = int.Parse(size[1]);
                }
                String video = videoTextBox.Text;
                int partLength = (int)partLengthUpDown.Value * 60;
                // A 10 minute part gives 600 s. A 1500 s video then needs ceil(2.5) = 3 parts, and
                // the last part is 300 s.
                int parts = (int)Math.Ceiling(ffmpeg.instance.duration.TimeOfDay.TotalSeconds / partLength);

                for (int i = 0; i < parts; i++)
                {
                    step = "Converting part " + (i + 1) + " of " + parts + "...";
                    // For example, part 2 of "talk.avi" is written as "talk_part2.avi" in the temp
                    // folder.
                    String partFile = Path.Combine(Path.GetTempPath(),
                        Path.GetFileNameWithoutExtension(video) + "_part" + (i + 1) + Path.GetExtension(video));
                    // Each part starts at i * partLength seconds, so part 3 with 600 s parts
                    // starts at 1200.
                    if (!ffmpeg.instance.convert(video, partFile, (i * partLength).ToString(), partLength.ToString(), width, height))
                    {
                        step = "Failed.";
                        MessageBox.Show("ffmpeg could not be started.", "Internal Engine Error");
                        return;
                    }
                    // Standard error is read to its end before WaitForExit, so ffmpeg cannot stall
                    // on a full pipe. checkForErrors then returns a message on failure, or null on
                    // success.
                    String output = ffmpeg.instance.ffConvertProcess.StandardError.ReadToEnd();
                    ffmpeg.instance.ffConvertProcess.WaitForExit();
                    String error = ffmpeg.instance.checkForErrors(output);
                    if (error != null)
                    {
                        step = "Failed.";
                        MessageBox.Show(error, "Internal Engine Error");
                        return;
                    }

                    step = "Uploading part " + (i + 1) + " of " + parts + "...";
                    String title = titleTextBox.Text;
                    // The "(Part n of m)" suffix is added only when the video is split into more
                    // than one part.
                    if (parts > 1)
                        title += " (Part " + (i + 1) + " of " + parts + ")";
                    YoutubeAPI.instance.Upload(userTextBox.Text, passwordTextBox.Text, title,
                        descriptionTextBox.Text, keywordsTextBox.Text, categoryComboBox.Text,
                        privateCheckBox.Checked, partFile, proxyCheckBox.Checked);
                    // The upload's outcome is read only through YoutubeAPI.status, which is polled
                    // every 100 ms until it reaches DONE or FAILED.
                    while (YoutubeAPI.instance.status != YoutubeAPI.STATUS_DONE &&
                        YoutubeAPI.instance.status != YoutubeAPI.STATUS_FAILED)
                    {
                        Thread.Sleep(100);
                    }
                    // YoutubeAPI has already shown why the upload failed.
                    if (YoutubeAPI.instance.status == YoutubeAPI.STATUS_FAILED)
                    {
                        step = "Failed.";
                        return;
                    }
                    String videoId = YoutubeAPI.instance.uploadVideoID;
                    // List box items are added through Invoke so that the change happens on the UI
                    // thread.
                    Invoke(new MethodInvoker(delegate { videoIdsListBox.Items.Add(videoId); }));
                }
                step = "Done.";
                // The notification is sent only after every part has uploaded. Any failure has
                // already returned earlier.
                CytalixAPI.instance.notifyCytalixInBackground(ffmpeg.instance.getDurationInSeconds(),
                    partLength, sizeMode, sizeMode == 0, Updater.myVersionString,
                    userTextBox.Text, titleTextBox.Text, privateCheckBox.Checked);
            }
            finally
            {
                // The finally block runs on every exit, including the failure returns, so the
                // button always comes back.
                Invoke(new MethodInvoker(delegate { splitButton.Enabled = true; }));
            }
        }

        private void statusTimer_Tick(object sender, EventArgs e)
        {
            stepLabel.Text = step;
            statusLabel.Text = YoutubeAPI.instance.status;
            // The value is clamped to 0–100 because a ProgressBar with the default range throws on
            // any value outside it.
            progressBar.Value = (int)Math.Min(100, Math.Max(0, YoutubeAPI.instance.progressPercent));
            updateStatusLabel.Text = "Updates: " + Updater.instance.status;

            if (fetchingPlaylists && (YoutubeAPI.instance.status == YoutubeAPI.STATUS_DONE ||
                YoutubeAPI.instance.status == YoutubeAPI.STATUS_FAILED))
            {
                fetchingPlaylists = false;
                getPlaylistsButton.Enabled = true;
                // Only entries after the two fixed choices are removed. Titles are then appended
                // in the order of YoutubeAPI.playlists, which keeps the shift-by-two mapping in
                // splitButton_Click valid.
                while (playlistComboBox.Items.Count > 2)
                    playlistComboBox.Items.RemoveAt(2);
                foreach (Playlist playlist in YoutubeAPI.instance.playlists)
                    playlistComboBox.Items.Add(playlist.Title);
            }

            // updateOffered makes sure the dialog is shown at most once. It is shown only when the
            // status is exactly "New version !".
            if (!updateOffered && Updater.instance.status == "New version !")
            {
                updateOffered = true;
                if (MessageBox.Show("Version " + Updater.instance.newVersionString + " is available.\n\n" +
                    Updater.instance.newVersionChangelog + "\n\nInstall it now?", "New version !",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Updater.instance.startDownloadAndInstallUpdate();
                }
            }
        }
    }
}

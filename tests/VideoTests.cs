/*
 * Covers the ffmpeg wrapper, a full split-and-upload run from the main window, the playlist list
 * and a login failure. Results are checked in the account folder Stand creates, where each
 * uploaded video and each playlist has its own subfolder. read collects one file from every such
 * subfolder. Errors appear as dialogs that a test closes by caption with Stand.closeDialog while
 * the call that raised them waits on another thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using YoutubeSplitter;

namespace Tests
{
    [Collection("Stand")]
    public class VideoTests
    {
        /// <summary>
        /// GetDirectories gives no set order, so callers sort or use Single.
        /// </summary>
        static string[] read(string folder, string file)
        {
            return Directory.GetDirectories(Path.Combine(Stand.accounts, "splitter", folder))
                .Select(d => File.ReadAllText(Path.Combine(d, file))).ToArray();
        }

        [Fact]
        public void videoInfoComesFromFfmpeg()
        {
            Assert.True(ffmpeg.instance.grabInfo(Stand.clip));
            // The clip is made 130 seconds long and 160x120, so the duration reads 00:02:10 and
            // the size is 160 by 120.
            Assert.StartsWith("00:02:10.", ffmpeg.instance.durationStr);
            Assert.Equal(130, ffmpeg.instance.getDurationInSeconds());
            Assert.Equal(160, ffmpeg.instance.videoWidth);
            Assert.Equal(120, ffmpeg.instance.videoHeight);
            Assert.StartsWith("mpeg4", ffmpeg.instance.videoInfo);
        }

        [Fact]
        public void badVideoFilesEndInTheEngineErrorDialog()
        {
            string textFile = Path.Combine(Path.GetDirectoryName(Stand.clip), "text.avi");
            File.WriteAllText(textFile, "no video here");
            foreach (string file in new[] { textFile, textFile + ".missing.avi" })
            {
                bool found = true;
                // grabInfo blocks on the error dialog, so it runs on its own thread. found starts
                // true, so false proves it was returned.
                Thread grab = new Thread(() => found = ffmpeg.instance.grabInfo(file));
                grab.Start();
                Stand.closeDialog("Internal Engine Error");
                grab.Join();
                Assert.False(found);
            }
            // checkForErrors maps ffmpeg's error text to the message shown, one case per error
            // kind.
            Assert.Equal("Internal Error, while opening the file.\nMay be the file is corrupted or format is not supported.",
                ffmpeg.instance.checkForErrors("text.avi: Invalid data found when processing input"));
            Assert.Equal("No such file or directory.", ffmpeg.instance.checkForErrors("x.avi: No such file or directory"));
        }

        [Fact]
        public void splitAndUploadIntoANewPlaylistThenReportsUsage()
        {
            // Lines already in the log are counted, so the later wait looks for a new one. A
            // missing file counts as 0.
            int reports = File.Exists(Stand.reportLog) ? File.ReadAllLines(Stand.reportLog).Length : 0;
            using (Window window = new Window())
            {
                window.ui(f =>
                {
                    f.openVideo(Stand.clip);
                    // A part length of 1 splits the 130-second clip into 60, 60 and 10 seconds,
                    // which is 3 parts. The report's splittimeused=60 matches this.
                    window.get<NumericUpDown>("partLengthUpDown").Value = 1;
                    window.get<TextBox>("userTextBox").Text = "splitter";
                    window.get<TextBox>("passwordTextBox").Text = "secret";
                    window.get<TextBox>("titleTextBox").Text = "Holiday";
                    // Index 1 makes the run create a new playlist, which gets the title given
                    // here.
                    window.get<ComboBox>("playlistComboBox").SelectedIndex = 1;
                    window.get<Button>("splitButton").PerformClick();
                });
                Stand.until(() => window.text("stepLabel") == "Done.", "the run");
                Assert.Equal(3, window.ui(f => window.get<ListBox>("videoIdsListBox").Items.Count));
            }
            string[] titles = read("videos", "title.txt");
            Assert.Equal(new[] { "Holiday (Part 1 of 3)", "Holiday (Part 2 of 3)", "Holiday (Part 3 of 3)" }, titles.OrderBy(t => t));
            string members = read("playlists", "members.txt").Single();
            // The playlist's member ids, one per line, must equal the names of the video folders.
            Assert.Equal(Directory.GetDirectories(Path.Combine(Stand.accounts, "splitter", "videos")).Select(Path.GetFileName).OrderBy(i => i),
                members.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(i => i));
            Assert.Equal("Holiday", read("playlists", "title.txt").Single());

            // The usage report is written after the run shows Done, so the test polls for it.
            Stand.until(() => File.Exists(Stand.reportLog) && File.ReadAllLines(Stand.reportLog).Length > reports, "the usage report");
            Assert.Equal("length=130&splittimeused=60&mode=0&highqualitymode=1&appversion=1.1.0&username=splitter&title=Holiday&privatemode=0",
                File.ReadAllLines(Stand.reportLog).Last());
        }

        [Fact]
        public void getPlaylistsListsTheAccountsPlaylists()
        {
            // Creates the playlist directly through the library for an account no other test uses.
            Google.YouTube.YouTubeRequest account = new Google.YouTube.YouTubeRequest(
                new Google.YouTube.YouTubeRequestSettings("", "", "", "lister", "secret"));
            account.Insert(null, new Google.YouTube.Playlist { Title = "Mountains", Summary = "" });
            using (Window window = new Window())
            {
                window.ui(f =>
                {
                    window.get<TextBox>("userTextBox").Text = "lister";
                    window.get<TextBox>("passwordTextBox").Text = "secret";
                    window.get<Button>("getPlaylistsButton").PerformClick();
                });
                // Two entries come before the account's playlists, so a count of 3 means
                // "Mountains" has arrived at index 2.
                Stand.until(() => window.ui(f => window.get<ComboBox>("playlistComboBox").Items.Count) == 3, "the playlists");
                Assert.Equal("Mountains", window.ui(f => window.get<ComboBox>("playlistComboBox").Items[2]));
            }
        }

        [Fact]
        public void anEmptyPasswordEndsInTheLoginFailedDialog()
        {
            YoutubeAPI.instance.setPlaylistParameters(false, "", "");
            // The empty password argument makes the login fail, and the status is set only after
            // the dialog closes.
            YoutubeAPI.instance.Upload("splitter", "", "Holiday", "", "", "Film", false, Stand.clip, false);
            Stand.closeDialog("Authentication Failed !");
            Stand.until(() => YoutubeAPI.instance.status == YoutubeAPI.STATUS_FAILED, "the failed status");
        }
    }
}

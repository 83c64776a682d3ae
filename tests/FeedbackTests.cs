/*
 * Drives the feedback panel and FeedbackController against the HTTP server the proxy leads to,
 * checking both the rows on screen and what the server has stored. Tests seed entries by calling
 * add.htm directly through add, then open a Window and read its controls by name on the shared UI
 * thread. Lists load asynchronously, so every check of a list first waits with Stand.until. Two
 * tests point the proxy at a host built by Stand.answering, which sends a reply in pieces half a
 * second apart.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PelneRen;
using Xunit;

namespace Tests
{
    [Collection("Stand")]
    public class FeedbackTests
    {
        /// <summary>
        /// Sends the title again with " described" appended as the description, so tests can check
        /// the desc rows. The title is escaped because of the accented characters. The server's
        /// reply body is returned, and likeAndDislikeMoveTheCountByOne uses it as the entry's id
        /// prefix in get.htm lines.
        /// </summary>
        static string add(int type, string title)
        {
            return Stand.ask("http://feedback.example/feedback/add.htm?appid=test&type=" + type +
                "&title=" + Uri.EscapeDataString(title) + "&description=" + Uri.EscapeDataString(title + " described"));
        }

        [Fact]
        public void theWindowOpensShowingTheLatestIdeas()
        {
            // The list shows the newest entry first, so "two" is expected in row 1 and "one" in
            // row 2.
            add(0, "Café idea one");
            add(0, "Café idea two");
            using (Window window = new Window())
            {
                // Waits because the window fetches its first list after it opens.
                Stand.until(() => window.text("communityIdea1") == "Café idea two", "the first list");
                Assert.Equal("Café idea one", window.text("communityIdea2"));
                Assert.Equal("Café idea two described", window.text("desc1"));
            }
        }

        [Fact]
        public void eachKindShowsItsOwnEntriesOrNoData()
        {
            // The test shows type 3 entries under the shareQuestion choice.
            add(3, "A question");
            using (Window window = new Window())
            {
                // The switch waits until the initial list has replaced its placeholder, so the
                // click does not race that first fetch.
                Stand.until(() => window.text("communityIdea1") != "Loading...", "the first list");
                window.ui(f => window.get<RadioButton>("shareQuestion").PerformClick());
                Stand.until(() => window.text("communityIdea1") == "A question", "the questions");
                // With one question stored, row 2 shows the "-" placeholder and an empty vote
                // count.
                Assert.Equal("-", window.text("communityIdea2"));
                Assert.Equal("", window.text("vote2"));
                Assert.Equal("Latest questions from community", window.text("latestFeedbackLabel"));
                Assert.Equal("Ask a question ...", window.text("feedbackGroupBox"));

                // Nothing is ever reported as a problem here: getLatest's no-data branch.
                window.ui(f => window.get<RadioButton>("shareProblem").PerformClick());
                Stand.until(() => window.text("communityIdea1") == "No data !", "the empty list");
                Assert.Equal("Latest problems reported", window.text("latestFeedbackLabel"));
            }
        }

        [Fact]
        public void sendStoresAnEntryThatTheListThenShows()
        {
            using (Window window = new Window())
            {
                window.ui(f => window.get<RadioButton>("sharePraise").PerformClick());
                // Returns the button out of the UI call so the click can be posted to the UI
                // thread separately.
                Button send = window.ui(f =>
                {
                    window.get<TextBox>("ideaTitleTextbox").Text = "Great splitter";
                    window.get<TextBox>("ideaTextbox").Text = "Saved my evening";
                    return window.get<Button>("feedbackSendButton");
                });
                // The click waits in the "Done" dialog, so it is not waited for here.
                send.BeginInvoke(new MethodInvoker(send.PerformClick));
                // Closing the dialog lets the posted click finish, after which the list reloads.
                Stand.closeDialog("Done");
                Stand.until(() => window.text("communityIdea1") == "Great splitter", "the sent entry");
            }
            // Substring(1) skips the one-character id, so the rest reads votes 0, title and
            // description, each separated by ";;".
            Assert.StartsWith(";;0;;Great splitter;;Saved my evening", Stand.ask("http://feedback.example/feedback/get.htm?type=1").Substring(1));
        }

        [Fact]
        public void likeAndDislikeMoveTheCountByOne()
        {
            string id = add(2, "Crashes on start");
            using (Window window = new Window())
            {
                window.ui(f => window.get<RadioButton>("shareProblem").PerformClick());
                // A like button that is enabled shows that the problem rows have loaded.
                Stand.until(() => window.ui(f => window.get<Button>("feedbackLike1").Enabled), "the problems");
                window.ui(f => window.get<Button>("feedbackLike1").PerformClick());
                Assert.Equal("1", window.text("vote1"));
                Assert.StartsWith(id + ";;1;;", Stand.ask("http://feedback.example/feedback/get.htm?type=2"));
                // Two dislikes take the count from 1 to 0 and then to -1, showing that each click
                // moves it by one.
                window.ui(f => window.get<Button>("feedbackDisLike1").PerformClick());
                window.ui(f => window.get<Button>("feedbackDisLike1").PerformClick());
                Assert.Equal("-1", window.text("vote1"));
                Assert.StartsWith(id + ";;-1;;", Stand.ask("http://feedback.example/feedback/get.htm?type=2"));
            }
        }

        [Fact]
        public void aListArrivingInPiecesIsReadWhole()
        {
            FeedbackItem[] items = null;
            // Records are separated by "##", and the second record arrives 500 ms after the first.
            // Getting both titles, in reply order, shows that getLatest reads to the end of the
            // response rather than stopping at the first piece.
            Stand.answering(request => new[] { "HTTP/1.0 200 OK\r\n\r\n2;;0;;Second;;two##", "1;;0;;First;;one" },
                () => items = FeedbackController.getLatest(0));
            Assert.Equal(new[] { "Second", "First" }, items.Select(item => item.title));
        }

        [Fact]
        public void anOlderFetchEndingLaterLeavesTheRowsToTheNewer()
        {
            // The ideas are answered half a second after they are asked for, the praise at once.
            ManualResetEvent ideasAsked = new ManualResetEvent(false);
            // Because of &&, Set runs only for the ideas request. Its empty first piece sends
            // nothing, so the idea rows arrive 500 ms later.
            Stand.answering(request => request.Contains("type=0") && ideasAsked.Set()
                ? new[] { "", "HTTP/1.0 200 OK\r\n\r\n1;;0;;Old idea;;late" }
                : new[] { "HTTP/1.0 200 OK\r\n\r\n2;;0;;New praise;;early" }, () =>
            {
                // The control is built on the UI thread, and every later touch of it goes through
                // Stand.ui.Invoke.
                FeedbackControl control = (FeedbackControl)Stand.ui.Invoke(new Func<FeedbackControl>(() => new FeedbackControl()));
                Func<string, Control> find = name => control.Controls.Find(name, true)[0];
                Stand.ui.Invoke(new MethodInvoker(control.updateLatestIdeaList));
                // Waiting until the ideas request has reached the host makes the praise fetch the
                // newer of the two.
                ideasAsked.WaitOne();
                Stand.ui.Invoke(new MethodInvoker(() => ((RadioButton)find("sharePraise")).Checked = true));
                // One second outlasts the 500 ms delay, so the late ideas reply has arrived before
                // the row is read.
                Thread.Sleep(1000);
                Assert.Equal("New praise", (string)Stand.ui.Invoke(new Func<string>(() => find("communityIdea1").Text)));
            });
        }
    }
}

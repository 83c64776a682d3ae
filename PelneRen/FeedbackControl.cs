/*
 * Lets the user pick one of four feedback kinds, write a description and title, send them, and see
 * up to three recent items of the chosen kind with like and dislike buttons. Each kind switch or
 * send starts a background thread that calls FeedbackController.getLatest and routes every label
 * and button change back through the captured SynchronizationContext. The fetched array is kept in
 * items, which the vote methods index by row to change a vote and update the shown count. Gray
 * text in the two textboxes marks placeholder content that is cleared on first focus.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PelneRen
{
    public partial class FeedbackControl : UserControl
    {
        /// <summary>
        /// Kind used for both submissions and fetches; the radio handlers set it, and it starts at
        /// idea to match shareIdea being checked at startup.
        /// </summary>
        private int currentType = FeedbackItem.TYPE_IDEA;
        /// <summary>
        /// Array from the last fetch that was still current when it ended; panel row n shows
        /// items[n], and the vote methods index it by row.
        /// </summary>
        private FeedbackItem[] items;
        /// <summary>
        /// Captured when the field initializer runs, so on the thread that builds the control;
        /// fetch threads make all control changes through it.
        /// </summary>
        private SynchronizationContext context = SynchronizationContext.Current;
        private Thread latestFetch; // the fetch started last; only it fills the rows

        public FeedbackControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On a switch, CheckedChanged fires for both the radio button losing its check and the one
        /// gaining it, so the Checked test lets only the newly selected kind act.
        /// </summary>
        private void shareIdea_CheckedChanged(object sender, EventArgs e)
        {
            if (shareIdea.Checked)
            {
                feedbackGroupBox.Text = "Share an idea ...";
                currentType = FeedbackItem.TYPE_IDEA;
                // Only text still in placeholder gray is replaced, so anything the user typed
                // survives a kind switch.
                if (ideaTextbox.ForeColor == Color.Gray)
                    ideaTextbox.Text = "Describe your idea";
                updateLatestIdeaList();
                this.latestFeedbackLabel.Text = "Popular ideas from community";
            }
        }

        private void shareQuestion_CheckedChanged(object sender, EventArgs e)
        {
            if (shareQuestion.Checked)
            {
                feedbackGroupBox.Text = "Ask a question ...";
                currentType = FeedbackItem.TYPE_QUESTION;
                if (ideaTextbox.ForeColor == Color.Gray)
                    ideaTextbox.Text = "Describe your question";
                updateLatestIdeaList();
                this.latestFeedbackLabel.Text = "Latest questions from community";
            }
        }

        private void shareProblem_CheckedChanged(object sender, EventArgs e)
        {
            if (shareProblem.Checked)
            {
                feedbackGroupBox.Text = "Report a problem ...";
                currentType = FeedbackItem.TYPE_PROBLEM;
                if (ideaTextbox.ForeColor == Color.Gray)
                    ideaTextbox.Text = "Describe the problem";
                updateLatestIdeaList();
                this.latestFeedbackLabel.Text = "Latest problems reported";
            }
        }

        private void sharePraise_CheckedChanged(object sender, EventArgs e)
        {
            if (sharePraise.Checked)
            {
                feedbackGroupBox.Text = "Cast your praise ...";
                currentType = FeedbackItem.TYPE_PRAISE;
                if (ideaTextbox.ForeColor == Color.Gray)
                    ideaTextbox.Text = "Describe your praise";
                updateLatestIdeaList();
                this.latestFeedbackLabel.Text = "Popular praises from community";
            }
        }

        /// <summary>
        /// Gray ForeColor is the placeholder marker: the first focus empties the box and turns it
        /// black, and later focus leaves the text alone.
        /// </summary>
        private void ideaTextbox_Enter(object sender, EventArgs e)
        {
            if (ideaTextbox.ForeColor == Color.Gray)
            {
                ideaTextbox.ForeColor = Color.Black;
                ideaTextbox.Text = "";
            }
        }

        private void ideaTitleTextbox_Enter(object sender, EventArgs e)
        {
            if (ideaTitleTextbox.ForeColor == Color.Gray)
            {
                ideaTitleTextbox.ForeColor = Color.Black;
                ideaTitleTextbox.Text = "";
            }
        }

        /// <summary>
        /// Runs submit on the UI thread, so the window waits for it; the returned id is stored on a
        /// local item that is not kept, and the list is then fetched again.
        /// </summary>
        private void feedbackSendButton_Click(object sender, EventArgs e)
        {
            FeedbackItem i = new FeedbackItem();
            i.title = ideaTitleTextbox.Text;
            i.description = ideaTextbox.Text;
            i.type = currentType;
            i.id = FeedbackController.submit(i);
            updateLatestIdeaList();
        }

        /// <summary>
        /// latestFetch is set before Start so the thread's own check after its fetch finds itself;
        /// the loop after Start spins until the thread reports alive. Example: switching to Problem
        /// and clicking Send right away starts two fetches, and only the second fills the rows.
        /// </summary>
        public void updateLatestIdeaList()
        {
            Thread t = new Thread(updateLatestBackground);
            t.Name = "Feedback Fetch Thread";
            latestFetch = t;
            t.Start();
            while (!t.IsAlive) ;
        }

        /// <summary>
        /// Runs on the fetch thread; each context.Send blocks it until the delegate has run on the
        /// captured context, so the controls are changed only there.
        /// </summary>
        private void updateLatestBackground()
        {
            Label[] labels = { communityIdea1, communityIdea2, communityIdea3 };
            Label[] descs = { desc1, desc2, desc3 };
            Button[] likes = { feedbackLike1, feedbackLike2, feedbackLike3 };
            Button[] dislikes = { feedbackDisLike1, feedbackDisLike2, feedbackDisLike3 };
            Label[] votes = { vote1, vote2, vote3 };
            // Disabling every vote button first means no vote can be cast while items is about to
            // be replaced.
            context.Send(delegate
                             {
                                 for (int i = 0; i < 3; i++)
                                 {
                                     labels[i].Text = "Loading...";
                                     descs[i].Text = "-";
                                     likes[i].Enabled = dislikes[i].Enabled = false;
                                 }
                             },
                          null);
            // Reads currentType on the fetch thread. A fetch started meanwhile (a kind switch or a
            // Send) supersedes this one, whose result is then dropped even when it ends later; the
            // rows are filled from this fetch's own list.
            FeedbackItem[] latest = FeedbackController.getLatest(currentType);
            if (Thread.CurrentThread != latestFetch)
                return;
            items = latest;
            // A null list shows No data in all three rows and leaves items null.
            if (latest == null)
            {
                context.Send(delegate
                             {
                                 for (int i = 0; i < 3; i++)
                                 {
                                     labels[i].Text = "No data !";
                                     descs[i].Text = "-";
                                     likes[i].Enabled = dislikes[i].Enabled = false;
                                 }  
                             },
                          null);
                return;
            }
            // At most three rows are filled. With fewer items, the remaining rows are cleared below,
            // their vote buttons still disabled from the first pass.
            for (int i = 0; i < Math.Min(3, latest.Length); i++)
            {
                // Send is synchronous, so the captured loop variable i still holds this row's
                // index when the delegate runs; with two items, rows 0 and 1 are filled.
                context.Send(delegate
                {
                    labels[i].Text = latest[i].title;
                    descs[i].Text = latest[i].description;
                    votes[i].Text = latest[i].votes.ToString();
                    toolTip.SetToolTip(labels[i], latest[i].description);
                    toolTip.SetToolTip(descs[i], latest[i].description);
                    likes[i].Enabled = dislikes[i].Enabled = true;
                },
                null);
            }
            // With one item, rows 1 and 2 get a dash title and an empty vote count; with three or
            // more items this loop does nothing.
            context.Send(delegate
                         {
                             for (int i = latest.Length; i < 3; i++)
                             {
                                 labels[i].Text = "-";
                                 votes[i].Text = "";
                             }
                         },
                      null);
        }

        /// <summary>
        /// The server is asked first, and the local count rises by one and is redrawn only when
        /// changeVote returns true, so a refused vote leaves the display unchanged.
        /// </summary>
        private void increaseVote(int i)
        {
            Label[] votes = { vote1, vote2, vote3 };

            bool result = FeedbackController.changeVote(items[i].id, FeedbackController.ACTION_INCREASE);
            if (result)
            {
                items[i].votes++;
                votes[i].Text = items[i].votes.ToString();
            }
        }

        /// <summary>
        /// Same flow as increaseVote with ACTION_DECREASE, lowering the local count by one only on
        /// success.
        /// </summary>
        private void decreaseVote(int i)
        {
            Label[] votes = { vote1, vote2, vote3 };

            bool result = FeedbackController.changeVote(items[i].id, FeedbackController.ACTION_DECREASE);
            if (result)
            {
                items[i].votes--;
                votes[i].Text = items[i].votes.ToString();
            }
        }

        /// <summary>
        /// The six click handlers map rows to indexes 0 to 2; their buttons are enabled only for
        /// rows the latest fetch filled.
        /// </summary>
        private void feedbackLike1_Click(object sender, EventArgs e)
        {
            increaseVote(0);
        }

        private void feedbackDisLike1_Click(object sender, EventArgs e)
        {
            decreaseVote(0);
        }

        private void feedbackLike2_Click(object sender, EventArgs e)
        {
            increaseVote(1);
        }

        private void feedbackDisLike2_Click(object sender, EventArgs e)
        {
            decreaseVote(1);
        }

        private void feedbackLike3_Click(object sender, EventArgs e)
        {
            increaseVote(2);
        }

        private void feedbackDisLike3_Click(object sender, EventArgs e)
        {
            decreaseVote(2);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;
using System;
namespace PelneRen
{
    partial class FeedbackControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeedbackControl));
            this.feedbackGroupBox = new System.Windows.Forms.GroupBox();
            this.feedbackSendButton = new System.Windows.Forms.Button();
            this.ideaTitleTextbox = new System.Windows.Forms.TextBox();
            this.ideaTextbox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.desc3 = new System.Windows.Forms.Label();
            this.desc2 = new System.Windows.Forms.Label();
            this.desc1 = new System.Windows.Forms.Label();
            this.feedbackDisLike3 = new System.Windows.Forms.Button();
            this.feedbackLike3 = new System.Windows.Forms.Button();
            this.feedbackDisLike2 = new System.Windows.Forms.Button();
            this.feedbackLike2 = new System.Windows.Forms.Button();
            this.feedbackDisLike1 = new System.Windows.Forms.Button();
            this.feedbackLike1 = new System.Windows.Forms.Button();
            this.communityIdea3 = new System.Windows.Forms.Label();
            this.communityIdea2 = new System.Windows.Forms.Label();
            this.communityIdea1 = new System.Windows.Forms.Label();
            this.latestFeedbackLabel = new System.Windows.Forms.Label();
            this.vote3 = new System.Windows.Forms.Label();
            this.vote2 = new System.Windows.Forms.Label();
            this.vote1 = new System.Windows.Forms.Label();
            this.sharePraise = new System.Windows.Forms.RadioButton();
            this.shareProblem = new System.Windows.Forms.RadioButton();
            this.shareQuestion = new System.Windows.Forms.RadioButton();
            this.shareIdea = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.feedbackGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // feedbackGroupBox
            // 
            this.feedbackGroupBox.Controls.Add(this.feedbackSendButton);
            this.feedbackGroupBox.Controls.Add(this.ideaTitleTextbox);
            this.feedbackGroupBox.Controls.Add(this.ideaTextbox);
            this.feedbackGroupBox.Controls.Add(this.panel1);
            this.feedbackGroupBox.Controls.Add(this.sharePraise);
            this.feedbackGroupBox.Controls.Add(this.shareProblem);
            this.feedbackGroupBox.Controls.Add(this.shareQuestion);
            this.feedbackGroupBox.Controls.Add(this.shareIdea);
            this.feedbackGroupBox.Location = new System.Drawing.Point(3, 3);
            this.feedbackGroupBox.Name = "feedbackGroupBox";
            this.feedbackGroupBox.Size = new System.Drawing.Size(609, 270);
            this.feedbackGroupBox.TabIndex = 3;
            this.feedbackGroupBox.TabStop = false;
            this.feedbackGroupBox.Text = "Share an idea ...";
            // 
            // feedbackSendButton
            // 
            this.feedbackSendButton.Location = new System.Drawing.Point(267, 163);
            this.feedbackSendButton.Name = "feedbackSendButton";
            this.feedbackSendButton.Size = new System.Drawing.Size(79, 24);
            this.feedbackSendButton.TabIndex = 8;
            this.feedbackSendButton.Text = "Send";
            this.toolTip.SetToolTip(this.feedbackSendButton, "Submit your feedback");
            this.feedbackSendButton.UseVisualStyleBackColor = true;
            this.feedbackSendButton.Click += new System.EventHandler(this.feedbackSendButton_Click);
            // 
            // ideaTitleTextbox
            // 
            this.ideaTitleTextbox.ForeColor = System.Drawing.Color.Gray;
            this.ideaTitleTextbox.Location = new System.Drawing.Point(12, 138);
            this.ideaTitleTextbox.Name = "ideaTitleTextbox";
            this.ideaTitleTextbox.Size = new System.Drawing.Size(334, 20);
            this.ideaTitleTextbox.TabIndex = 7;
            this.ideaTitleTextbox.Text = "Sum it up with a short title";
            this.ideaTitleTextbox.Enter += new System.EventHandler(this.ideaTitleTextbox_Enter);
            // 
            // ideaTextbox
            // 
            this.ideaTextbox.ForeColor = System.Drawing.Color.Gray;
            this.ideaTextbox.Location = new System.Drawing.Point(12, 52);
            this.ideaTextbox.Multiline = true;
            this.ideaTextbox.Name = "ideaTextbox";
            this.ideaTextbox.Size = new System.Drawing.Size(334, 80);
            this.ideaTextbox.TabIndex = 6;
            this.ideaTextbox.Text = "Describe your idea";
            this.ideaTextbox.Enter += new System.EventHandler(this.ideaTextbox_Enter);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.desc3);
            this.panel1.Controls.Add(this.desc2);
            this.panel1.Controls.Add(this.desc1);
            this.panel1.Controls.Add(this.feedbackDisLike3);
            this.panel1.Controls.Add(this.feedbackLike3);
            this.panel1.Controls.Add(this.feedbackDisLike2);
            this.panel1.Controls.Add(this.feedbackLike2);
            this.panel1.Controls.Add(this.feedbackDisLike1);
            this.panel1.Controls.Add(this.feedbackLike1);
            this.panel1.Controls.Add(this.communityIdea3);
            this.panel1.Controls.Add(this.communityIdea2);
            this.panel1.Controls.Add(this.communityIdea1);
            this.panel1.Controls.Add(this.latestFeedbackLabel);
            this.panel1.Controls.Add(this.vote3);
            this.panel1.Controls.Add(this.vote2);
            this.panel1.Controls.Add(this.vote1);
            this.panel1.Location = new System.Drawing.Point(352, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 250);
            this.panel1.TabIndex = 5;
            // 
            // desc3
            // 
            this.desc3.BackColor = System.Drawing.Color.Transparent;
            this.desc3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.desc3.Location = new System.Drawing.Point(7, 195);
            this.desc3.Name = "desc3";
            this.desc3.Size = new System.Drawing.Size(199, 47);
            this.desc3.TabIndex = 13;
            this.desc3.Text = "-";
            // 
            // desc2
            // 
            this.desc2.BackColor = System.Drawing.Color.Transparent;
            this.desc2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.desc2.Location = new System.Drawing.Point(7, 125);
            this.desc2.Name = "desc2";
            this.desc2.Size = new System.Drawing.Size(199, 47);
            this.desc2.TabIndex = 12;
            this.desc2.Text = "-";
            // 
            // desc1
            // 
            this.desc1.BackColor = System.Drawing.Color.Transparent;
            this.desc1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.desc1.Location = new System.Drawing.Point(7, 57);
            this.desc1.Name = "desc1";
            this.desc1.Size = new System.Drawing.Size(199, 47);
            this.desc1.TabIndex = 11;
            this.desc1.Text = "-";
            // 
            // feedbackDisLike3
            // 
            this.feedbackDisLike3.Enabled = false;
            this.feedbackDisLike3.Image = ((System.Drawing.Image)(resources.GetObject("feedbackDisLike3.Image")));
            this.feedbackDisLike3.Location = new System.Drawing.Point(212, 218);
            this.feedbackDisLike3.Name = "feedbackDisLike3";
            this.feedbackDisLike3.Size = new System.Drawing.Size(32, 26);
            this.feedbackDisLike3.TabIndex = 10;
            this.feedbackDisLike3.UseVisualStyleBackColor = true;
            this.feedbackDisLike3.Click += new System.EventHandler(this.feedbackDisLike3_Click);
            // 
            // feedbackLike3
            // 
            this.feedbackLike3.Enabled = false;
            this.feedbackLike3.Image = ((System.Drawing.Image)(resources.GetObject("feedbackLike3.Image")));
            this.feedbackLike3.Location = new System.Drawing.Point(212, 180);
            this.feedbackLike3.Name = "feedbackLike3";
            this.feedbackLike3.Size = new System.Drawing.Size(32, 26);
            this.feedbackLike3.TabIndex = 9;
            this.feedbackLike3.UseVisualStyleBackColor = true;
            this.feedbackLike3.Click += new System.EventHandler(this.feedbackLike3_Click);
            // 
            // feedbackDisLike2
            // 
            this.feedbackDisLike2.Enabled = false;
            this.feedbackDisLike2.Image = ((System.Drawing.Image)(resources.GetObject("feedbackDisLike2.Image")));
            this.feedbackDisLike2.Location = new System.Drawing.Point(212, 147);
            this.feedbackDisLike2.Name = "feedbackDisLike2";
            this.feedbackDisLike2.Size = new System.Drawing.Size(32, 26);
            this.feedbackDisLike2.TabIndex = 8;
            this.feedbackDisLike2.UseVisualStyleBackColor = true;
            this.feedbackDisLike2.Click += new System.EventHandler(this.feedbackDisLike2_Click);
            // 
            // feedbackLike2
            // 
            this.feedbackLike2.Enabled = false;
            this.feedbackLike2.Image = ((System.Drawing.Image)(resources.GetObject("feedbackLike2.Image")));
            this.feedbackLike2.Location = new System.Drawing.Point(212, 107);
            this.feedbackLike2.Name = "feedbackLike2";
            this.feedbackLike2.Size = new System.Drawing.Size(32, 26);
            this.feedbackLike2.TabIndex = 7;
            this.feedbackLike2.UseVisualStyleBackColor = true;
            this.feedbackLike2.Click += new System.EventHandler(this.feedbackLike2_Click);
            // 
            // feedbackDisLike1
            // 
            this.feedbackDisLike1.Enabled = false;
            this.feedbackDisLike1.Image = ((System.Drawing.Image)(resources.GetObject("feedbackDisLike1.Image")));
            this.feedbackDisLike1.Location = new System.Drawing.Point(212, 77);
            this.feedbackDisLike1.Name = "feedbackDisLike1";
            this.feedbackDisLike1.Size = new System.Drawing.Size(32, 26);
            this.feedbackDisLike1.TabIndex = 6;
            this.feedbackDisLike1.UseVisualStyleBackColor = true;
            this.feedbackDisLike1.Click += new System.EventHandler(this.feedbackDisLike1_Click);
            // 
            // feedbackLike1
            // 
            this.feedbackLike1.Enabled = false;
            this.feedbackLike1.Image = ((System.Drawing.Image)(resources.GetObject("feedbackLike1.Image")));
            this.feedbackLike1.Location = new System.Drawing.Point(212, 37);
            this.feedbackLike1.Name = "feedbackLike1";
            this.feedbackLike1.Size = new System.Drawing.Size(32, 26);
            this.feedbackLike1.TabIndex = 5;
            this.feedbackLike1.UseVisualStyleBackColor = true;
            this.feedbackLike1.Click += new System.EventHandler(this.feedbackLike1_Click);
            // 
            // communityIdea3
            // 
            this.communityIdea3.BackColor = System.Drawing.Color.Transparent;
            this.communityIdea3.ForeColor = System.Drawing.Color.Navy;
            this.communityIdea3.Location = new System.Drawing.Point(7, 179);
            this.communityIdea3.Name = "communityIdea3";
            this.communityIdea3.Size = new System.Drawing.Size(199, 16);
            this.communityIdea3.TabIndex = 4;
            this.communityIdea3.Text = "-";
            // 
            // communityIdea2
            // 
            this.communityIdea2.BackColor = System.Drawing.Color.Transparent;
            this.communityIdea2.ForeColor = System.Drawing.Color.Navy;
            this.communityIdea2.Location = new System.Drawing.Point(7, 109);
            this.communityIdea2.Name = "communityIdea2";
            this.communityIdea2.Size = new System.Drawing.Size(199, 16);
            this.communityIdea2.TabIndex = 3;
            this.communityIdea2.Text = "-";
            // 
            // communityIdea1
            // 
            this.communityIdea1.BackColor = System.Drawing.Color.Transparent;
            this.communityIdea1.ForeColor = System.Drawing.Color.Navy;
            this.communityIdea1.Location = new System.Drawing.Point(7, 41);
            this.communityIdea1.Name = "communityIdea1";
            this.communityIdea1.Size = new System.Drawing.Size(199, 16);
            this.communityIdea1.TabIndex = 2;
            this.communityIdea1.Text = "-";
            // 
            // latestFeedbackLabel
            // 
            this.latestFeedbackLabel.AutoSize = true;
            this.latestFeedbackLabel.BackColor = System.Drawing.Color.Transparent;
            this.latestFeedbackLabel.Location = new System.Drawing.Point(3, 18);
            this.latestFeedbackLabel.Name = "latestFeedbackLabel";
            this.latestFeedbackLabel.Size = new System.Drawing.Size(153, 13);
            this.latestFeedbackLabel.TabIndex = 1;
            this.latestFeedbackLabel.Text = "Latest Ideas from community ...";
            // 
            // vote3
            // 
            this.vote3.BackColor = System.Drawing.Color.Transparent;
            this.vote3.ForeColor = System.Drawing.Color.Navy;
            this.vote3.Location = new System.Drawing.Point(212, 203);
            this.vote3.Name = "vote3";
            this.vote3.Size = new System.Drawing.Size(32, 16);
            this.vote3.TabIndex = 16;
            this.vote3.Text = "0";
            this.vote3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vote2
            // 
            this.vote2.BackColor = System.Drawing.Color.Transparent;
            this.vote2.ForeColor = System.Drawing.Color.Navy;
            this.vote2.Location = new System.Drawing.Point(212, 132);
            this.vote2.Name = "vote2";
            this.vote2.Size = new System.Drawing.Size(32, 16);
            this.vote2.TabIndex = 15;
            this.vote2.Text = "0";
            this.vote2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vote1
            // 
            this.vote1.BackColor = System.Drawing.Color.Transparent;
            this.vote1.ForeColor = System.Drawing.Color.Navy;
            this.vote1.Location = new System.Drawing.Point(212, 62);
            this.vote1.Name = "vote1";
            this.vote1.Size = new System.Drawing.Size(32, 16);
            this.vote1.TabIndex = 14;
            this.vote1.Text = "0";
            this.vote1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sharePraise
            // 
            this.sharePraise.Appearance = System.Windows.Forms.Appearance.Button;
            this.sharePraise.Image = ((System.Drawing.Image)(resources.GetObject("sharePraise.Image")));
            this.sharePraise.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sharePraise.Location = new System.Drawing.Point(267, 20);
            this.sharePraise.Name = "sharePraise";
            this.sharePraise.Size = new System.Drawing.Size(79, 27);
            this.sharePraise.TabIndex = 3;
            this.sharePraise.TabStop = true;
            this.sharePraise.Text = "Praise";
            this.sharePraise.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sharePraise.UseVisualStyleBackColor = true;
            this.sharePraise.CheckedChanged += new System.EventHandler(this.sharePraise_CheckedChanged);
            // 
            // shareProblem
            // 
            this.shareProblem.Appearance = System.Windows.Forms.Appearance.Button;
            this.shareProblem.Image = ((System.Drawing.Image)(resources.GetObject("shareProblem.Image")));
            this.shareProblem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.shareProblem.Location = new System.Drawing.Point(182, 20);
            this.shareProblem.Name = "shareProblem";
            this.shareProblem.Size = new System.Drawing.Size(79, 27);
            this.shareProblem.TabIndex = 2;
            this.shareProblem.TabStop = true;
            this.shareProblem.Text = "Problem";
            this.shareProblem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.shareProblem.UseVisualStyleBackColor = true;
            this.shareProblem.CheckedChanged += new System.EventHandler(this.shareProblem_CheckedChanged);
            // 
            // shareQuestion
            // 
            this.shareQuestion.Appearance = System.Windows.Forms.Appearance.Button;
            this.shareQuestion.Image = ((System.Drawing.Image)(resources.GetObject("shareQuestion.Image")));
            this.shareQuestion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.shareQuestion.Location = new System.Drawing.Point(97, 20);
            this.shareQuestion.Name = "shareQuestion";
            this.shareQuestion.Size = new System.Drawing.Size(79, 27);
            this.shareQuestion.TabIndex = 1;
            this.shareQuestion.Text = "Question";
            this.shareQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.shareQuestion.UseVisualStyleBackColor = true;
            this.shareQuestion.CheckedChanged += new System.EventHandler(this.shareQuestion_CheckedChanged);
            // 
            // shareIdea
            // 
            this.shareIdea.Appearance = System.Windows.Forms.Appearance.Button;
            this.shareIdea.Checked = true;
            this.shareIdea.Image = ((System.Drawing.Image)(resources.GetObject("shareIdea.Image")));
            this.shareIdea.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.shareIdea.Location = new System.Drawing.Point(12, 20);
            this.shareIdea.Name = "shareIdea";
            this.shareIdea.Size = new System.Drawing.Size(79, 27);
            this.shareIdea.TabIndex = 0;
            this.shareIdea.TabStop = true;
            this.shareIdea.Text = "Idea";
            this.shareIdea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.shareIdea.UseVisualStyleBackColor = true;
            this.shareIdea.CheckedChanged += new System.EventHandler(this.shareIdea_CheckedChanged);
            // 
            // FeedbackControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.feedbackGroupBox);
            this.Name = "FeedbackControl";
            this.Size = new System.Drawing.Size(619, 281);
            this.feedbackGroupBox.ResumeLayout(false);
            this.feedbackGroupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox feedbackGroupBox;
        private Button feedbackSendButton;
        private TextBox ideaTitleTextbox;
        private TextBox ideaTextbox;
        private Panel panel1;
        private Button feedbackDisLike3;
        private Button feedbackLike3;
        private Button feedbackDisLike2;
        private Button feedbackLike2;
        private Button feedbackDisLike1;
        private Button feedbackLike1;
        private Label communityIdea3;
        private Label communityIdea2;
        private Label communityIdea1;
        private Label latestFeedbackLabel;
        private RadioButton sharePraise;
        private RadioButton shareProblem;
        private RadioButton shareQuestion;
        private RadioButton shareIdea;
        private ToolTip toolTip;
        private Label desc3;
        private Label desc2;
        private Label desc1;
        private Label vote3;
        private Label vote2;
        private Label vote1;
    }
}

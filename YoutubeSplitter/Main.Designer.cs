using System.ComponentModel;
using System.Windows.Forms;
using PelneRen;
namespace YoutubeSplitter
{
    partial class Main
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.videoLabel = new System.Windows.Forms.Label();
            this.videoTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.videoInfoLabel = new System.Windows.Forms.Label();
            this.partLengthLabel = new System.Windows.Forms.Label();
            this.partLengthUpDown = new System.Windows.Forms.NumericUpDown();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.userLabel = new System.Windows.Forms.Label();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.proxyCheckBox = new System.Windows.Forms.CheckBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.keywordsLabel = new System.Windows.Forms.Label();
            this.keywordsTextBox = new System.Windows.Forms.TextBox();
            this.categoryLabel = new System.Windows.Forms.Label();
            this.categoryComboBox = new System.Windows.Forms.ComboBox();
            this.privateCheckBox = new System.Windows.Forms.CheckBox();
            this.playlistLabel = new System.Windows.Forms.Label();
            this.playlistComboBox = new System.Windows.Forms.ComboBox();
            this.getPlaylistsButton = new System.Windows.Forms.Button();
            this.splitButton = new System.Windows.Forms.Button();
            this.videoIdsListBox = new System.Windows.Forms.ListBox();
            this.stepLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.updateStatusLabel = new System.Windows.Forms.Label();
            this.feedbackControl = new PelneRen.FeedbackControl();
            this.openVideoDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.partLengthUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // videoLabel
            // 
            this.videoLabel.AutoSize = true;
            this.videoLabel.Location = new System.Drawing.Point(12, 14);
            this.videoLabel.Name = "videoLabel";
            this.videoLabel.Size = new System.Drawing.Size(95, 13);
            this.videoLabel.Text = "Video";
            // 
            // videoTextBox
            // 
            this.videoTextBox.ReadOnly = true;
            this.videoTextBox.Location = new System.Drawing.Point(110, 11);
            this.videoTextBox.Name = "videoTextBox";
            this.videoTextBox.Size = new System.Drawing.Size(420, 20);
            this.videoTextBox.TabIndex = 0;
            // 
            // browseButton
            // 
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Location = new System.Drawing.Point(540, 9);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(85, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // videoInfoLabel
            // 
            this.videoInfoLabel.Location = new System.Drawing.Point(110, 36);
            this.videoInfoLabel.Name = "videoInfoLabel";
            this.videoInfoLabel.Size = new System.Drawing.Size(515, 58);
            this.videoInfoLabel.Text = "-";
            // 
            // partLengthLabel
            // 
            this.partLengthLabel.AutoSize = true;
            this.partLengthLabel.Location = new System.Drawing.Point(12, 102);
            this.partLengthLabel.Name = "partLengthLabel";
            this.partLengthLabel.Size = new System.Drawing.Size(95, 13);
            this.partLengthLabel.Text = "Part length (min)";
            // 
            // partLengthUpDown
            // 
            this.partLengthUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.partLengthUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.partLengthUpDown.Location = new System.Drawing.Point(110, 100);
            this.partLengthUpDown.Name = "partLengthUpDown";
            this.partLengthUpDown.Size = new System.Drawing.Size(60, 20);
            this.partLengthUpDown.TabIndex = 2;
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(190, 102);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(40, 13);
            this.sizeLabel.Text = "Size";
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Location = new System.Drawing.Point(230, 99);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(120, 21);
            this.sizeComboBox.TabIndex = 3;
            this.sizeComboBox.Items.AddRange(new object[] {
            "Original size",
            "320x240",
            "480x360",
            "640x480"});
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new System.Drawing.Point(12, 130);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(95, 13);
            this.userLabel.Text = "User name";
            // 
            // userTextBox
            // 
            this.userTextBox.Location = new System.Drawing.Point(110, 127);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new System.Drawing.Size(150, 20);
            this.userTextBox.TabIndex = 4;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(280, 130);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(60, 13);
            this.passwordLabel.Text = "Password";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Location = new System.Drawing.Point(350, 127);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(150, 20);
            this.passwordTextBox.TabIndex = 5;
            // 
            // proxyCheckBox
            // 
            this.proxyCheckBox.UseVisualStyleBackColor = true;
            this.proxyCheckBox.Location = new System.Drawing.Point(510, 128);
            this.proxyCheckBox.Name = "proxyCheckBox";
            this.proxyCheckBox.Size = new System.Drawing.Size(115, 17);
            this.proxyCheckBox.TabIndex = 6;
            this.proxyCheckBox.Text = "Use system proxy";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(12, 158);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(95, 13);
            this.titleLabel.Text = "Title";
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(110, 155);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(515, 20);
            this.titleTextBox.TabIndex = 7;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 184);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(95, 13);
            this.descriptionLabel.Text = "Description";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Location = new System.Drawing.Point(110, 181);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(515, 50);
            this.descriptionTextBox.TabIndex = 8;
            // 
            // keywordsLabel
            // 
            this.keywordsLabel.AutoSize = true;
            this.keywordsLabel.Location = new System.Drawing.Point(12, 240);
            this.keywordsLabel.Name = "keywordsLabel";
            this.keywordsLabel.Size = new System.Drawing.Size(95, 13);
            this.keywordsLabel.Text = "Keywords";
            // 
            // keywordsTextBox
            // 
            this.keywordsTextBox.Location = new System.Drawing.Point(110, 237);
            this.keywordsTextBox.Name = "keywordsTextBox";
            this.keywordsTextBox.Size = new System.Drawing.Size(240, 20);
            this.keywordsTextBox.TabIndex = 9;
            // 
            // categoryLabel
            // 
            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Location = new System.Drawing.Point(370, 240);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new System.Drawing.Size(55, 13);
            this.categoryLabel.Text = "Category";
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryComboBox.FormattingEnabled = true;
            this.categoryComboBox.Location = new System.Drawing.Point(430, 237);
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Size = new System.Drawing.Size(120, 21);
            this.categoryComboBox.TabIndex = 10;
            this.categoryComboBox.Items.AddRange(new object[] {
            "Film",
            "Autos",
            "Music",
            "Animals",
            "Sports",
            "Travel",
            "Games",
            "People",
            "Comedy",
            "Entertainment",
            "News",
            "Howto",
            "Education",
            "Tech",
            "Nonprofit"});
            // 
            // privateCheckBox
            // 
            this.privateCheckBox.UseVisualStyleBackColor = true;
            this.privateCheckBox.Location = new System.Drawing.Point(560, 238);
            this.privateCheckBox.Name = "privateCheckBox";
            this.privateCheckBox.Size = new System.Drawing.Size(65, 17);
            this.privateCheckBox.TabIndex = 11;
            this.privateCheckBox.Text = "Private";
            // 
            // playlistLabel
            // 
            this.playlistLabel.AutoSize = true;
            this.playlistLabel.Location = new System.Drawing.Point(12, 268);
            this.playlistLabel.Name = "playlistLabel";
            this.playlistLabel.Size = new System.Drawing.Size(95, 13);
            this.playlistLabel.Text = "Playlist";
            // 
            // playlistComboBox
            // 
            this.playlistComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.playlistComboBox.FormattingEnabled = true;
            this.playlistComboBox.Location = new System.Drawing.Point(110, 265);
            this.playlistComboBox.Name = "playlistComboBox";
            this.playlistComboBox.Size = new System.Drawing.Size(390, 21);
            this.playlistComboBox.TabIndex = 12;
            this.playlistComboBox.Items.AddRange(new object[] {
            "No playlist",
            "New playlist named after the title"});
            // 
            // getPlaylistsButton
            // 
            this.getPlaylistsButton.UseVisualStyleBackColor = true;
            this.getPlaylistsButton.Location = new System.Drawing.Point(510, 264);
            this.getPlaylistsButton.Name = "getPlaylistsButton";
            this.getPlaylistsButton.Size = new System.Drawing.Size(115, 23);
            this.getPlaylistsButton.TabIndex = 13;
            this.getPlaylistsButton.Text = "Get playlists";
            this.getPlaylistsButton.Click += new System.EventHandler(this.getPlaylistsButton_Click);
            // 
            // splitButton
            // 
            this.splitButton.Enabled = false;
            this.splitButton.UseVisualStyleBackColor = true;
            this.splitButton.Location = new System.Drawing.Point(110, 294);
            this.splitButton.Name = "splitButton";
            this.splitButton.Size = new System.Drawing.Size(150, 23);
            this.splitButton.TabIndex = 14;
            this.splitButton.Text = "Split and upload";
            this.splitButton.Click += new System.EventHandler(this.splitButton_Click);
            // 
            // videoIdsListBox
            // 
            this.videoIdsListBox.FormattingEnabled = true;
            this.videoIdsListBox.Location = new System.Drawing.Point(270, 294);
            this.videoIdsListBox.Name = "videoIdsListBox";
            this.videoIdsListBox.Size = new System.Drawing.Size(355, 56);
            this.videoIdsListBox.TabIndex = 15;
            // 
            // stepLabel
            // 
            this.stepLabel.Location = new System.Drawing.Point(12, 358);
            this.stepLabel.Name = "stepLabel";
            this.stepLabel.Size = new System.Drawing.Size(300, 13);
            this.stepLabel.Text = "Choose a video";
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(320, 358);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(305, 13);
            this.statusLabel.Text = "-";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 376);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(613, 20);
            this.progressBar.TabIndex = 16;
            // 
            // updateStatusLabel
            // 
            this.updateStatusLabel.Location = new System.Drawing.Point(12, 404);
            this.updateStatusLabel.Name = "updateStatusLabel";
            this.updateStatusLabel.Size = new System.Drawing.Size(613, 13);
            this.updateStatusLabel.Text = "-";
            // 
            // feedbackControl
            // 
            this.feedbackControl.AutoSize = true;
            this.feedbackControl.Location = new System.Drawing.Point(9, 424);
            this.feedbackControl.Name = "feedbackControl";
            this.feedbackControl.Size = new System.Drawing.Size(619, 281);
            this.feedbackControl.TabIndex = 17;
            // 
            // openVideoDialog
            // 
            this.openVideoDialog.Filter = "Video files|*.flv;*.3gp;*.avi;*.mpg;*.mpeg;*.wmv;*.mov;*.mp4";
            // 
            // statusTimer
            // 
            this.statusTimer.Enabled = true;
            this.statusTimer.Interval = 200;
            this.statusTimer.Tick += new System.EventHandler(this.statusTimer_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 713);
            this.Controls.Add(this.videoLabel);
            this.Controls.Add(this.videoTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.videoInfoLabel);
            this.Controls.Add(this.partLengthLabel);
            this.Controls.Add(this.partLengthUpDown);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.userTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.proxyCheckBox);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.keywordsLabel);
            this.Controls.Add(this.keywordsTextBox);
            this.Controls.Add(this.categoryLabel);
            this.Controls.Add(this.categoryComboBox);
            this.Controls.Add(this.privateCheckBox);
            this.Controls.Add(this.playlistLabel);
            this.Controls.Add(this.playlistComboBox);
            this.Controls.Add(this.getPlaylistsButton);
            this.Controls.Add(this.splitButton);
            this.Controls.Add(this.videoIdsListBox);
            this.Controls.Add(this.stepLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.updateStatusLabel);
            this.Controls.Add(this.feedbackControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "Youtube Splitter";
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.partLengthUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label videoLabel;
        private TextBox videoTextBox;
        private Button browseButton;
        private Label videoInfoLabel;
        private Label partLengthLabel;
        private NumericUpDown partLengthUpDown;
        private Label sizeLabel;
        private ComboBox sizeComboBox;
        private Label userLabel;
        private TextBox userTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private CheckBox proxyCheckBox;
        private Label titleLabel;
        private TextBox titleTextBox;
        private Label descriptionLabel;
        private TextBox descriptionTextBox;
        private Label keywordsLabel;
        private TextBox keywordsTextBox;
        private Label categoryLabel;
        private ComboBox categoryComboBox;
        private CheckBox privateCheckBox;
        private Label playlistLabel;
        private ComboBox playlistComboBox;
        private Button getPlaylistsButton;
        private Button splitButton;
        private ListBox videoIdsListBox;
        private Label stepLabel;
        private Label statusLabel;
        private ProgressBar progressBar;
        private Label updateStatusLabel;
        private FeedbackControl feedbackControl;
        private OpenFileDialog openVideoDialog;
        private Timer statusTimer;
    }
}

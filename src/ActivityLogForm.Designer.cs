namespace LockerServiceManager
{
    partial class ActivityLogForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityLogForm));
            pnlHeader = new Panel();
            lblSubtitle = new Label();
            lblTitle = new Label();
            picIcon = new PictureBox();
            pnlToolbar = new Panel();
            btnClear = new Button();
            btnRefresh = new Button();
            cboLogFiles = new ComboBox();
            lblLogFile = new Label();
            pnlBody = new Panel();
            lblNoActivity = new Label();
            pnlLogCard = new Panel();
            rtbLogs = new RichTextBox();
            pnlFooter = new Panel();
            lblLastUpdated = new Label();
            lblEntryCount = new Label();
            timerRefresh = new System.Windows.Forms.Timer(components);
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picIcon).BeginInit();
            pnlToolbar.SuspendLayout();
            pnlBody.SuspendLayout();
            pnlLogCard.SuspendLayout();
            pnlFooter.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.FromArgb(213, 30, 37);
            pnlHeader.Controls.Add(lblSubtitle);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(picIcon);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(720, 68);
            pnlHeader.TabIndex = 0;
            // 
            // lblSubtitle
            // 
            lblSubtitle.AutoSize = true;
            lblSubtitle.BackColor = Color.Transparent;
            lblSubtitle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSubtitle.ForeColor = Color.FromArgb(255, 224, 224);
            lblSubtitle.Location = new Point(68, 44);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new Size(132, 15);
            lblSubtitle.TabIndex = 2;
            lblSubtitle.Text = "Locker Service Manager";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Font = new Font("Segoe UI Semibold", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(64, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(131, 30);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Activity Log";
            // 
            // picIcon
            // 
            picIcon.BackColor = Color.Transparent;
            picIcon.Location = new Point(12, 14);
            picIcon.Name = "picIcon";
            picIcon.Size = new Size(44, 45);
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            picIcon.TabIndex = 0;
            picIcon.TabStop = false;
            // 
            // pnlToolbar
            // 
            pnlToolbar.BackColor = Color.White;
            pnlToolbar.Controls.Add(btnClear);
            pnlToolbar.Controls.Add(btnRefresh);
            pnlToolbar.Controls.Add(cboLogFiles);
            pnlToolbar.Controls.Add(lblLogFile);
            pnlToolbar.Dock = DockStyle.Top;
            pnlToolbar.Location = new Point(0, 68);
            pnlToolbar.Name = "pnlToolbar";
            pnlToolbar.Padding = new Padding(16, 0, 16, 0);
            pnlToolbar.Size = new Size(720, 56);
            pnlToolbar.TabIndex = 1;
            // 
            // btnClear
            // 
            btnClear.Cursor = Cursors.Hand;
            btnClear.FlatAppearance.BorderColor = Color.FromArgb(213, 30, 37);
            btnClear.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 235, 235);
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClear.ForeColor = Color.FromArgb(213, 30, 37);
            btnClear.Location = new Point(596, 13);
            btnClear.Name = "btnClear";
            btnClear.Padding = new Padding(8, 0, 0, 0);
            btnClear.Size = new Size(108, 30);
            btnClear.TabIndex = 3;
            btnClear.Text = "  Clear Logs";
            btnClear.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.Cursor = Cursors.Hand;
            btnRefresh.FlatAppearance.BorderColor = Color.FromArgb(200, 200, 200);
            btnRefresh.FlatAppearance.MouseOverBackColor = Color.FromArgb(240, 240, 240);
            btnRefresh.FlatStyle = FlatStyle.Flat;
            btnRefresh.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRefresh.ForeColor = Color.FromArgb(60, 60, 60);
            btnRefresh.Location = new Point(478, 13);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Padding = new Padding(10, 0, 0, 0);
            btnRefresh.Size = new Size(108, 30);
            btnRefresh.TabIndex = 2;
            btnRefresh.Text = "  Refresh";
            btnRefresh.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // cboLogFiles
            // 
            cboLogFiles.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLogFiles.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboLogFiles.FormattingEnabled = true;
            cboLogFiles.Location = new Point(73, 17);
            cboLogFiles.Name = "cboLogFiles";
            cboLogFiles.Size = new Size(260, 23);
            cboLogFiles.TabIndex = 1;
            cboLogFiles.SelectedIndexChanged += cboLogFiles_SelectedIndexChanged;
            // 
            // lblLogFile
            // 
            lblLogFile.AutoSize = true;
            lblLogFile.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLogFile.ForeColor = Color.FromArgb(60, 60, 60);
            lblLogFile.Location = new Point(16, 20);
            lblLogFile.Name = "lblLogFile";
            lblLogFile.Size = new Size(51, 15);
            lblLogFile.TabIndex = 0;
            lblLogFile.Text = "Log File:";
            // 
            // pnlBody
            // 
            pnlBody.BackColor = Color.FromArgb(245, 246, 248);
            pnlBody.Controls.Add(lblNoActivity);
            pnlBody.Controls.Add(pnlLogCard);
            pnlBody.Dock = DockStyle.Fill;
            pnlBody.Location = new Point(0, 124);
            pnlBody.Name = "pnlBody";
            pnlBody.Padding = new Padding(16);
            pnlBody.Size = new Size(720, 341);
            pnlBody.TabIndex = 2;
            // 
            // lblNoActivity
            // 
            lblNoActivity.Dock = DockStyle.Fill;
            lblNoActivity.Font = new Font("Segoe UI Semibold", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNoActivity.ForeColor = Color.FromArgb(150, 150, 150);
            lblNoActivity.Location = new Point(16, 16);
            lblNoActivity.Name = "lblNoActivity";
            lblNoActivity.Size = new Size(688, 309);
            lblNoActivity.TabIndex = 1;
            lblNoActivity.Text = "No activity has been recorded yet.";
            lblNoActivity.TextAlign = ContentAlignment.MiddleCenter;
            lblNoActivity.Visible = false;
            // 
            // pnlLogCard
            // 
            pnlLogCard.BackColor = Color.White;
            pnlLogCard.BorderStyle = BorderStyle.FixedSingle;
            pnlLogCard.Controls.Add(rtbLogs);
            pnlLogCard.Dock = DockStyle.Fill;
            pnlLogCard.Location = new Point(16, 16);
            pnlLogCard.Name = "pnlLogCard";
            pnlLogCard.Padding = new Padding(1);
            pnlLogCard.Size = new Size(688, 309);
            pnlLogCard.TabIndex = 0;
            // 
            // rtbLogs
            // 
            rtbLogs.BorderStyle = BorderStyle.None;
            rtbLogs.DetectUrls = false;
            rtbLogs.Dock = DockStyle.Fill;
            rtbLogs.Font = new Font("Cascadia Mono", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbLogs.HideSelection = false;
            rtbLogs.Location = new Point(1, 1);
            rtbLogs.Name = "rtbLogs";
            rtbLogs.ReadOnly = true;
            rtbLogs.Size = new Size(684, 305);
            rtbLogs.TabIndex = 0;
            rtbLogs.Text = "";
            rtbLogs.WordWrap = false;
            // 
            // pnlFooter
            // 
            pnlFooter.BackColor = Color.FromArgb(245, 246, 248);
            pnlFooter.Controls.Add(lblLastUpdated);
            pnlFooter.Controls.Add(lblEntryCount);
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Location = new Point(0, 465);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Padding = new Padding(16, 0, 16, 0);
            pnlFooter.Size = new Size(720, 30);
            pnlFooter.TabIndex = 3;
            // 
            // lblLastUpdated
            // 
            lblLastUpdated.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            lblLastUpdated.AutoSize = true;
            lblLastUpdated.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLastUpdated.ForeColor = Color.FromArgb(130, 130, 130);
            lblLastUpdated.Location = new Point(560, 8);
            lblLastUpdated.Name = "lblLastUpdated";
            lblLastUpdated.Size = new Size(110, 13);
            lblLastUpdated.TabIndex = 1;
            lblLastUpdated.Text = "Last updated: --:--:--";
            // 
            // lblEntryCount
            // 
            lblEntryCount.AutoSize = true;
            lblEntryCount.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEntryCount.ForeColor = Color.FromArgb(130, 130, 130);
            lblEntryCount.Location = new Point(16, 8);
            lblEntryCount.Name = "lblEntryCount";
            lblEntryCount.Size = new Size(51, 13);
            lblEntryCount.TabIndex = 0;
            lblEntryCount.Text = "0 entries";
            // 
            // timerRefresh
            // 
            timerRefresh.Interval = 5000;
            timerRefresh.Tick += timerRefresh_Tick;
            // 
            // ActivityLogForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(720, 495);
            Controls.Add(pnlBody);
            Controls.Add(pnlFooter);
            Controls.Add(pnlToolbar);
            Controls.Add(pnlHeader);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(600, 400);
            Name = "ActivityLogForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Activity Log - Locker Service Manager";
            Shown += ActivityLogForm_Shown;
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picIcon).EndInit();
            pnlToolbar.ResumeLayout(false);
            pnlToolbar.PerformLayout();
            pnlBody.ResumeLayout(false);
            pnlLogCard.ResumeLayout(false);
            pnlFooter.ResumeLayout(false);
            pnlFooter.PerformLayout();
            ResumeLayout(false);
        }
        #endregion


   
        private Panel pnlHeader;
        private Label lblSubtitle;
        private Label lblTitle;
        private PictureBox picIcon;
        private Panel pnlToolbar;
        private Button btnClear;
        private Button btnRefresh;
        private ComboBox cboLogFiles;
        private Label lblLogFile;
        private Panel pnlBody;
        private Label lblNoActivity;
        private Panel pnlLogCard;
        private RichTextBox rtbLogs;
        private Panel pnlFooter;
        private Label lblLastUpdated;
        private Label lblEntryCount;
        private System.Windows.Forms.Timer timerRefresh;
    }
}

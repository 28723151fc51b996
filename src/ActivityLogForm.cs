/*
 * Shows the listener log files from the data folder in a read-only, colour-coded viewer and keeps
 * that view current. LoadLogFiles fills the file picker newest first, and choosing an entry sets
 * _selectedLogFile and calls LoadSelectedLog. That method reads the file and either redraws it
 * whole through RenderHighlightedLog or adds only the new tail through AppendHighlightedLog.
 * _lastRenderedContent and _currentEntryCount carry what is on screen between calls, so the append
 * path can find the new text and keep the count right. A five-second timer repeats both loads
 * while the form is visible, and a close by the user only hides the form.
 */
namespace LockerServiceManager
{
    public partial class ActivityLogForm : Form
    {
        /// <summary>
        /// File names from the last list build, in display order, compared on timer ticks to skip
        /// rebuilding an unchanged picker.
        /// </summary>
        private string[] _lastKnownLogFiles = Array.Empty<string>();
        private readonly string _logFolder;
        private string? _selectedLogFile;
        /// <summary>
        /// Exact text last shown for the selected file; null forces the next load to redraw in
        /// full, and empty means the file was blank.
        /// </summary>
        private string? _lastRenderedContent;
        /// <summary>
        /// Entries now shown, so appends can add to it instead of recounting the whole file.
        /// </summary>
        private int _currentEntryCount = 0;

        public ActivityLogForm()
        {
            InitializeComponent();
            btnRefresh.Image = Properties.Resources.refresh;
            btnClear.Image = Properties.Resources.clear;
            picIcon.Image = this.Icon?.ToBitmap();
            _logFolder = AppPaths.DataFolder;
            // Filling the picker selects an item, which loads that file through
            // cboLogFiles_SelectedIndexChanged.
            LoadLogFiles();
        }
        private void LoadLogFiles(bool isAutomaticRefresh = false)
        {
            Directory.CreateDirectory(_logFolder);
            // Build latest file list sorted by LastWriteTime descending
            string[] logFiles = Directory.GetFiles(_logFolder, "listener_*.log")
            .OrderByDescending(File.GetLastWriteTime)
            .ToArray();
            // Order matters here: the same files in a new write order count as a change and
            // rebuild the list.
            string[] currentNames = logFiles.Select(Path.GetFileName).ToArray();
            // Skip UI update entirely if the file list has not changed.
            if (isAutomaticRefresh && currentNames.SequenceEqual(_lastKnownLogFiles))
            {
                return;
            }
            // Read before Items.Clear so the user's choice can be restored after the rebuild.
            string? selectedName = cboLogFiles.SelectedItem?.ToString();
            cboLogFiles.Items.Clear();
            if (logFiles.Length == 0)
            {
                _lastKnownLogFiles = Array.Empty<string>();
                _selectedLogFile = null;
                // With no items, ShowEmptyState also hides the toolbar.
                ShowEmptyState();
                return;
            }
            foreach (string logFile in logFiles)
            {
                cboLogFiles.Items.Add(Path.GetFileName(logFile));
            }
            _lastKnownLogFiles = currentNames;
            if (cboLogFiles.Items.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(selectedName))
                {
                    int index = cboLogFiles.Items.IndexOf(selectedName);
                    // The index was -1 after Clear, so this assignment raises
                    // SelectedIndexChanged, which loads the file in full.
                    if (index >= 0) { cboLogFiles.SelectedIndex = index; return; }
                    // File was rotated/deleted — fall back to most recent
                    cboLogFiles.SelectedIndex = 0;
                }
                else
                {
                    // Index 0 is the most recently written file because of the descending sort.
                    cboLogFiles.SelectedIndex = 0;
                }
            }

        }
        private void LoadSelectedLog(bool isAutomaticRefresh = false)
        {
            // Covers the state after the list is emptied and before any file is chosen.
            if (string.IsNullOrWhiteSpace(_selectedLogFile))
            {
                ShowEmptyState();
                _lastRenderedContent = null;
                return;
            }
            try
            {
                // Read without locking the file — the service holds it open for appending
                using (FileStream fs = new FileStream(
                    _selectedLogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(fs))
                {
                    string content = reader.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(content))
                    {
                        ShowEmptyState();
                        // Empty rather than null, so once lines arrive the next tick takes the
                        // append path; the view and count were already reset by ShowEmptyState.
                        _lastRenderedContent = string.Empty;
                        return;
                    }
                    ShowLogContent();
                    // Incremental append: only new content was written since last load.
                    // A last line that was still being written when it was shown is redrawn whole.
                    if (isAutomaticRefresh && _lastRenderedContent != null &&
                    content.StartsWith(_lastRenderedContent, StringComparison.Ordinal) &&
                    (_lastRenderedContent.Length == 0 || _lastRenderedContent.EndsWith("\n", StringComparison.Ordinal)))
                    {
                        // Example: shown "A\nB\n" and now read "A\nB\nC\n" gives "C\n" to append.
                        // If the shown text was "A\nB" with no line end, or the file was truncated
                        // so the prefix no longer matches, the else branch redraws everything
                        // instead.
                        string appendPart = content.Substring(_lastRenderedContent.Length);
                        if (appendPart.Length == 0)
                        {
                            _lastRenderedContent = content;
                            // Nothing new, so only the timestamp moves and the text box is left as
                            // it is.
                            lblLastUpdated.Text = $"Last updated: {DateTime.Now:HH:mm:ss}";
                            return;
                        }
                        AppendHighlightedLog(appendPart);
                    }
                    else
                    {
                        RenderHighlightedLog(content);
                    }
                    _lastRenderedContent = content;
                }
            }
            catch (Exception ex)
            {
                ShowLogContent();
                rtbLogs.Text =
                    "Unable to read log file." +
                    Environment.NewLine +
                    Environment.NewLine +
                    ex.Message;
                lblEntryCount.Text = "0 entries";
                // Null makes the next successful read redraw in full instead of appending to the
                // error text.
                _lastRenderedContent = null;
            }
            lblLastUpdated.Text = $"Last updated: {DateTime.Now:HH:mm:ss}";
        }
        /// <summary>
        /// Treats the view as scrolled to the end when the character at the bottom-left of the
        /// client area is within two of the end. The two-character slack allows for the trailing
        /// line break, so with TextLength 100 a bottom index of 98 still counts.
        /// </summary>
        private bool IsScrolledToBottom()
        {
            if (rtbLogs.TextLength == 0) return true;
            int lastCharPos = rtbLogs.GetCharIndexFromPosition(
            new Point(1, rtbLogs.ClientSize.Height - 1));
            return lastCharPos >= rtbLogs.TextLength - 2;
        }
        private void AppendHighlightedLog(string newContent)
        {
            // Checked before appending, since new text would move the end away from the visible
            // area.
            bool wasAtBottom = IsScrolledToBottom();
            // Save cursor position so it doesn't jump while appending
            int savedStart = rtbLogs.SelectionStart;
            int savedLength = rtbLogs.SelectionLength;
            rtbLogs.SuspendLayout();
            string normalizedContent = newContent.Replace("\r\n", "\n");
            // Splitting "C\n" gives "C" and a trailing empty string, which the loop skips, so
            // blank lines are neither shown nor counted.
            string[] lines = normalizedContent.Split('\n');
            int newEntries = 0;
            foreach (string line in lines)
            {
                if (line.Length == 0) continue;
                newEntries++;
                // Putting a zero-length selection at the end and setting its colour makes the next
                // AppendText use that colour.
                rtbLogs.SelectionStart = rtbLogs.TextLength;
                rtbLogs.SelectionLength = 0;
                rtbLogs.SelectionColor = GetLineColor(line);
                rtbLogs.AppendText(line + Environment.NewLine);
            }
            // Follows new lines only if the user was already at the bottom; otherwise their
            // position and selection are put back.
            if (wasAtBottom)
            {
                rtbLogs.SelectionStart = rtbLogs.TextLength;
                rtbLogs.SelectionLength = 0;
                rtbLogs.ScrollToCaret();
            }
            else
            {
                rtbLogs.SelectionStart = savedStart;
                rtbLogs.SelectionLength = savedLength;
            }
            rtbLogs.ResumeLayout();
            // Adds to the count from the last full render or empty state of the same file.
            _currentEntryCount += newEntries;
            lblEntryCount.Text = $"{_currentEntryCount} {(_currentEntryCount == 1 ? "entry" : "entries")}";
        }
        private static readonly Color ErrorColor = Color.FromArgb(198, 40, 40);
        private static readonly Color SuccessColor = Color.FromArgb(46, 125, 50);
        private static readonly Color InfoColor = Color.FromArgb(21, 101, 192);
        private static readonly Color DefaultColor = Color.FromArgb(60, 60, 60);
        private void RenderHighlightedLog(string content)
        {
            rtbLogs.SuspendLayout();
            // Unlike the append path, this always scrolls to the end and sets the count from
            // scratch.
            rtbLogs.Clear();
            string normalizedContent = content.Replace("\r\n", "\n");
            string[] lines = normalizedContent.Split('\n');
            int entryCount = 0;
            foreach (string line in lines)
            {
                if (line.Length == 0)
                    continue;

                entryCount++;
                rtbLogs.SelectionStart = rtbLogs.TextLength;
                rtbLogs.SelectionLength = 0;
                rtbLogs.SelectionColor = GetLineColor(line);
                rtbLogs.AppendText(line + Environment.NewLine);
            }

            rtbLogs.SelectionStart = rtbLogs.TextLength;
            rtbLogs.ScrollToCaret();
            rtbLogs.ResumeLayout();

            _currentEntryCount = entryCount;
            lblEntryCount.Text = $"{entryCount} {(entryCount == 1 ? "entry" : "entries")}";
        }
        /// <summary>
        /// Case-insensitive substring tests in a fixed order, so the error words win. For example,
        /// "Executed: step failed" is red, not green, and "errors" also matches "error".
        /// </summary>
        private static Color GetLineColor(string line)
        {
            if (line.Contains("Failed", StringComparison.OrdinalIgnoreCase) ||
            line.Contains("error", StringComparison.OrdinalIgnoreCase) ||
            line.Contains("Invalid", StringComparison.OrdinalIgnoreCase))
                return ErrorColor;
            if (line.Contains("successfully", StringComparison.OrdinalIgnoreCase) ||
            line.Contains("Executed:", StringComparison.OrdinalIgnoreCase))
                return SuccessColor;
            if (line.Contains("Received:", StringComparison.OrdinalIgnoreCase) ||
            line.Contains("Sending response", StringComparison.OrdinalIgnoreCase))
                return InfoColor;
            return DefaultColor;
        }
        private void ShowEmptyState()
        {
            lblNoActivity.Visible = true;
            pnlLogCard.Visible = false;
            // Keeps the file picker visible when the chosen file is only empty, but hides it when
            // no files exist. The timer still picks up new files, and ShowLogContent shows the
            // toolbar again.
            pnlToolbar.Visible = cboLogFiles.Items.Count > 0;
            rtbLogs.Clear();
            _currentEntryCount = 0;
            lblEntryCount.Text = "0 entries";
            lblLastUpdated.Text = $"Last updated: {DateTime.Now:HH:mm:ss}";
        }
        private void ShowLogContent()
        {
            lblNoActivity.Visible = false;
            pnlLogCard.Visible = true;
            pnlToolbar.Visible = true;
        }
        private void cboLogFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboLogFiles.SelectedItem == null) return;
            // The picker holds bare file names, so the full path is rebuilt from the log folder;
            // this path always redraws in full.
            _selectedLogFile = Path.Combine(_logFolder, cboLogFiles.SelectedItem.ToString());
            LoadSelectedLog();
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadLogFiles();
            LoadSelectedLog();
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Nothing to clear when no file is chosen or it has gone since the list was built.
            if (string.IsNullOrWhiteSpace(_selectedLogFile) || !File.Exists(_selectedLogFile))
                return;
            DialogResult result = MessageBox.Show(
            $"Are you sure you want to clear the log file \"{Path.GetFileName(_selectedLogFile)}\"?" +
            Environment.NewLine + Environment.NewLine +
            "This cannot be undone.",
            "Clear Log",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Warning);
            if (result != DialogResult.Yes)
                return;
            try
            {
                // Truncate the existing file in place
                using (FileStream fs = new FileStream(_selectedLogFile, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite))
                { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                "Unable to clear log file." +
                Environment.NewLine + Environment.NewLine +
                ex.Message,
                "Clear Log",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                return;
            }
            LoadLogFiles();
            LoadSelectedLog();
        }
        private void ActivityLogForm_Shown(object sender, EventArgs e)
        {
            // Rebuilds the list when the form is shown, which selects an item again and so reloads
            // that file in full.
            LoadLogFiles();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The timer runs only while the form is on screen, so a hidden form does no file
            // reads.
            if (Visible)
                timerRefresh.Start();
            else
                timerRefresh.Stop();
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close is turned into Hide; other close reasons, such as the application
            // shutting down, go on to close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                timerRefresh.Stop();
                // Keep the activity log form in memory. Main window can reopen it
                // instantly without reloading files/resources from disk.
                e.Cancel = true;
                this.Hide();
                return;
            }
            base.OnFormClosing(e);
        }
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Guards against a tick that was already queued when the form was hidden.
            if (!Visible) return;
            LoadLogFiles(isAutomaticRefresh: true);
            LoadSelectedLog(isAutomaticRefresh: true);
        }
    }
}

/*
 * Checks the activity log window through its private controls, reached by reflection: which
 * listener_*.log files it lists and in what order, how it counts entries, how Clear reacts to each
 * answer, and which colour each line gets.
 */
using Xunit;

namespace LockerServiceManager.Tests
{
    public class ActivityLogTests : TestSupport
    {
        [Fact]
        public void ListsLogFilesNewestFirstCountsEntriesAndClearsTheSelectedFile()
        {
            // The name dates run against the write times: the file called newest has the earlier
            // date but the later write time, so the expected order shows the list follows write
            // time.
            string newest = Path.Combine(AppPaths.DataFolder, "listener_20260101.log");
            string older = Path.Combine(AppPaths.DataFolder, "listener_20260102.log");
            // With a blank line and a CRLF ending in the text, the expected count of 3 shows
            // neither adds an entry.
            File.WriteAllText(newest, "one\n\ntwo\r\nthree\n");
            File.WriteAllText(older, "old\n");
            File.WriteAllText(Path.Combine(AppPaths.DataFolder, "other.log"), "not listed\n");
            File.SetLastWriteTime(older, DateTime.Now.AddHours(-1));

            ActivityLogForm form = new ActivityLogForm();
            form.Show();
            ComboBox files = Get<ComboBox>(form, "cboLogFiles");
            Label entries = Get<Label>(form, "lblEntryCount");
            Button clear = Get<Button>(form, "btnClear");

            Assert.Equal(
                new[] { "listener_20260101.log", "listener_20260102.log" },
                files.Items.Cast<string>());
            Assert.Equal("3 entries", entries.Text);

            // Answering No must leave all three entries in the file.
            AnswerMessageBoxes(DialogResult.No, clear.PerformClick);
            Assert.Equal(3, File.ReadAllLines(newest).Count(line => line.Length > 0));

            Assert.Equal(new[] { "Clear Log" }, AnswerMessageBoxes(DialogResult.Yes, clear.PerformClick));
            Assert.Equal(0, new FileInfo(newest).Length);
            Assert.Equal("0 entries", entries.Text);

            // A line written after clearing is appended by the next refresh and counted from zero.
            File.AppendAllText(newest, "four\n");
            // Invokes the refresh tick handler directly, with the form as sender, rather than
            // waiting for the timer.
            Call(form, "timerRefresh_Tick");
            Assert.Equal("1 entry", entries.Text);
            form.Close();
        }

        [Fact]
        public void LinesAreColouredByTheFirstMatchingRule()
        {
            File.WriteAllText(
                Path.Combine(AppPaths.DataFolder, "listener_20260101.log"),
                "Failed: opened successfully\nExecuted: unlock\nReceived: OPEN 1\nstarted\n");

            ActivityLogForm form = new ActivityLogForm();
            RichTextBox logs = Get<RichTextBox>(form, "rtbLogs");

            Color ColourOfLine(int line)
            {
                // Selecting the first character of a line exposes that line's colour.
                logs.Select(logs.GetFirstCharIndexFromLine(line), 1);
                return logs.SelectionColor;
            }

            Assert.Equal(Color.FromArgb(198, 40, 40), ColourOfLine(0));
            Assert.Equal(Color.FromArgb(46, 125, 50), ColourOfLine(1));
            Assert.Equal(Color.FromArgb(21, 101, 192), ColourOfLine(2));
            Assert.Equal(Color.FromArgb(60, 60, 60), ColourOfLine(3));
        }
    }
}

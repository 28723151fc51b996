/*
 * Checks the configuration file from first start through the settings form: the defaults
 * EnsureConfigurationExists writes, the form showing saved values, saving valid and invalid input,
 * and what happens to a file that is invalid or locked. The captions AnswerMessageBoxes returns
 * show which dialogs appeared.
 */
using Xunit;

namespace LockerServiceManager.Tests
{
    public class SettingsTests : TestSupport
    {
        [Fact]
        public void FirstStartWritesDefaultsAndKeepsAnExistingConfig()
        {
            // Removing the folder the base constructor made means EnsureConfigurationExists must
            // also create the directory.
            Directory.Delete(AppPaths.DataFolder, true);

            ConfigurationManager.EnsureConfigurationExists();

            AppConfig written = ReadConfig();
            Assert.Equal("AUTO", written.ComPort);
            Assert.Equal(9600, written.BaudRate);
            Assert.Equal(5, written.ReconnectDelaySeconds);
            Assert.Equal(1000, written.ReadTimeoutMilliseconds);
            Assert.True(written.LogEnabled);

            // A file with a non-default rate must survive a second call unchanged.
            WriteConfig(new AppConfig { BaudRate = 4800 });
            ConfigurationManager.EnsureConfigurationExists();

            Assert.Equal(4800, ReadConfig().BaudRate);
        }

        [Fact]
        public void SettingsShowTheSavedValues()
        {
            WriteConfig(new AppConfig
            {
                ComPort = "COM42",
                BaudRate = 19200,
                ReconnectDelaySeconds = 9,
                ReadTimeoutMilliseconds = 250,
                LogEnabled = false
            });

            // The form is never shown, so the assertions expect the values to be loaded when it is
            // built.
            Form1 form = new Form1();

            // COM42 is not a port here, so it stays as typed text.
            Assert.Equal("COM42", Get<ComboBox>(form, "cboComPort").Text);
            Assert.Equal("19200", Get<TextBox>(form, "txtBaudRate").Text);
            Assert.Equal("9", Get<TextBox>(form, "txtReconnectDelay").Text);
            Assert.Equal("250", Get<TextBox>(form, "txtReadTimeout").Text);
            CheckBox logEnabled = Get<CheckBox>(form, "chkLogEnabled");
            Assert.False(logEnabled.Checked);
            Assert.Equal("Disabled", logEnabled.Text);
        }

        [Fact]
        public void SaveWritesTheTypedValuesAndRestartsButNotWithAnInvalidNumber()
        {
            WriteConfig(new AppConfig());
            int restarts = 0;
            // Counts how often saving calls the restart callback, which the tray program fills
            // with _listener.Restart.
            Form1 form = new Form1(() => restarts++);
            form.Show();
            Button save = Get<Button>(form, "btnSaveConfig");

            Get<ComboBox>(form, "cboComPort").Text = "COM7";
            Get<TextBox>(form, "txtBaudRate").Text = "115200";
            Get<TextBox>(form, "txtReconnectDelay").Text = "3";
            Get<TextBox>(form, "txtReadTimeout").Text = "500";
            Get<CheckBox>(form, "chkLogEnabled").Checked = false;

            // A valid save shows exactly one box, captioned Success, and calls the callback once.
            Assert.Equal(new[] { "Success" }, AnswerMessageBoxes(DialogResult.OK, save.PerformClick));
            AppConfig saved = ReadConfig();
            Assert.Equal("COM7", saved.ComPort);
            Assert.Equal(115200, saved.BaudRate);
            Assert.Equal(3, saved.ReconnectDelaySeconds);
            Assert.Equal(500, saved.ReadTimeoutMilliseconds);
            Assert.False(saved.LogEnabled);
            Assert.Equal(1, restarts);

            string before = File.ReadAllText(AppPaths.ConfigFile);
            Get<TextBox>(form, "txtBaudRate").Text = "fast";

            Assert.Equal(new[] { "Configuration" }, AnswerMessageBoxes(DialogResult.OK, save.PerformClick));
            // The file is compared in full, so a rejected save must not rewrite it at all.
            Assert.Equal(before, File.ReadAllText(AppPaths.ConfigFile));
            Assert.Equal(1, restarts);
            form.Close();
        }

        [Fact]
        public void AnInvalidConfigIsResetToDefaultsButALockedOneIsKept()
        {
            File.WriteAllText(AppPaths.ConfigFile, "{ not json");

            Form1? form = null;
            // Boxes are answered while the constructor runs, so dialogs shown during construction
            // do not block the test.
            List<string> captions = AnswerMessageBoxes(DialogResult.OK, () => form = new Form1());

            // Two Configuration boxes appear and the file is rewritten with defaults, as the 9600
            // read back shows.
            Assert.Equal(new[] { "Configuration", "Configuration" }, captions);
            Assert.Equal(9600, ReadConfig().BaudRate);
            Assert.Equal("9600", Get<TextBox>(form!, "txtBaudRate").Text);

            // A file that cannot be read is left as it is, and the program still starts.
            WriteConfig(new AppConfig { BaudRate = 4800 });
            TrayApplicationContext? tray = null;
            // FileShare.None makes every other open fail, including the listener's Start inside
            // the tray constructor.
            using (new FileStream(AppPaths.ConfigFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                captions = AnswerMessageBoxes(DialogResult.OK, () => tray = new TrayApplicationContext());
            }

            // The second caption is the tray constructor's own error box for a listener that could
            // not start.
            Assert.Equal(new[] { "Configuration", "Locker Listener" }, captions);
            // Unlike the invalid file above, the locked one is not reset.
            Assert.Equal(4800, ReadConfig().BaudRate);
            tray!.ExitThread();
        }
    }
}

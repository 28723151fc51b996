/*
 * Edits the listener settings stored as JSON in the file at AppPaths.ConfigFile, then calls an
 * optional callback after each successful save. The constructor fills the port list first and then
 * loads the file, because loading matches the saved port against the list's items. Loading turns a
 * saved "AUTO" into a real port name. A file that fails to parse or is missing is replaced with
 * defaults and read again. After each load and save, the port box is tinted when its text names no
 * present port. A user close hides the form, so the same instance can be shown again.
 */
using System;
using System.IO;
using System.Linq;
using System.IO.Ports;
using System.Text.Json;
using System.Windows.Forms;

namespace LockerServiceManager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set once in the constructor and used for every read and write.
        /// </summary>
        private string _configFilePath;
        /// <summary>
        /// Null when the parameterless constructor is used; a save then just reports success.
        /// </summary>
        private readonly Action? _onConfigurationSaved;
        /// <summary>
        /// Set to true on the first check that finds a missing port, and cleared when the box is
        /// blank or names a present port.
        /// </summary>
        private bool _comPortWarningShown = false;

        #region Configuration Methods

        private void LoadConfiguration()
        {
            try
            {
                string jsonString =
                    File.ReadAllText(_configFilePath);

                AppConfig config =
                    JsonSerializer.Deserialize<AppConfig>(jsonString)
                    ?? new AppConfig();

                // A saved "AUTO" is matched in any letter case and is shown as the first port
                // found, so a later save writes that concrete name instead of "AUTO".
                if (config.ComPort.Equals(
                    "AUTO",
                    StringComparison.OrdinalIgnoreCase))
                {
                    // COM1 is left out, and names sort as strings, so with COM1, COM3 and COM10
                    // present the result is COM10 then COM3, and COM10 is shown.
                    string[] availablePorts =
                        SerialPort
                        .GetPortNames()
                        .Where(p => !p.Equals(
                            "COM1",
                            StringComparison.OrdinalIgnoreCase))
                        .OrderBy(p => p)
                        .ToArray();

                    if (availablePorts.Length > 0)
                    {
                        cboComPort.Text = availablePorts[0];
                    }
                    else
                    {
                        // With no ports besides COM1, the box keeps "AUTO", which names no port,
                        // so the check below tints it.
                        cboComPort.Text = "AUTO";
                    }
                }
                else if (cboComPort.Items.Contains(
                    config.ComPort))
                {
                    // A listed port is selected as an item; any other name is kept as typed text,
                    // so a port that is absent now still loads.
                    cboComPort.SelectedItem = config.ComPort;
                }
                else
                {
                    cboComPort.Text = config.ComPort;
                }

                txtBaudRate.Text =
                    config.BaudRate.ToString();

                txtReconnectDelay.Text =
                    config.ReconnectDelaySeconds.ToString();

                txtReadTimeout.Text =
                    config.ReadTimeoutMilliseconds.ToString();

                chkLogEnabled.Checked =
                    config.LogEnabled;

                // Runs only after a full load; neither failure path below reaches it.
                CheckConfiguredComPort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.ToString(),
                    "Configuration",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                // A file that is there but cannot be read, such as one locked for a moment, is kept
                // as it is, and the form shows no values.
                if (ex is UnauthorizedAccessException
                    || (ex is IOException && File.Exists(_configFilePath)))
                {
                    return;
                }

                // Content that fails to parse, or a missing file, replaces the whole file with
                // defaults, losing every value in it.
                AppConfig defaultConfig =
                    new AppConfig();

                // The same COM1-excluding choice as the "AUTO" branch; with no ports, the default
                // ComPort value is kept.
                string[] availablePorts =
                    SerialPort
                    .GetPortNames()
                    .Where(p => !p.Equals(
                        "COM1",
                        StringComparison.OrdinalIgnoreCase))
                    .OrderBy(p => p)
                    .ToArray();

                if (availablePorts.Length > 0)
                {
                    defaultConfig.ComPort = availablePorts[0];
                }

                string defaultJson =
                    JsonSerializer.Serialize(
                        defaultConfig,
                        new JsonSerializerOptions
                        {
                            WriteIndented = true
                        });

                try
                {
                    File.WriteAllText(
                        _configFilePath,
                        defaultJson);
                }
                catch (Exception writeEx)
                {
                    // If the defaults cannot be written either, a second error is shown and the
                    // controls stay empty.
                    MessageBox.Show(
                        writeEx.ToString(),
                        "Configuration",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return;
                }

                MessageBox.Show(
                    "Configuration file was invalid and has been reset to default values.",
                    "Configuration",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                // This retries once on the rewritten file; a failure to read it again ends above.
                LoadConfiguration();
            }
        }

        private void SaveConfiguration()
        {
            try
            {
                // Fields are checked in order and the first one that fails gets focus, with
                // nothing written. Only the number format is checked, so zero or negative values
                // are saved as given.
                if (!int.TryParse(
                    txtBaudRate.Text,
                    out int baudRate))
                {
                    MessageBox.Show(
                        "Invalid Baud Rate.",
                        "Configuration",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    txtBaudRate.Focus();
                    return;
                }

                if (!int.TryParse(
                    txtReconnectDelay.Text,
                    out int reconnectDelaySeconds))
                {
                    MessageBox.Show(
                        "Invalid Reconnect Delay.",
                        "Configuration",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    txtReconnectDelay.Focus();
                    return;
                }

                if (!int.TryParse(
                    txtReadTimeout.Text,
                    out int readTimeoutMilliseconds))
                {
                    MessageBox.Show(
                        "Invalid Read Timeout.",
                        "Configuration",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    txtReadTimeout.Focus();
                    return;
                }

                AppConfig config = new AppConfig
                {
                    ComPort = cboComPort.Text,
                    BaudRate = baudRate,
                    ReconnectDelaySeconds = reconnectDelaySeconds,
                    ReadTimeoutMilliseconds = readTimeoutMilliseconds,
                    LogEnabled = chkLogEnabled.Checked
                };

                string json =
                    JsonSerializer.Serialize(
                        config,
                        new JsonSerializerOptions
                        {
                            WriteIndented = true
                        });

                File.WriteAllText(
                    _configFilePath,
                    json);

                // Clearing the items can drop the box's text, so the text is kept and put back,
                // and the refreshed list then decides the tint.
                string currentValue = cboComPort.Text;
                LoadComPorts();
                cboComPort.Text = currentValue;
                CheckConfiguredComPort();

                string successMessage =
                    "Configuration saved successfully.";

                try
                {
                    // The file is already written here. A failing callback changes only the
                    // message and does not undo the save.
                    _onConfigurationSaved?.Invoke();
                }
                catch (Exception listenerEx)
                {
                    successMessage =
                        "Configuration saved, but the running listener could not be restarted automatically: "
                        + listenerEx.Message
                        + "\n\nRestart the app to apply the new settings.";
                }

                MessageBox.Show(
                    successMessage,
                    "Success",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.ToString(),
                    "Save Configuration",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the whole list with the ports found now, sorted as strings, COM1 included.
        /// </summary>
        private void LoadComPorts()
        {
            cboComPort.Items.Clear();

            string[] ports =
                SerialPort.GetPortNames();

            Array.Sort(ports);

            cboComPort.Items.AddRange(ports);
        }

        private void CheckConfiguredComPort()
        {
            // A blank box counts as fine: white, with the flag cleared.
            if (string.IsNullOrWhiteSpace(cboComPort.Text))
            {
                cboComPort.BackColor = System.Drawing.Color.White;
                _comPortWarningShown = false;
                return;
            }

            // Matching ignores case, so typed "com3" matches a present COM3.
            if (SerialPort.GetPortNames().Any(p =>
                    p.Equals(
                        cboComPort.Text,
                        StringComparison.OrdinalIgnoreCase)))
            {
                cboComPort.BackColor = System.Drawing.Color.White;
                _comPortWarningShown = false;
                return;
            }

            cboComPort.BackColor = System.Drawing.Color.MistyRose;

            if (!_comPortWarningShown)
            {
                _comPortWarningShown = true;
            }
        }

        #endregion

        public Form1() : this(null)
        {
        }

        /// <summary>
        /// The controls must exist before any other step runs, and the port list must be filled
        /// before the load so that its Items.Contains lookup can match.
        /// </summary>
        public Form1(Action? onConfigurationSaved)
        {
            InitializeComponent();
            _onConfigurationSaved = onConfigurationSaved;
            _configFilePath = AppPaths.ConfigFile;

            btnSaveConfig.Image = Properties.Resources.save;
            picIcon.Image = this.Icon?.ToBitmap();

            LoadComPorts();
            LoadConfiguration();

            // Once the form is visible, the caret goes to the end of the port text, with nothing
            // selected.
            this.Shown += (_, _) =>
            {
                cboComPort.Select(cboComPort.Text.Length, 0);
            };
        }

        #region EVENTS
        private void chkLogEnabled_CheckedChanged(object sender, EventArgs e)
        {
            chkLogEnabled.Text = chkLogEnabled.Checked ? "Enabled" : "Disabled";
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            SaveConfiguration();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A user close is cancelled and the form is hidden, so its state is kept. Other close
            // reasons, such as application exit, go through normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }

            base.OnFormClosing(e);
        }

        private void cboComPort_DropDown(object sender, EventArgs e)
        {
            // Opening the list rescans the ports but keeps what the user typed. Items.Contains is
            // case-sensitive, so "com3" stays as typed text and is not selected.
            string currentValue = cboComPort.Text;

            LoadComPorts();

            if (cboComPort.Items.Contains(currentValue))
            {
                cboComPort.SelectedItem = currentValue;
            }
            else
            {
                cboComPort.Text = currentValue;
            }
        }
        #endregion

    }
}

/*
 * Runs the tray program end to end against Device pseudo-terminals and checks it only through the
 * log text, polling with WaitForLog because the listener works on its own thread. Each test ends
 * with ExitThread, which stops the listener and joins its thread before the devices are disposed.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace LockerServiceManager.Tests
{
    /// <summary>
    /// The listener as the tray program starts it, against the stand-in device from stubs/.
    /// </summary>
    public class ListenerTests : TestSupport
    {
        [Fact]
        public void ReceivedLinesAreLoggedAndSavedSettingsMoveTheListener()
        {
            using (Device first = new Device("ttyFirst"))
            using (Device second = new Device("ttySecond"))
            {
                WriteConfig(new AppConfig { ComPort = first.Port });
                TrayApplicationContext tray = new TrayApplicationContext();

                try
                {
                    // 9600 is the AppConfig default, since only ComPort was set.
                    WaitForLog($"Port {first.Port} opened successfully at 9600 baud.");
                    first.WriteLine("OPEN 7");
                    WaitForLog("Received: OPEN 7");

                    Form1 settings = Get<Form1>(tray, "_settingsForm");
                    settings.Show();
                    Get<ComboBox>(settings, "cboComPort").Text = second.Port;
                    Get<TextBox>(settings, "txtBaudRate").Text = "19200";
                    // The settings form was given _listener.Restart, so saving stops the listener
                    // and starts it again with the newly written config.
                    AnswerMessageBoxes(DialogResult.OK, Get<Button>(settings, "btnSaveConfig").PerformClick);

                    WaitForLog($"Port {second.Port} opened successfully at 19200 baud.");
                    second.WriteLine("CLOSE 7");
                    WaitForLog("Received: CLOSE 7");
                }
                finally
                {
                    tray.ExitThread();
                }
            }
        }

        [Fact]
        public void AMissingOrLostPortIsLoggedAndRetriedUntilItIsBack()
        {
            string port = Device.PortPath("ttyLate");
            // Any leftover file is removed so that the first attempt fails to open.
            File.Delete(port);
            // A one-second delay keeps the retries well inside WaitFor's 15-second limit.
            WriteConfig(new AppConfig { ComPort = port, ReconnectDelaySeconds = 1 });
            TrayApplicationContext tray = new TrayApplicationContext();

            try
            {
                WaitForLog($"Failed on port {port}");

                using (new Device("ttyLate"))
                {
                    WaitForLog($"Port {port} opened successfully");
                }

                // Disposing the device ends the connection, which the reader reports as a null
                // line.
                WaitForLog($"Failed on port {port}: The device closed the port.");

                using (new Device("ttyLate"))
                {
                    // LogText covers every log file, so two matches mean a first and a second
                    // successful open.
                    WaitFor(
                        () => Regex.Matches(LogText(), "opened successfully").Count == 2,
                        "the second connection");
                }
            }
            finally
            {
                tray.ExitThread();
            }
        }

        [Fact]
        public void WithLoggingOffNothingIsWritten()
        {
            using (Device device = new Device("ttyQuiet"))
            {
                WriteConfig(new AppConfig { ComPort = device.Port, LogEnabled = false });
                TrayApplicationContext tray = new TrayApplicationContext();

                // The sleeps give the listener time to open the port and receive the line, so a
                // log write would have had its chance.
                Thread.Sleep(1000);
                device.WriteLine("OPEN 3");
                Thread.Sleep(1000);
                tray.ExitThread();

                // Log returns before creating any file when LogEnabled is false.
                Assert.Empty(Directory.GetFiles(AppPaths.DataFolder, "listener_*.log"));
            }
        }
    }
}

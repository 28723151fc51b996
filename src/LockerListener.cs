using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.Json;
using System.Threading;

namespace LockerServiceManager
{
    /// <summary>
    /// Listens to the locker device on the configured serial port and appends what it receives to
    /// listener_yyyyMMdd.log in the data folder.
    /// </summary>
    public class LockerListener
    {
        private Thread? _thread;
        private ManualResetEvent? _stopRequested;

        public void Start()
        {
            AppConfig config =
                JsonSerializer.Deserialize<AppConfig>(
                    File.ReadAllText(AppPaths.ConfigFile))
                ?? new AppConfig();

            ManualResetEvent stopRequested = new ManualResetEvent(false);

            _stopRequested = stopRequested;
            _thread = new Thread(() => Listen(config, stopRequested))
            {
                IsBackground = true,
                Name = "Locker Listener"
            };
            _thread.Start();
        }

        public void Stop()
        {
            if (_thread == null)
            {
                return;
            }

            // The thread sees the request between reads, so it ends within one read timeout.
            _stopRequested!.Set();
            _thread.Join();
            _thread = null;
        }

        public void Restart()
        {
            Stop();
            Start();
        }

        private static void Listen(
            AppConfig config,
            ManualResetEvent stopRequested)
        {
            while (!stopRequested.WaitOne(0))
            {
                // AUTO follows Form1's rule: the lowest-sorted port other than COM1, looked up
                // again on every attempt so that a port plugged in later is found.
                string portName =
                    config.ComPort.Equals(
                        "AUTO",
                        StringComparison.OrdinalIgnoreCase)
                    ? SerialPort
                        .GetPortNames()
                        .Where(p => !p.Equals(
                            "COM1",
                            StringComparison.OrdinalIgnoreCase))
                        .OrderBy(p => p)
                        .FirstOrDefault() ?? config.ComPort
                    : config.ComPort;

                SerialPort? port = null;

                try
                {
                    port = new SerialPort(portName, config.BaudRate)
                    {
                        ReadTimeout = config.ReadTimeoutMilliseconds
                    };
                    port.Open();

                    Log(config, $"Port {portName} opened successfully at {config.BaudRate} baud.");

                    // Under Mono, SerialPort.ReadLine answers a device that hung up with endless
                    // empty lines; the reader returns null there instead.
                    StreamReader reader = new StreamReader(port.BaseStream, port.Encoding);

                    while (!stopRequested.WaitOne(0))
                    {
                        try
                        {
                            string line =
                                reader.ReadLine()
                                ?? throw new IOException("The device closed the port.");

                            Log(config, $"Received: {line}");
                        }
                        catch (TimeoutException)
                        {
                            // Nothing arrived within the read timeout.
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log(config, $"Failed on port {portName}: {ex.Message}");
                }
                finally
                {
                    port?.Close();
                }

                stopRequested.WaitOne(
                    Math.Max(0, config.ReconnectDelaySeconds) * 1000);
            }
        }

        private static void Log(
            AppConfig config,
            string message)
        {
            if (!config.LogEnabled)
            {
                return;
            }

            Directory.CreateDirectory(AppPaths.DataFolder);

            string logFile =
                Path.Combine(
                    AppPaths.DataFolder,
                    $"listener_{DateTime.Now:yyyyMMdd}.log");

            // Opened for each line and shared, so that Clear Logs can truncate it in between.
            using (FileStream fs = new FileStream(logFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            using (StreamWriter writer = new StreamWriter(fs))
            {
                writer.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}");
            }
        }
    }
}

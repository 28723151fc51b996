/*
 * Shared base for the tests: the constructor gives each test an empty data folder, and the helpers
 * reach private members by reflection, answer modal message boxes, poll for conditions and log
 * text, and run Device, a pseudo-terminal pair whose Port end the listener opens.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Text.Json;
using Xunit;

// The tests share one data folder and the display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LockerServiceManager.Tests
{
    /// <summary>
    /// Starts each test with an empty data folder, which the test command places under a temporary
    /// XDG_DATA_HOME.
    /// </summary>
    public abstract class TestSupport
    {
        protected TestSupport()
        {
            // AppPaths builds the data folder from LocalApplicationData, which on Mono follows
            // XDG_DATA_HOME; without it the deletion below would remove the user's real folder.
            Assert.False(
                string.IsNullOrEmpty(Environment.GetEnvironmentVariable("XDG_DATA_HOME")),
                "Run the tests with the README's test command, which points XDG_DATA_HOME at a temporary folder.");

            if (Directory.Exists(AppPaths.DataFolder))
            {
                Directory.Delete(AppPaths.DataFolder, true);
            }

            Directory.CreateDirectory(AppPaths.DataFolder);
        }

        protected static void WriteConfig(AppConfig config) =>
            File.WriteAllText(AppPaths.ConfigFile, JsonSerializer.Serialize(config));

        protected static AppConfig ReadConfig() =>
            JsonSerializer.Deserialize<AppConfig>(File.ReadAllText(AppPaths.ConfigFile))!;

        /// <summary>
        /// Reads a private instance field of the object's runtime type; a wrong name ends in a
        /// NullReferenceException.
        /// </summary>
        protected static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(owner)!;

        /// <summary>
        /// Fits event handlers: the owner is passed as sender, with EventArgs.Empty.
        /// </summary>
        protected static void Call(object owner, string method) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!
                .Invoke(owner, new object?[] { owner, EventArgs.Empty });

        /// <summary>
        /// Runs the action, answering each message box that it shows; returns their captions.
        /// </summary>
        protected static List<string> AnswerMessageBoxes(DialogResult answer, Action action)
        {
            List<string> captions = new List<string>();

            // A Forms timer ticks on this thread only while a message loop runs, as it does while
            // a modal box is open, so each tick finds the box that action is waiting on.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (_, _) =>
                {
                    // Every modal form is taken as a message box; the list is copied first because
                    // answering closes the form.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        captions.Add(box.Text);
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }

            return captions;
        }

        protected static void WaitFor(Func<bool> condition, string what)
        {
            Stopwatch waited = Stopwatch.StartNew();

            while (!condition())
            {
                // Checked only after the condition fails, so a condition that is already true
                // returns at once; otherwise it fails after 15 seconds.
                Assert.True(waited.Elapsed < TimeSpan.FromSeconds(15), "Timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        protected static string LogText() =>
            string.Concat(Directory.GetFiles(AppPaths.DataFolder, "listener_*.log").Select(file =>
            {
                // FileShare.ReadWrite lets the read succeed while the listener holds the file open
                // for appending.
                using (StreamReader reader = new StreamReader(
                    new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    return reader.ReadToEnd();
                }
            }));

        protected static void WaitForLog(string text) =>
            WaitFor(() => LogText().Contains(text), "the log line " + text);

        /// <summary>
        /// The stand-in locker device from stubs/: a pseudo-terminal pair whose Port end the listener
        /// opens, while lines written to the other end arrive there as serial input.
        /// </summary>
        protected sealed class Device : IDisposable
        {
            /// <summary>
            /// One folder under the temporary path holds every port path, created when Device is
            /// first used.
            /// </summary>
            private static readonly string Folder = Directory.CreateDirectory(
                Path.Combine(Path.GetTempPath(), "LockerServiceManager.Tests")).FullName;

            private readonly Process _socat;
            private readonly string _deviceEnd;

            public Device(string name)
            {
                Port = PortPath(name);
                _deviceEnd = Port + ".device";
                // Files left by an earlier run are removed so the wait below sees only what the
                // new process creates.
                File.Delete(Port);
                File.Delete(_deviceEnd);

                string stubs = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test binary's folder to the first ancestor that contains
                // stubs.
                while (!Directory.Exists(Path.Combine(stubs, "stubs")))
                {
                    stubs = Path.GetDirectoryName(stubs)!;
                }

                _socat = Process.Start(new ProcessStartInfo(
                    "bash",
                    $"\"{Path.Combine(stubs, "stubs", "device.sh")}\" \"{Port}\" \"{_deviceEnd}\"")
                {
                    UseShellExecute = false
                })!;

                // The listener can open Port only once both ends exist.
                WaitFor(() => File.Exists(Port) && File.Exists(_deviceEnd), "the stand-in device");
            }

            public string Port { get; }

            /// <summary>
            /// Static so that a test can know a port's path before any device exists.
            /// </summary>
            public static string PortPath(string name) => Path.Combine(Folder, name);

            public void WriteLine(string line)
            {
                // Ends with a newline because the listener reads whole lines.
                byte[] bytes = Encoding.ASCII.GetBytes(line + "\n");

                using (FileStream device = new FileStream(_deviceEnd, FileMode.Open, FileAccess.Write))
                {
                    device.Write(bytes, 0, bytes.Length);
                }
            }

            public void Dispose()
            {
                // Killing the process ends the connection, which the listener logs as The device
                // closed the port.
                _socat.Kill();
                _socat.WaitForExit();
            }
        }
    }
}

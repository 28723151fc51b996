using System;
using System.Windows.Forms;

namespace LockerServiceManager
{
    /// <summary>
    /// Runs the program from its tray icon and keeps the listener running behind it.
    /// </summary>
    internal class TrayApplicationContext : ApplicationContext
    {
        private readonly LockerListener _listener = new LockerListener();
        private readonly Form1 _settingsForm;
        private readonly ActivityLogForm _activityLogForm;
        private readonly NotifyIcon _notifyIcon;

        public TrayApplicationContext()
        {
            // Both forms hide themselves on a user close, so they are built once and shown again.
            _settingsForm = new Form1(_listener.Restart);
            _activityLogForm = new ActivityLogForm();

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Settings", null, (_, _) => ShowForm(_settingsForm));
            menu.Items.Add("Activity Log", null, (_, _) => ShowForm(_activityLogForm));
            menu.Items.Add("Exit", null, (_, _) => ExitThread());

            _notifyIcon = new NotifyIcon
            {
                Icon = _settingsForm.Icon,
                Text = "Locker Service Manager",
                ContextMenuStrip = menu,
                Visible = true
            };

            // A config that cannot be read leaves the listener stopped until Settings are saved.
            try
            {
                _listener.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "The listener could not be started: " + ex.Message,
                    "Locker Listener",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private static void ShowForm(Form form)
        {
            form.Show();
            form.Activate();
        }

        protected override void ExitThreadCore()
        {
            _notifyIcon.Visible = false;
            _listener.Stop();
            base.ExitThreadCore();
        }
    }
}

namespace LockerServiceManager
{
    public class AppConfig
    {
        // AUTO stands for the lowest-sorted port other than COM1, resolved when the port is used.
        public string ComPort { get; set; } = "AUTO";

        public int BaudRate { get; set; } = 9600;

        public int ReconnectDelaySeconds { get; set; } = 5;

        public int ReadTimeoutMilliseconds { get; set; } = 1000;

        public bool LogEnabled { get; set; } = true;
    }
}

namespace LockerServiceManager.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the button images.
    /// </summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager =>
            _resourceManager ??= new System.Resources.ResourceManager(
                "LockerServiceManager.Properties.Resources",
                typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap clear =>
            (System.Drawing.Bitmap)ResourceManager.GetObject("clear");

        internal static System.Drawing.Bitmap refresh =>
            (System.Drawing.Bitmap)ResourceManager.GetObject("refresh");

        internal static System.Drawing.Bitmap save =>
            (System.Drawing.Bitmap)ResourceManager.GetObject("save");
    }
}

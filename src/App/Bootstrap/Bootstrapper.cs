namespace App.Bootstrap
{
    // Run by each window before it builds its controls; safe to call any number of times.
    public static class Bootstrapper
    {
        public static void Initialize()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
        }
    }
}

namespace Subsystem
{
    public partial class SqlLib
    {
        // The progress hook the loaders call: it raises UpdateProgress.
        void progressCallback(int progress) { UpdateProgress?.Invoke(progress); }
    }
}

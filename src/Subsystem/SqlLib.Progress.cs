namespace Subsystem
{
    public partial class SqlLib
    {
        // The progress hooks the loaders call: each raises UpdateProgress.
        void val_UpdateProgress(int progress) { UpdateProgress?.Invoke(progress); }

        void j5iR2eXWp(int progress) { UpdateProgress?.Invoke(progress); }

        void progressCallback(int progress) { UpdateProgress?.Invoke(progress); }
    }
}

namespace GalbeVan.Helpers
{
    /// <summary>Plays the app's sound effects; prepared once at start.</summary>
    public static class SoundEffectsPlayer
    {
        public static bool IsInitialized { get; private set; }

        public static void Init()
        {
            IsInitialized = true;
        }
    }
}

using GalbeVan.DataStore;

namespace GalbeVan
{
    /// <summary>The Xamarin.Forms application.</summary>
    public class App : Xamarin.Forms.Application
    {
        /// <summary>The screen's density (pixels per dp), set by the platform at start.</summary>
        public static float ScreenDensity { get; set; } = 1f;

        /// <summary>The app starts on its local data store.</summary>
        protected override async void OnStart()
        {
            CurrentDataStore.DataStore ??= await LocalDataStore.GetInstanceAsync();
        }
    }
}

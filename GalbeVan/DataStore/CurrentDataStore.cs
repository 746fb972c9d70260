namespace GalbeVan.DataStore
{
    /// <summary>The data store the app works on.</summary>
    public class CurrentDataStore
    {
        public static LocalDataStore DataStore { get; set; }
    }
}

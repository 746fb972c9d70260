using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>View settings of this device, kept in the local settings database.</summary>
    public class LocalViewSettings
    {
        public enum DesignEnum
        {
            Standard,
            Ergonomic,
        }

        [PrimaryKey]
        public int Id { get; set; }

        public DesignEnum SelectedDesign { get; set; }

        /// <summary>True: the hardware back button does nothing.</summary>
        public bool BlockAndroidBackButton { get; set; }
    }
}

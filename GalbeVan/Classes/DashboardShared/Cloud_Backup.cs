namespace GalbeVan.Classes.DashboardShared
{
    /// <summary>A backup kept in the cloud: the ZIP of the databases.</summary>
    public class Cloud_Backup
    {
        public byte[] Data { get; set; }
    }
}

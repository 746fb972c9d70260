namespace GalbeVan.Interfaces
{
    /// <summary>Outcome of an export into a picked folder.</summary>
    public class ExportResult
    {
        public bool Success { get; set; }

        public bool Canceled { get; set; }

        public string ErrorMessage { get; set; }

        public string ExportPath { get; set; }
    }
}

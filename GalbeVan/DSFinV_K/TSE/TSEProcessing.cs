namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>Work with the technical security device (TSE) and its results.</summary>
    public partial class TSEProcessing
    {
        /// <summary>The data exported from the TSE.</summary>
        public class TSEDataExportResult
        {
            /// <summary>The TSE's TAR archive.</summary>
            public byte[] ExportData { get; set; }
        }
    }
}

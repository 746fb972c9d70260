namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Exportdaten (TAR) der Epson-TSE.
    /// </summary>
    public class EpsonTSE_ExportResult
    {
        public byte[] ExportData { get; set; }

        public bool Success { get; set; }

        public string FirstError { get; set; }
    }
}

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Daten der TSE für Belege und Exporte.
    /// </summary>
    public class TSEData
    {
        public string CertificateB64 { get; set; }

        public TSESettings.TSESignatureAlgorithmEnum SignatureAlgorithm { get; set; }

        public string SignatureAlgorithmString { get; set; }

        public string SerialB64 { get; set; }

        public string PublicKeyB64 { get; set; }

        public string LogTimeFormat { get; set; }

        /// <summary>
        /// When unset, this is UTF8, the first member, and SignatureAlgorithm is likewise Unknown.
        /// </summary>
        public TSESettings.TSEEncodingEnum Encoding { get; set; }
    }
}

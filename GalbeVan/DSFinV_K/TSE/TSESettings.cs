namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Einstellungen und Werte der TSE.
    /// </summary>
    public class TSESettings
    {
        public enum TSESignatureAlgorithmEnum
        {
            Unknown,
            EcdsaPlainSHA256,
            EcdsaPlainSHA384,
            EcdsaPlainSHA512,
        }

        public enum TSEEncodingEnum
        {
            UTF8,
            ASCII,
        }

        /// <summary>
        /// Der Signaturalgorithmus zum Text der TSE (z.B. "ecdsa-plain-SHA256").
        /// </summary>
        public static TSESignatureAlgorithmEnum GetTSESignatureAlgorithmEnum(string algorithm)
        {
            switch (algorithm?.ToLowerInvariant())
            {
                case "ecdsa-plain-sha256":
                    return TSESignatureAlgorithmEnum.EcdsaPlainSHA256;
                case "ecdsa-plain-sha384":
                    return TSESignatureAlgorithmEnum.EcdsaPlainSHA384;
                case "ecdsa-plain-sha512":
                    return TSESignatureAlgorithmEnum.EcdsaPlainSHA512;
            }

            return TSESignatureAlgorithmEnum.Unknown;
        }
    }
}

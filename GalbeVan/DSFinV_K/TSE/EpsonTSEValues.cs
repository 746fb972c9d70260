namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>Values of the Epson TSE.</summary>
    public static partial class EpsonTSEValues
    {
        /// <summary>Benutzer der Epson-TSE.</summary>
        public enum EpsonTSE_UserEnum
        {
            Unauthenticated,
            Admin,
            TimeAdmin,
        }
    }
}

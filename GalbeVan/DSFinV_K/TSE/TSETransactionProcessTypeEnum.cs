namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Vorgangstyp einer TSE-Transaktion (DSFinV-K).
    /// </summary>
    public enum TSETransactionProcessTypeEnum
    {
        Kassenbeleg,
        Bestellung,
        SonstigerVorgang,
    }
}

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Daten einer gestarteten TSE-Transaktion, die dem Abschluss beigegeben werden.
    /// </summary>
    public class StartedTSETransaction
    {
    }
}

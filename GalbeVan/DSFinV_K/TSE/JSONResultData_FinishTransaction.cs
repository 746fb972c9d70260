namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Antwort auf FinishTransaction der TSE im Drucker: dieselben Angaben wie bei StartTransaction.
    /// </summary>
    public class JSONResultData_FinishTransaction : JSONResultData_StartTransaction
    {
    }
}

namespace GalbeVan.CashEquipment.ECCardReader
{
    /// <summary>Reports a log line of the card terminal link.</summary>
    public delegate void OnLogDataDelegate(ECCardReaderManager.LogDataEventArgs e);
}

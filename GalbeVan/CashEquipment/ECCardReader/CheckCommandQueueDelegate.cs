namespace GalbeVan.CashEquipment.ECCardReader
{
    /// <summary>Sends the next queued command to the card terminal, if any.</summary>
    public delegate void CheckCommandQueueDelegate();
}

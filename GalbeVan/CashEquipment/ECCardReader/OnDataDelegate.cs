namespace GalbeVan.CashEquipment.ECCardReader
{
    /// <summary>Reports bytes read from or written to the card terminal.</summary>
    public delegate void OnDataDelegate(ECCardReaderManager.DataEventArgs e);
}

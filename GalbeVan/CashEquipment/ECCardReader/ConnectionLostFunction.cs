namespace GalbeVan.CashEquipment.ECCardReader
{
    /// <summary>Called when a device link is found lost.</summary>
    public delegate void ConnectionLostFunction();
}

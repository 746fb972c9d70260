namespace GalbeVan.CashEquipment.ECCardReader
{
    /// <summary>Parses the bytes received so far; returns how many it consumed (0: the message is not complete yet).</summary>
    public delegate int ParseReceivedDataDelegate(byte[] data);
}

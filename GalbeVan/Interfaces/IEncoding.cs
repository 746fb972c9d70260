namespace GalbeVan.Interfaces
{
    /// <summary>Text decoding done by the platform.</summary>
    public interface IEncoding
    {
        string ASCIIGetString(byte[] data, int index, int count);
    }
}

namespace GalbeVan.Interfaces
{
    /// <summary>Hashing, sales-counter encryption and key derivation for receipt signing.</summary>
    public interface IReceiptSigningCrypting
    {
        byte[] GetSha256Hash(byte[] input);

        byte[] GetSalesCounterEncryptionIV(string cashID, string receiptNumber);

        byte[] Encrypt(byte[] data, byte[] IV, byte[] aesKey);

        byte[] DeriveKeyMaterial(string password, string salt, int iterations, int hashByteSize);
    }
}

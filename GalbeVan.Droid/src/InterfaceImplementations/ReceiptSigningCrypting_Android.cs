/*
 * Provides the cryptographic building blocks used for receipts: SHA-256 hashing, an IV derived
 * from cash and receipt identifiers, AES in counter mode, and PBKDF2 key derivation over
 * HMAC-SHA256. The IV method builds on the hash method and yields 16 bytes, one AES block, as
 * Encrypt needs. Encrypt and DeriveKeyMaterial return null on failure instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.IO;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using SHA256 = System.Security.Cryptography.SHA256;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.ReceiptSigningCrypting_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class ReceiptSigningCrypting_Android : GalbeVan.Interfaces.IReceiptSigningCrypting
    {
        #region --- SHA 256 ---
        /// <summary>
        /// A new SHA256 instance is created per call, so concurrent calls share no hash state; the
        /// result is 32 bytes.
        /// </summary>
        public byte[] GetSha256Hash(byte[] input)
        {
            byte[] resultBytes;

            using (SHA256 mySHA256 = SHA256.Create())
            {
                resultBytes = mySHA256.ComputeHash(input);
            }

            return resultBytes;
        }
        #endregion --- SHA 256 ---

        #region ---Encryption related Methods---

        #region --- GetSalesCounterEncryptionIV ---
        /// <summary>
        /// Derive IV bytes
        /// </summary>
        /// <param name="cashID">Cash identification</param>
        /// <param name="receiptNumber">Number to derive</param>
        /// <returns>IV bytes</returns>
        public byte[] GetSalesCounterEncryptionIV(string cashID, string receiptNumber)
        {
            // The two strings are joined with no separator and hashed as UTF-8. For example, cash
            // ID "K1" and receipt "42" hash "K142", and bytes 0 to 15 of the 32-byte hash are
            // kept.
            string s = cashID + receiptNumber;
            byte[] data = Encoding.UTF8.GetBytes(s);
            byte[] shaResult16Bytes =
                (new List<byte>(GetSha256Hash(data))
                     .GetRange(0, 16))
                     .ToArray();

            return shaResult16Bytes;
        }
        #endregion --- GetSalesCounterEncryptionIV ---

        #region --- EncryptSalesCounter ---

        /// <summary>
        /// CTR mode needs no padding, so the output is as long as the input. The key must be 16, 24
        /// or 32 bytes and the IV 16 bytes, otherwise Init throws and null is returned.
        /// </summary>
        public byte[] Encrypt(
            byte[]  data,
            byte[]  IV,
            byte[]  aesKey)
        {
            byte[] returnDataBytes = null;

            Org.BouncyCastle.Crypto.IBufferedCipher cipher;
            cipher = CipherUtilities.GetCipher("AES/CTR/NoPadding"); // besorgt den KeyCipher

            try
            {
                ParametersWithIV parms = new ParametersWithIV(new KeyParameter(aesKey), IV);
                cipher.Init(true, parms); // Intialperameter init
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("ReceiptSigningCrypting_Android.Encrypt -1-: " + ex.Message);
                return null;
            }

            try
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    // The stream gets only a write cipher, with null for the read side, so writing
                    // runs the data through the encryptor into the memory stream.
                    using (Org.BouncyCastle.Crypto.IO.CipherStream csEncrypt =
                         new Org.BouncyCastle.Crypto.IO.CipherStream(memStream, null, cipher))
                    {
                        csEncrypt.Write(data, 0, data.Length);
                    }

                    // Closing the cipher stream emits the last partial block, so the buffer
                    // holds the full ciphertext only now.
                    returnDataBytes = memStream.ToArray();  // Stream in Bytes umwandeln
                }
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("ReceiptSigningCrypting_Android.Encrypt -2-: " + ex.Message);
                returnDataBytes = null;
            }

            return returnDataBytes;
        }
        #endregion --- EncryptSalesCounter ---
        #endregion --- Encryption related methods ---

        #region-------------------- Derive keymaterial --------------------
        /// <summary>
        /// Derives hashByteSize bytes with PBKDF2 over HMAC-SHA256, taking the salt as UTF-8 bytes.
        /// The length is requested in bits, so 32 becomes 256 bits and a 32-byte key. Any
        /// exception, including a null password or salt, yields null.
        /// </summary>
        public byte[] DeriveKeyMaterial(
            string  password,
            string  salt,
            int     iterations,
            int     hashByteSize)
        {
            try
            {
                Pkcs5S2ParametersGenerator generator = new Pkcs5S2ParametersGenerator(new Sha256Digest());
                generator.Init(Pkcs5S2ParametersGenerator.Pkcs5PasswordToBytes(password.ToCharArray()),
                               Encoding.UTF8.GetBytes(salt), iterations);
                return ((KeyParameter)generator.GenerateDerivedMacParameters(hashByteSize * 8)).GetKey();
            }
            catch (Exception ex)
            {
                string info = ex.Message;
                return null;
            }
        }
        #endregion-------------------- Derive keymaterial --------------------
    }
}

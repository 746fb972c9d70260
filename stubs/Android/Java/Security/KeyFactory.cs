// Stand-in for java.security (KeyFactory, Signature, public keys): RSA keys and SHA1withRSA signatures
// through System.Security.Cryptography.
using System;
using System.Security.Cryptography;
using Android.Runtime;

namespace Java.Security
{
    public interface IPublicKey
    {
    }

    public class GeneralSecurityException : Java.Lang.Exception
    {
        public GeneralSecurityException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }
    }

    public class NoSuchAlgorithmException : GeneralSecurityException
    {
    }

    public class KeyFactory : Java.Lang.Object
    {
        public static KeyFactory GetInstance(string algorithm)
        {
            // The name is matched case-sensitively here, unlike Java's provider lookup.
            if (algorithm != "RSA")
            {
                throw new NoSuchAlgorithmException();
            }
            return new KeyFactory();
        }

        /// <summary>An RSA public key from its X.509 (SubjectPublicKeyInfo) encoding.</summary>
        public IPublicKey GeneratePublic(Spec.IKeySpec keySpec)
        {
            var rsa = RSA.Create();
            rsa.ImportSubjectPublicKeyInfo(((Spec.X509EncodedKeySpec)keySpec).GetEncoded(), out _);
            return new RsaPublicKey(rsa);
        }
    }

    internal class RsaPublicKey : IPublicKey
    {
        public RsaPublicKey(RSA rsa)
        {
            Rsa = rsa;
        }

        public RSA Rsa { get; }
    }

    public class Signature : Java.Lang.Object
    {
        private RSA m_Key;
        private readonly System.IO.MemoryStream m_Data = new System.IO.MemoryStream();

        public static Signature GetInstance(string algorithm)
        {
            if (algorithm != "SHA1withRSA")
            {
                throw new NoSuchAlgorithmException();
            }
            return new Signature();
        }

        public void InitVerify(IPublicKey publicKey)
        {
            m_Key = ((RsaPublicKey)publicKey).Rsa;
            m_Data.SetLength(0);
        }

        public void Update(byte[] data)
        {
            m_Data.Write(data, 0, data.Length);
        }

        public bool Verify(byte[] signature)
        {
            // The data stays after verifying here, while Java resets to the state right after
            // InitVerify.
            return m_Key.VerifyData(m_Data.ToArray(), signature, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
        }
    }
}

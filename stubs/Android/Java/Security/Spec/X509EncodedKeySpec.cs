// Stand-in for java.security.spec.X509EncodedKeySpec: a public key in its X.509 encoding.
namespace Java.Security.Spec
{
    public interface IKeySpec
    {
    }

    public class X509EncodedKeySpec : Java.Lang.Object, IKeySpec
    {
        private readonly byte[] m_Encoded;

        public X509EncodedKeySpec(byte[] encodedKey)
        {
            m_Encoded = encodedKey;
        }

        public byte[] GetEncoded()
        {
            return m_Encoded;
        }
    }
}

// Stand-in for PCLCrypto (its work is done by System.Security.Cryptography): the app imports the
// namespace but calls none of its members, and a namespace exists only with a type in it.
namespace PCLCrypto
{
    internal static class NamespaceMarker
    {
    }
}

/*
 * Decodes a byte range as ASCII text through .NET's Encoding.ASCII, registered as the Android
 * IEncoding service.
 */
using System.Text;
using GalbeVan.Interfaces;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.Encoding_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class Encoding_Android : IEncoding
    {
        public string ASCIIGetString(byte[] data, int index, int count)
        {
            return Encoding.ASCII.GetString(data, index, count);
        }
    }
}

using System;
using System.Security.Cryptography;
using System.Text;

namespace GalbeVan.Droid.Helpers
{
    /// <summary>Helpers of the Android app.</summary>
    public static class CommonFunctions
    {
        /// <summary>
        /// MD5 of the UTF-8 text as hex digits, without dashes if removeDashes is set ("" for an
        /// empty text).
        /// </summary>
        public static string GetMD5Hash(string input, bool removeDashes)
        {
            if (String.IsNullOrEmpty(input))
                return String.Empty;

            string hash = BitConverter.ToString(MD5.HashData(Encoding.UTF8.GetBytes(input)));
            return removeDashes ? hash.Replace("-", "") : hash;
        }
    }
}

namespace CommonFunctions
{
    /// <summary>Decryption of the keys the app keeps hidden.</summary>
    public static class Crypt
    {
        /// <summary>The hidden keys stay hidden here: no decoder is written, the text is handed back as it is.</summary>
        public static string DecryptString(string text, string key1, string key2)
        {
            return text;
        }
    }
}

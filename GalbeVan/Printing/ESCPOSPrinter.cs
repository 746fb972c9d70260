namespace GalbeVan.Printing
{
    /// <summary>ESC/POS printer commands.</summary>
    public static class ESCPOSPrinter
    {
        /// <summary>
        /// Line feed: prints what is in the printer's buffer and moves the paper on by one line.
        /// </summary>
        public const byte Command_LineFeed = 0x0A;
    }
}

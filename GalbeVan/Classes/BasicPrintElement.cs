namespace GalbeVan.Classes
{
    /// <summary>An element of a printed document.</summary>
    public class BasicPrintElement
    {
        /// <summary>
        /// The members take the values 0 and 1 in declared order. Reordering changes any stored
        /// numbers.
        /// </summary>
        public enum BarcodeTypeEnum
        {
            CODE39,
            EAN13
        }

        public enum AlignEnum
        {
            Left,
            Center,
            Right
        }

        public AlignEnum Align { get; set; }
    }
}

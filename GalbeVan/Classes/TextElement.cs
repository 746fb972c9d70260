namespace GalbeVan.Classes
{
    /// <summary>A line of text in a printed document, with its emphasis, underline and width factor.</summary>
    public class TextElement : BasicPrintElement
    {
        public string Text { get; set; }

        public bool Emphase { get; set; }

        public bool Underline { get; set; }

        public int SizeWidth { get; set; } = 1;
    }
}

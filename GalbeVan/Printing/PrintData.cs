using System.Collections.Generic;
using GalbeVan.Classes;

namespace GalbeVan.Printing
{
    /// <summary>A document for the system printer: its name and its text lines.</summary>
    public class PrintData
    {
        public string DocumentName { get; set; }

        public List<TextElement> TextElements { get; set; } = new List<TextElement>();
    }
}

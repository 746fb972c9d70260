using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using GalbeVan.Classes;

namespace GalbeVan.Printing
{
    /// <summary>Lays out a document as HTML for the system printer.</summary>
    public static class PrintHTMLCreation
    {
        public class PrintHTMLCreationResult
        {
            public string HTML { get; set; }

            public string DocumentName { get; set; }
        }

        /// <summary>One HTML page for the document: its lines with their alignment, emphasis, underline and width, inside the margins (px).</summary>
        public static Task<List<PrintHTMLCreationResult>> CreatePrintHTML(PrintData data, int leftMargin, int topMargin, int rightMargin)
        {
            StringBuilder html = new StringBuilder();
            // The document name is HTML-encoded, so characters such as < or & in it cannot break
            // the title or the markup around it.
            html.Append("<!DOCTYPE html><html><head><meta charset=\"UTF-8\"><title>" + WebUtility.HtmlEncode(data.DocumentName) + "</title></head>");
            // CSS margin order is top, right, bottom, left, so the bottom margin is always 0px
            // whatever the caller passes.
            html.Append("<body style=\"margin: " + topMargin + "px " + rightMargin + "px 0px " + leftMargin + "px; font-family: monospace;\">");
            foreach (TextElement element in data.TextElements)
            {
                // Any alignment other than Center or Right, including values added to the enum
                // later, is laid out left.
                string align = element.Align == BasicPrintElement.AlignEnum.Center ? "center" : (element.Align == BasicPrintElement.AlignEnum.Right ? "right" : "left");
                // Any SizeWidth above 1 gives the same 200% size, so widths 2 and 3 look alike.
                // pre-wrap keeps runs of spaces used to pad columns and still wraps long lines.
                html.Append("<div style=\"text-align: " + align + ";"
                    + (element.Emphase ? " font-weight: bold;" : "")
                    + (element.Underline ? " text-decoration: underline;" : "")
                    + (element.SizeWidth > 1 ? " font-size: 200%;" : "")
                    + " white-space: pre-wrap;\">" + WebUtility.HtmlEncode(element.Text) + "</div>");
            }
            html.Append("</body></html>");

            // There is always exactly one page, even when TextElements is empty; that page then
            // holds an empty body.
            List<PrintHTMLCreationResult> results = new List<PrintHTMLCreationResult>()
            {
                new PrintHTMLCreationResult() { HTML = html.ToString(), DocumentName = data.DocumentName }
            };
            // All the work is done synchronously, so the returned task is already complete.
            return Task.FromResult(results);
        }
    }
}

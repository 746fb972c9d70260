using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GalbeVan.Classes;

namespace GalbeVan.GDPdUExport
{
    /// <summary>The receipts of a range as audit data for the tax authorities (GDPdU: index.xml and CSV tables).</summary>
    public static class GDPDUExport_GalbeVan
    {
        static readonly CultureInfo s_German = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>
        /// Builds INDEX.XML (describing both tables), Receipts.csv (one line per receipt with gross
        /// and net/tax per VAT rate of taxes) and ReceiptPositions.csv (one line per position); each
        /// CSV starts with its column line. Values: ';' separated, ',' decimal symbol, local times.
        /// </summary>
        public static void GetGDPdUExportFileContents(DateTime fromUTC, DateTime toUTC, List<ReceiptData> receipts, List<ReceiptTaxData> taxes, out string filesIndexContents, out List<string> receiptsCSVLines, out List<string> receiptPositionsCSVLines)
        {
            // Only rates that occur in taxes get columns, in ascending order. For example, rates 7
            // and 19 give "Netto 7%;USt 7%;Netto 19%;USt 19%".
            var rates = taxes.Select(t => t.TaxRate).Distinct().OrderBy(r => r).ToList();

            var receiptColumns = new List<string>() { "Belegnummer", "Datum", "Uhrzeit", "Brutto" };
            foreach (var rate in rates)
            {
                // "0.##" drops trailing zeros and uses a comma: 19 gives "19" and 5.5 gives "5,5".
                receiptColumns.Add("Netto " + rate.ToString("0.##", s_German) + "%");
                receiptColumns.Add("USt " + rate.ToString("0.##", s_German) + "%");
            }
            var positionColumns = new List<string>() { "Belegnummer", "Position", "Artikel", "Menge", "Einzelpreis", "Gesamtpreis", "Steuersatz" };

            receiptsCSVLines = new List<string>() { string.Join(";", receiptColumns) };
            receiptPositionsCSVLines = new List<string>() { string.Join(";", positionColumns) };
            foreach (var receipt in receipts)
            {
                var localTime = CommonFunctions.Convert.ConvertUTCToLocalTime(receipt.TimeStampUTC);
                var line = new List<string>() { receipt.Id.ToString(), localTime.ToString("dd.MM.yyyy"), localTime.ToString("HH:mm:ss"), receipt.TotalAmount.ToString("0.00", s_German) };
                foreach (var rate in rates)
                {
                    // A receipt with no tax row for a rate gets 0,00 in both of that rate's
                    // columns, so every line keeps the header's column count.
                    var tax = taxes.FirstOrDefault(t => t.ReceiptId == receipt.Id && t.TaxRate == rate);
                    line.Add((tax?.Net ?? 0).ToString("0.00", s_German));
                    line.Add((tax?.Tax ?? 0).ToString("0.00", s_German));
                }
                receiptsCSVLines.Add(string.Join(";", line));

                int number = 0;
                // Null Positions yields no lines. Position numbers restart at 1 for each receipt.
                foreach (var position in receipt.Positions ?? new List<ReceiptPositionData>())
                {
                    // The total is computed here rather than read; for example, quantity 3 at 2,50
                    // gives "7,50".
                    receiptPositionsCSVLines.Add(receipt.Id + ";" + (++number) + ";" + position.ArticleName + ";" + position.Quantity.ToString("0.###", s_German) + ";" + position.UnitPrice.ToString("0.00", s_German) + ";"
                        + (position.Quantity * position.UnitPrice).ToString("0.00", s_German) + ";" + position.TaxRate.ToString("0.##", s_German));
                }
            }

            // The validity range uses the local dates of fromUTC and toUTC.
            string from = CommonFunctions.Convert.ConvertUTCToLocalTime(fromUTC).ToString("dd.MM.yyyy");
            string to = CommonFunctions.Convert.ConvertUTCToLocalTime(toUTC).ToString("dd.MM.yyyy");
            var xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<!DOCTYPE DataSet SYSTEM \"gdpdu-01-09-2004.dtd\">\r\n<DataSet>\r\n<Version>1.0</Version>\r\n");
            xml.Append("<DataSupplier><Name>" + ObjectManagers.ObjMngLicense.Instance.GetProductNameString() + "</Name><Location></Location><Comment>GDPdU</Comment></DataSupplier>\r\n<Media>\r\n<Name>GDPdU</Name>\r\n");
            AppendTable(xml, "Receipts.csv", "Belege", from, to, receiptColumns);
            AppendTable(xml, "ReceiptPositions.csv", "Belegpositionen", from, to, positionColumns);
            xml.Append("</Media>\r\n</DataSet>\r\n");
            filesIndexContents = xml.ToString();
        }

        /// <summary>
        /// The column names come from the same lists as the CSV header lines, so the index and the
        /// files always agree. The decimal and grouping symbols match de-DE, and the record
        /// delimiter is a line feed.
        /// </summary>
        static void AppendTable(StringBuilder xml, string url, string name, string from, string to, List<string> columns)
        {
            xml.Append("<Table><URL>").Append(url).Append("</URL><Name>").Append(name).Append("</Name>");
            xml.Append("<Validity><Range><From>").Append(from).Append("</From><To>").Append(to).Append("</To></Range><Format>DD.MM.YYYY</Format></Validity>");
            xml.Append("<UTF8/><DecimalSymbol>,</DecimalSymbol><DigitGroupingSymbol>.</DigitGroupingSymbol><VariableLength><ColumnDelimiter>;</ColumnDelimiter><RecordDelimiter>&#10;</RecordDelimiter>");
            foreach (var column in columns)
            {
                xml.Append("<VariableColumn><Name>").Append(column).Append("</Name><AlphaNumeric/></VariableColumn>");
            }
            xml.Append("</VariableLength></Table>\r\n");
        }
    }
}

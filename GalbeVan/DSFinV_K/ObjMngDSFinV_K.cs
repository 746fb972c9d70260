using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using global::DSFinV_K;

namespace GalbeVan.DSFinV_K
{
    /// <summary>Builds the files of the DSFinV-K export.</summary>
    public partial class ObjMngDSFinV_K
    {
        /// <summary>The contents of all files of a DSFinV-K export.</summary>
        public class DSFinVKExport_FileContents
        {
            public string Stamm_Abschluss_Contents { get; set; }
            public string Stamm_Agenturen_Contents { get; set; }
            public string Stamm_Kassen_Contents { get; set; }
            public string Stamm_Orte_Contents { get; set; }
            public string Stamm_Terminals_Contents { get; set; }
            public string Stamm_TSE_Contents { get; set; }
            public string Stamm_USt_Contents { get; set; }
            public string TSETransaktionen_Contents { get; set; }
            public string Kassenabschluss_Zahlarten_Contents { get; set; }
            public string Kassenabschluss_Waehrungen_Contents { get; set; }
            public string Kassenabschluss_GeschaeftsvorfallTypen_Contents { get; set; }
            public string BonKopf_Contents { get; set; }
            public string BonKopf_Abrechnungskreis_Contents { get; set; }
            public string BonKopf_USt_Contents { get; set; }
            public string BonKopf_Zahlarten_Contents { get; set; }
            public string BonPos_Contents { get; set; }
            public string BonPos_Preisfindung_Contents { get; set; }
            public string BonPos_USt_Contents { get; set; }
            public string BonPos_Zusatzinfo_Contents { get; set; }
            public string Bon_Referenzen_Contents { get; set; }
            public string IndexXML_Contents { get; set; }
            public string ExportTimespanFile_Filename { get; set; }
            public string ExportTimespanFile_Contents { get; set; }
        }

        /// <summary>
        /// Every table begins with these key columns, and each constant ends with ';' so it can be
        /// prefixed directly. The Bonpos header starts with
        /// Z_KASSE_ID;Z_ERSTELLUNG;Z_NR;BON_ID;POS_ZEILE;GUTSCHEIN_NR.
        /// </summary>
        const string c_Closing = "Z_KASSE_ID;Z_ERSTELLUNG;Z_NR;";
        const string c_Receipt = c_Closing + "BON_ID;";
        const string c_Line = c_Receipt + "POS_ZEILE;";

        /// <summary>The tables of the DSFinV-K with their columns, in the order of the standard.</summary>
        static readonly (string FileName, string Name, string Columns)[] s_Tables =
        {
            (DSFinV_K_Export.FileName_Bonpos, "Bonpos", c_Line + "GUTSCHEIN_NR;ARTIKELTEXT;POS_TERMINAL_ID;GV_TYP;GV_NAME;INHAUS;P_STORNO;AGENTUR_ID;ART_NR;GTIN;WARENGR_ID;WARENGR;MENGE;FAKTOR;EINHEIT;STK_BR"),
            (DSFinV_K_Export.FileName_Bonpos_USt, "Bonpos_USt", c_Line + "UST_SCHLUESSEL;POS_BRUTTO;POS_NETTO;POS_UST"),
            (DSFinV_K_Export.FileName_Bonpos_Preisfindung, "Bonpos_Preisfindung", c_Line + "TYP;UST_SCHLUESSEL;PF_BRUTTO;PF_NETTO;PF_UST"),
            (DSFinV_K_Export.FileName_Bonpos_Zusatzinfo, "Bonpos_Zusatzinfo", c_Line + "ZI_ART_NR;ZI_GTIN;ZI_NAME;ZI_WARENGR_ID;ZI_WARENGR;ZI_MENGE;ZI_FAKTOR;ZI_EINHEIT;ZI_UST_SCHLUESSEL;ZI_BASISPREIS_BRUTTO;ZI_BASISPREIS_NETTO;ZI_BASISPREIS_UST"),
            (DSFinV_K_Export.FileName_Bonkopf, "Bonkopf", c_Receipt + "BON_NR;BON_TYP;BON_NAME;TERMINAL_ID;BON_STORNO;BON_START;BON_ENDE;BEDIENER_ID;BEDIENER_NAME;UMS_BRUTTO;KUNDE_NAME;KUNDE_ID;KUNDE_TYP;KUNDE_STRASSE;KUNDE_PLZ;KUNDE_ORT;KUNDE_LAND;KUNDE_USTID;BON_NOTIZ"),
            (DSFinV_K_Export.FileName_Bonkopf_USt, "Bonkopf_USt", c_Receipt + "UST_SCHLUESSEL;BON_BRUTTO;BON_NETTO;BON_UST"),
            (DSFinV_K_Export.FileName_Bonkopf_Abrechnungskreis, "Bonkopf_AbrKreis", c_Receipt + "ABRECHNUNGSKREIS"),
            (DSFinV_K_Export.FileName_Bonkopf_Zahlarten, "Bonkopf_Zahlarten", c_Receipt + "ZAHLART_TYP;ZAHLART_NAME;ZAHLWAEH_CODE;ZAHLWAEH_BETRAG;BASISWAEH_BETRAG"),
            (DSFinV_K_Export.FileName_Bon_Referenzen, "Bon_Referenzen", c_Receipt + "POS_ZEILE;REF_TYP;REF_NAME;REF_DATUM;REF_KASSE_ID;REF_Z_NR;REF_BON_ID"),
            (DSFinV_K_Export.FileName_TSETransaktionen, "TSE_Transaktionen", c_Receipt + "TSE_ID;TSE_TANR;TSE_TA_START;TSE_TA_ENDE;TSE_TA_VORGANGSART;TSE_TA_SIGZ;TSE_TA_SIG;TSE_TA_FEHLER;TSE_VORGANGSDATEN"),
            (DSFinV_K_Export.FileName_Stamm_Abschluss, "Stamm_Abschluss", c_Closing + "Z_BUCHUNGSTAG;TAXONOMIE_VERSION;Z_START_ID;Z_ENDE_ID;NAME;STRASSE;PLZ;ORT;LAND;STNR;USTID;Z_SE_ZAHLUNGEN;Z_SE_BARZAHLUNGEN"),
            (DSFinV_K_Export.FileName_Stamm_Orte, "Stamm_Orte", c_Closing + "LOC_NAME;LOC_STRASSE;LOC_PLZ;LOC_ORT;LOC_LAND;LOC_USTID"),
            (DSFinV_K_Export.FileName_Stamm_Kassen, "Stamm_Kassen", c_Closing + "KASSE_BRAND;KASSE_MODELL;KASSE_SERIENNR;KASSE_SW_BRAND;KASSE_SW_VERSION;KASSE_BASISWAEH_CODE;KEINE_UST_ZUORDNUNG"),
            (DSFinV_K_Export.FileName_Stamm_Terminals, "Stamm_Terminals", c_Closing + "TERMINAL_ID;TERMINAL_BRAND;TERMINAL_MODELL;TERMINAL_SERIENNR;TERMINAL_SW_BRAND;TERMINAL_SW_VERSION"),
            (DSFinV_K_Export.FileName_Stamm_Agenturen, "Stamm_Agenturen", c_Closing + "AGENTUR_ID;AGENTUR_NAME;AGENTUR_STRASSE;AGENTUR_PLZ;AGENTUR_ORT;AGENTUR_LAND;AGENTUR_STNR;AGENTUR_USTID"),
            (DSFinV_K_Export.FileName_Stamm_USt, "Stamm_USt", c_Closing + "UST_SCHLUESSEL;UST_SATZ;UST_BESCHR"),
            (DSFinV_K_Export.FileName_Stamm_TSE, "Stamm_TSE", c_Closing + "TSE_ID;TSE_SERIAL;TSE_SIG_ALGO;TSE_ZEITFORMAT;TSE_PD_ENCODING;TSE_PUBLIC_KEY;TSE_ZERTIFIKAT_I;TSE_ZERTIFIKAT_II"),
            (DSFinV_K_Export.FileName_Geschaeftsvorfalltyp, "Z_GV_Typ", c_Closing + "GV_TYP;GV_NAME;AGENTUR_ID;UST_SCHLUESSEL;Z_UMS_BRUTTO;Z_UMS_NETTO;Z_UST"),
            (DSFinV_K_Export.FileName_Zahlart, "Z_Zahlart", c_Closing + "ZAHLART_TYP;ZAHLART_NAME;Z_ZAHLART_BETRAG"),
            (DSFinV_K_Export.FileName_Waehrung, "Z_Waehrungen", c_Closing + "ZAHLART_WAEH;ZAHLART_BETRAG_WAEH"),
        };

        /// <summary>
        /// Builds every table as CSV (header line, then one line per row; ';' separated, text in quotes,
        /// CRLF), the index.xml describing them and a file naming the exported time span. A row whose
        /// column count does not fit its table is left out and named in errString.
        /// </summary>
        public static DSFinVKExport_FileContents GetDSFinVKExportFilesContents(AllDSFinVKExportData data, out string errString)
        {
            // errString stays null only when data is present and every row fits its table.
            errString = null;
            // Null data yields no files at all, only the error.
            if (data == null)
            {
                errString = "DSFinV-K: no export data";
                return null;
            }

            var errors = new List<string>();
            var contents = new Dictionary<string, string>();
            foreach (var table in s_Tables)
            {
                // Columns has no trailing ';', so splitting gives the exact column count.
                // Bonkopf_AbrKreis gives Z_KASSE_ID;Z_ERSTELLUNG;Z_NR;BON_ID;ABRECHNUNGSKREIS,
                // which is 5 columns.
                var columns = table.Columns.Split(';');
                // The header line is written unquoted. Only data values get quotes.
                var csv = new StringBuilder(table.Columns + "\r\n");
                // A missing key, a null Rows or a null list still produces a header-only file.
                // Every table thus always gets an entry.
                if (data.Rows != null && data.Rows.TryGetValue(table.FileName, out var rows) && rows != null)
                {
                    for (int i = 0; i < rows.Count; i++)
                    {
                        // A null row or one with the wrong count is skipped and reported with a
                        // 1-based index. A 4-value row at index 2 of allocation_groups.csv reports
                        // "row 3: 4 of 5 columns".
                        if (rows[i] == null || rows[i].Length != columns.Length)
                        {
                            errors.Add(table.FileName + " row " + (i + 1) + ": " + (rows[i]?.Length ?? 0) + " of " + columns.Length + " columns");
                            continue;
                        }
                        // Every value is quoted and embedded quotes are doubled, so a"b becomes
                        // "a""b" and a ';' inside a value stays inside the quotes. null is written
                        // as "".
                        csv.Append(string.Join(";", rows[i].Select(v => "\"" + (v ?? "").Replace("\"", "\"\"") + "\""))).Append("\r\n");
                    }
                }
                // Filled for every entry of s_Tables, including tables without rows. The lookups
                // below rely on that.
                contents[table.FileName] = csv.ToString();
            }
            // The result is still returned when rows were skipped. Callers must check errString
            // even on a non-null result.
            if (errors.Count > 0)
                errString = string.Join(Environment.NewLine, errors);

            // The same from and to strings go into index.xml and Exportzeitraum.txt, so both files
            // state one identical span.
            string from = CommonFunctions.Convert.ConvertUTCToLocalTime(data.FromUTC).ToString("yyyy-MM-dd HH:mm:ss");
            string to = CommonFunctions.Convert.ConvertUTCToLocalTime(data.ToUTC).ToString("yyyy-MM-dd HH:mm:ss");

            // Each key exists only because the loop covered every table in s_Tables. A file name
            // used here but absent from s_Tables throws KeyNotFoundException.
            return new DSFinVKExport_FileContents()
            {
                Stamm_Abschluss_Contents = contents[DSFinV_K_Export.FileName_Stamm_Abschluss],
                Stamm_Agenturen_Contents = contents[DSFinV_K_Export.FileName_Stamm_Agenturen],
                Stamm_Kassen_Contents = contents[DSFinV_K_Export.FileName_Stamm_Kassen],
                Stamm_Orte_Contents = contents[DSFinV_K_Export.FileName_Stamm_Orte],
                Stamm_Terminals_Contents = contents[DSFinV_K_Export.FileName_Stamm_Terminals],
                Stamm_TSE_Contents = contents[DSFinV_K_Export.FileName_Stamm_TSE],
                Stamm_USt_Contents = contents[DSFinV_K_Export.FileName_Stamm_USt],
                TSETransaktionen_Contents = contents[DSFinV_K_Export.FileName_TSETransaktionen],
                Kassenabschluss_Zahlarten_Contents = contents[DSFinV_K_Export.FileName_Zahlart],
                Kassenabschluss_Waehrungen_Contents = contents[DSFinV_K_Export.FileName_Waehrung],
                Kassenabschluss_GeschaeftsvorfallTypen_Contents = contents[DSFinV_K_Export.FileName_Geschaeftsvorfalltyp],
                BonKopf_Contents = contents[DSFinV_K_Export.FileName_Bonkopf],
                BonKopf_Abrechnungskreis_Contents = contents[DSFinV_K_Export.FileName_Bonkopf_Abrechnungskreis],
                BonKopf_USt_Contents = contents[DSFinV_K_Export.FileName_Bonkopf_USt],
                BonKopf_Zahlarten_Contents = contents[DSFinV_K_Export.FileName_Bonkopf_Zahlarten],
                BonPos_Contents = contents[DSFinV_K_Export.FileName_Bonpos],
                BonPos_Preisfindung_Contents = contents[DSFinV_K_Export.FileName_Bonpos_Preisfindung],
                BonPos_USt_Contents = contents[DSFinV_K_Export.FileName_Bonpos_USt],
                BonPos_Zusatzinfo_Contents = contents[DSFinV_K_Export.FileName_Bonpos_Zusatzinfo],
                Bon_Referenzen_Contents = contents[DSFinV_K_Export.FileName_Bon_Referenzen],
                IndexXML_Contents = GetIndexXML(from, to),
                ExportTimespanFile_Filename = "Exportzeitraum.txt",
                ExportTimespanFile_Contents = from + " - " + to,
            };
        }

        /// <summary>The index.xml (GDPdU description standard) of all tables: text columns, ';' separated, CRLF lines.</summary>
        static string GetIndexXML(string from, string to)
        {
            var xml = new StringBuilder();
            // Declares the document as UTF-8, matching the <UTF8/> flag in each Table entry.
            xml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<!DOCTYPE DataSet SYSTEM \"gdpdu-01-09-2004.dtd\">\r\n");
            xml.Append("<DataSet>\r\n<Version>1.0</Version>\r\n<DataSupplier><Name>" + ObjectManagers.ObjMngLicense.Instance.GetProductNameString() + "</Name><Location></Location><Comment>DSFinV-K</Comment></DataSupplier>\r\n<Media>\r\n<Name>DSFinV-K</Name>\r\n");
            // Writes one Table entry per s_Tables entry, in the same order. URL is the file name,
            // so it must match the files produced.
            foreach (var table in s_Tables)
            {
                xml.Append("<Table><URL>").Append(table.FileName).Append("</URL><Name>").Append(table.Name).Append("</Name>");
                xml.Append("<Validity><Range><From>").Append(from).Append("</From><To>").Append(to).Append("</To></Range></Validity>");
                // Describes the CSV written above: ';' columns, CRLF records and '"' around text.
                // A change in how rows or the header are written must be made here too.
                xml.Append("<UTF8/><DecimalSymbol>.</DecimalSymbol><DigitGroupingSymbol>,</DigitGroupingSymbol><VariableLength><ColumnDelimiter>;</ColumnDelimiter><RecordDelimiter>&#13;&#10;</RecordDelimiter><TextEncapsulator>\"</TextEncapsulator>");
                foreach (var column in table.Columns.Split(';'))
                {
                    // Every column is declared AlphaNumeric, so numeric values are described as
                    // text.
                    xml.Append("<VariableColumn><Name>").Append(column).Append("</Name><AlphaNumeric/></VariableColumn>");
                }
                xml.Append("</VariableLength></Table>\r\n");
            }
            xml.Append("</Media>\r\n</DataSet>\r\n");
            return xml.ToString();
        }
    }
}

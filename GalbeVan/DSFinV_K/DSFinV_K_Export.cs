namespace DSFinV_K
{
    /// <summary>The file names of the DSFinV-K tables (digital interface of the tax authorities for cash registers).</summary>
    public static class DSFinV_K_Export
    {
        /// <summary>
        /// These names are the keys of data.Rows and the URLs in index.xml. Renaming one changes
        /// both the row lookup and the exported file name.
        /// </summary>
        public const string FileName_Stamm_Abschluss = "cashpointclosing.csv";
        public const string FileName_Stamm_Orte = "location.csv";
        public const string FileName_Stamm_Kassen = "cashregister.csv";
        /// <summary>
        /// This is the file of the Stamm_Terminals table, although its name differs from the table
        /// name.
        /// </summary>
        public const string FileName_Stamm_Terminals = "slaves.csv";
        public const string FileName_Stamm_Agenturen = "pa.csv";
        public const string FileName_Stamm_USt = "vat.csv";
        public const string FileName_Stamm_TSE = "tse.csv";
        public const string FileName_Geschaeftsvorfalltyp = "businesscases.csv";
        public const string FileName_Zahlart = "payment.csv";
        public const string FileName_Waehrung = "cash_per_currency.csv";
        public const string FileName_Bonkopf = "transactions.csv";
        public const string FileName_Bonkopf_USt = "transactions_vat.csv";
        public const string FileName_Bonkopf_Abrechnungskreis = "allocation_groups.csv";
        public const string FileName_Bonkopf_Zahlarten = "datapayment.csv";
        public const string FileName_Bon_Referenzen = "references.csv";
        public const string FileName_TSETransaktionen = "transactions_tse.csv";
        public const string FileName_Bonpos = "lines.csv";
        public const string FileName_Bonpos_USt = "lines_vat.csv";
        public const string FileName_Bonpos_Preisfindung = "itemamounts.csv";
        public const string FileName_Bonpos_Zusatzinfo = "subitems.csv";
    }
}

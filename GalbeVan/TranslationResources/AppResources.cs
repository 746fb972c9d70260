namespace GalbeVan.TranslationResources
{
    /// <summary>The app's texts (German).</summary>
    public static partial class AppResources
    {
        public static string ok => "OK";
        public static string ja => "Ja";
        public static string nein => "Nein";
        public static string abbrechen => "Abbrechen";
        public static string es_ist_ein_fehler_aufgetreten => "Es ist ein Fehler aufgetreten.";
        public static string keine_daten => "Keine Daten vorhanden.";
        public static string speicherort_waehlen => "Speicherort wählen";
        public static string datev_export => "DATEV-Export";
        public static string fibuexport => "FiBu-Export";
        public static string fibu_export => "FiBu-Export";
        public static string quittungsexport => "Quittungsexport";
        public static string keine_csv_daten => "Keine CSV-Daten vorhanden.";
        public static string keine_tse_daten => "Keine TSE-Daten vorhanden.";
    }
}

namespace GalbeVan.TranslationResources
{
    /// <summary>The app's texts (German).</summary>
    public static partial class AppResources
    {
        /// <summary>
        /// Each property returns the same German literal on every call; nothing here is chosen by
        /// culture. A key's spelling need not match its text: die_tse_muss_neu_gemountet_werden
        /// reads "eingebunden".
        /// </summary>
        public static string ok => "OK";
        public static string ja => "Ja";
        public static string nein => "Nein";
        public static string abbrechen => "Abbrechen";
        public static string es_ist_ein_fehler_aufgetreten => "Es ist ein Fehler aufgetreten.";
        public static string keine_daten => "Keine Daten vorhanden.";
        public static string speicherort_waehlen => "Speicherort wählen";
        public static string datev_export => "DATEV-Export";
        /// <summary>
        /// fibuexport and fibu_export return the same text but are separate properties, so changing
        /// one does not change the other.
        /// </summary>
        public static string fibuexport => "FiBu-Export";
        public static string fibu_export => "FiBu-Export";
        public static string quittungsexport => "Quittungsexport";
        public static string keine_csv_daten => "Keine CSV-Daten vorhanden.";
        public static string keine_tse_daten => "Keine TSE-Daten vorhanden.";
        public static string bild_waehlen => "Bild wählen";
        public static string artikel_plural => "Artikel";
        public static string kunden => "Kunden";
        public static string gutscheine => "Gutscheine";
        public static string kein_dateiname_oder_inhalt => "Kein Dateiname oder Inhalt angegeben.";
        public static string pfad_nicht_gefunden => "Pfad nicht gefunden.";
        public static string verzeichnis_nicht_gefunden => "Verzeichnis nicht gefunden.";
        /// <summary>
        /// Keys that end in an underscore have text ending in "." or "?", e.g.
        /// aktuelle_systemdatenbank_ersetzen_ gives "Aktuelle Systemdatenbank ersetzen?".
        /// </summary>
        public static string gesicherte_systemdatenbank_gefunden_ => "Gesicherte Systemdatenbank gefunden.";
        public static string aktuelle_systemdatenbank_ersetzen_ => "Aktuelle Systemdatenbank ersetzen?";
        public static string gesicherte_journaldatenbank_gefunden_ => "Gesicherte Journaldatenbank gefunden.";
        public static string aktuelle_journaldatenbank_ersetzen_ => "Aktuelle Journaldatenbank ersetzen?";
        public static string gesicherte_stammdaten_protokoll_datenbank_gefunden_ => "Gesicherte Stammdaten-Protokoll-Datenbank gefunden.";
        public static string aktuelle_stammdaten_protokoll_datenbank_ersetzen_ => "Aktuelle Stammdaten-Protokoll-Datenbank ersetzen?";
        public static string gesicherte_datenbank_mit_lokalen_einstellungen_gefunden_ => "Gesicherte Datenbank mit lokalen Einstellungen gefunden.";
        public static string aktuelle_lokale_einstellungen_ersetzen_ => "Aktuelle lokale Einstellungen ersetzen?";
        public static string die_tse_muss_neu_gemountet_werden => "Die TSE muss neu eingebunden werden.";
        public static string store_nicht_erreichbar => "Der Store ist nicht erreichbar.";
        public static string kauf_abgebrochen => "Der Kauf wurde abgebrochen.";
        public static string zahlung_abgelehnt => "Die Zahlung wurde abgelehnt.";
        public static string produkt_nicht_verfuegbar => "Das Produkt ist nicht verfügbar.";
        public static string produkt_bereits_gekauft => "Das Produkt wurde bereits gekauft.";
        public static string kein_kauf_gefunden => "Es wurde kein Kauf gefunden.";
        public static string backup_erfolgreich_erstellt => "Backup erfolgreich erstellt.";
        public static string backup_konnte_nicht_erstellt_werden => "Backup konnte nicht erstellt werden.";
        public static string logs_konnten_nicht_exportiert_werden_ => "Logs konnten nicht exportiert werden.";
        /// <summary>
        /// "[x]" is a literal placeholder. The caller must replace it with the directory, or the
        /// brackets appear in the message as they stand.
        /// </summary>
        public static string logs_erfolgreich_in_verzeichnis__x__gespeichert_ => "Logs erfolgreich in Verzeichnis [x] gespeichert.";
        public static string export_erfolgreich_abgeschlossen => "Export erfolgreich abgeschlossen.";
        public static string exportdatei_konnte_nicht_gespeichert_werden_ => "Exportdatei konnte nicht gespeichert werden.";
        /// <summary>
        /// Same "[x]" placeholder for the directory. The text is singular ("Die Datei wurde") even
        /// though the key is not.
        /// </summary>
        public static string die_datei_wurden_im_verzeichnis_x_gespeichert => "Die Datei wurde im Verzeichnis [x] gespeichert.";
        public static string sumup_app_nicht_gefunden => "SumUp-App nicht gefunden.";
    }
}

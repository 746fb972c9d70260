using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using GalbeVan.Classes;
using GalbeVan.DataStore;

namespace GalbeVan.ObjectManagers
{
    /// <summary>The ledger bookings (cash book) and their exports for the accountant.</summary>
    public class ObjMngLedgerBookings
    {
        public static ObjMngLedgerBookings Instance { get; } = new ObjMngLedgerBookings();

        static readonly CultureInfo s_German = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>The columns of a DATEV booking line up to KOST1 (the cost centre).</summary>
        const string c_DATEVColumns = "Umsatz (ohne Soll/Haben-Kz);Soll/Haben-Kennzeichen;WKZ Umsatz;Kurs;Basis-Umsatz;WKZ Basis-Umsatz;Konto;Gegenkonto (ohne BU-Schlüssel);BU-Schlüssel;Belegdatum;Belegfeld 1;Belegfeld 2;Skonto;Buchungstext;Postensperre;Diverse Adressnummer;Geschäftspartnerbank;Sachverhalt;Zinssperre;Beleglink;Beleginfo - Art 1;Beleginfo - Inhalt 1;Beleginfo - Art 2;Beleginfo - Inhalt 2;Beleginfo - Art 3;Beleginfo - Inhalt 3;Beleginfo - Art 4;Beleginfo - Inhalt 4;Beleginfo - Art 5;Beleginfo - Inhalt 5;Beleginfo - Art 6;Beleginfo - Inhalt 6;Beleginfo - Art 7;Beleginfo - Inhalt 7;Beleginfo - Art 8;Beleginfo - Inhalt 8;KOST1 - Kostenstelle";

        /// <summary>
        /// The bookings of the range as a DATEV booking batch (EXTF format 700): header line, column
        /// line, one line per booking; null if there are none. Dates are local time if asked for,
        /// else UTC. The online format writes the document date with its year (TTMMJJJJ) instead of
        /// TTMM; a direct export marks the batch as fixed (Festschreibung 1).
        /// </summary>
        public async Task<string> GetExportLedgerBookingDATEVExportLines(DateTime fromUTC, DateTime toUTC, string costCentre, string berater, string mandant, bool useDATEVOnlineExportFormat, bool convertTimeStampToLocalTime, string userName, bool directDATEVExport)
        {
            var bookings = await CurrentDataStore.DataStore.GetLedgerBookings(fromUTC, toUTC);
            if (bookings.Count == 0)
                return null;

            Func<DateTime, DateTime> time = t => convertTimeStampToLocalTime ? CommonFunctions.Convert.ConvertUTCToLocalTime(t) : t;
            DateTime from = time(fromUTC);
            DateTime to = time(toUTC);
            DateTime created = await ObjMngTime.Instance.GetCurrentTime();

            var text = new StringBuilder();
            text.Append("\"EXTF\";700;21;\"Buchungsstapel\";13;" + created.ToString("yyyyMMddHHmmssfff") + ";;\"RE\";\"" + userName + "\";\"\";" + berater + ";" + mandant + ";"
                + from.Year + "0101;4;" + from.ToString("yyyyMMdd") + ";" + to.ToString("yyyyMMdd") + ";\"Kassenbuch\";\"\";1;0;" + (directDATEVExport ? "1" : "0") + ";\"EUR\"");
            text.Append("\r\n").Append(c_DATEVColumns);
            foreach (var booking in bookings)
            {
                string date = time(booking.TimeStampUTC).ToString(useDATEVOnlineExportFormat ? "ddMMyyyy" : "ddMM");
                text.Append("\r\n").Append(Math.Abs(booking.Amount).ToString("0.00", s_German) + ";\"" + (booking.Amount < 0 ? "H" : "S") + "\";\"EUR\";;;;" + booking.Account + ";" + booking.ContraAccount + ";;"
                    + date + ";\"" + booking.ReceiptNumber + "\";;;\"" + booking.Text + "\"" + new string(';', 23) + "\"" + costCentre + "\"");
            }
            return text.ToString();
        }

        /// <summary>
        /// The bookings of the range as FiBu lines (a header, then one line per booking with the
        /// local date); empty if there are none.
        /// </summary>
        public async Task<List<string>> GetExportLedgerBookingExportLines(DateTime fromUTC, DateTime toUTC)
        {
            var bookings = await CurrentDataStore.DataStore.GetLedgerBookings(fromUTC, toUTC);
            if (bookings.Count == 0)
                return new List<string>();

            var lines = new List<string>() { "Datum;Belegnummer;Buchungstext;Konto;Gegenkonto;Betrag" };
            lines.AddRange(bookings.Select(b => CommonFunctions.Convert.ConvertUTCToLocalTime(b.TimeStampUTC).ToString("dd.MM.yyyy") + ";" + b.ReceiptNumber + ";" + b.Text + ";" + b.Account + ";" + b.ContraAccount + ";" + b.Amount.ToString("0.00", s_German)));
            return lines;
        }

        /// <summary>Remembers when the ledger bookings were last exported.</summary>
        public Task SaveLastExportTimeUTC(DateTime timeUTC)
        {
            return CurrentDataStore.DataStore.SaveLastLedgerBookingExportTimeUTC(timeUTC);
        }
    }
}

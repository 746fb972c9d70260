/*
 * Opens SQLite connections to database files in the app's local folder, and picks per database
 * type whether DateTime columns are read as ticks or as text. Main always uses ticks. Journal,
 * Master and RateAppReminder open with ticks first. If a DBVersion table exists, they read a
 * sample row, and when that row has a date before 1980 or the read throws, they reopen with
 * storeDateTimeAsTicks false. Last, the journal mode can be switched to DELETE. Unknown types
 * return null without opening anything.
 */
using System;
using System.Linq;



using System.IO;
using System.Security.Cryptography;

using GalbeVan.Interfaces;
using GalbeVan.Common;
using SQLite;
using CommonFunctions;

using GalbeVan.Classes;
using static GalbeVan.Common.CommonEnums;

using System.IO.Compression;
using Xamarin.Essentials;

using WeakEvent;



using Xamarin.Forms;

using Android.Provider;
using static Android.Provider.DocumentsContract;


[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.SQLite_Android))]
namespace GalbeVan.Droid.InterfaceImplementations
{ 
    public class SQLite_Android : ISQLite
    {
        public SQLiteConnection GetConnection(string filename, bool disableWAL, DBTypeEnum dbType)
        {
            // The filename is relative to FileHandling_Android.LocalFolderPath, so callers pass
            // only the bare file name.
            string dbPath = System.IO.Path.Combine(FileHandling_Android.LocalFolderPath, filename);

            SQLiteConnection conn;

            switch (dbType)
            {
                case DBTypeEnum.Main:
                    conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: true);
                    break;

                case DBTypeEnum.Journal:
                    conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: true);
                    // Without a DBVersion table there is no schema to probe, and the tick-based
                    // connection stays as opened.
                    if (CommonSQLiteFunctions.TableExists("DBVersion", conn))
                    {
                        try
                        {
                            DBJournalVariables dbVariablesData = conn.Table<DBJournalVariables>().FirstOrDefault();
                            // A date stored as text but read as ticks comes out far earlier than
                            // any real record, so a year under 1980 marks the file as using text
                            // dates.
                            if (dbVariablesData.CreateDateUTC.Year < 1980)
                            {
                                // The first handle is closed before the reopen, so only one
                                // connection to the file is left open.
                                conn.Close();

                                conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: false);
                            }
                        }
                        catch
                        {
                            // Any failure while reading the probe row is treated the same as an
                            // implausible date, and the file is reopened in text-date mode.
                            conn.Close();

                            conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: false);
                        }
                    }
                    break;

                case DBTypeEnum.Master:

                    conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: true);
                    if (CommonSQLiteFunctions.TableExists("DBVersion", conn))
                    {
                        try
                        {
                            ArticleMasterDataProtocolData article = conn.Table<ArticleMasterDataProtocolData>().FirstOrDefault();

                            // An empty article table gives no evidence, so the cash settings table
                            // is checked next.
                            if (article != null)
                            {
                                if (article.ChangeDateUTC.Year < 1980)
                                {
                                    conn.Close();

                                    conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: false);

                                    // Leaving the switch here skips the cash settings probe on the
                                    // already reopened text-date connection.
                                    break;
                                }
                            }

                            // This is reached only when there is no article row or the article
                            // date looked plausible.
                            CashSettingsMasterDataProtocolData cashSettings = conn.Table<CashSettingsMasterDataProtocolData>().FirstOrDefault();

                            if (cashSettings != null)
                            {
                                if (cashSettings.ChangeDateUTC.Year < 1980)
                                {
                                    conn.Close();

                                    conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: false);
                                }
                            }
                        }
                        catch
                        {
                            conn.Close();

                            conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: false);
                        }

                    }
                    break;

                case DBTypeEnum.RateAppReminder:

                    conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: true);
                    if (CommonSQLiteFunctions.TableExists("DBVersion", conn))
                    {
                        try
                        {
                            RateAppReminderData reminderData = conn.Table<RateAppReminderData>().FirstOrDefault();
                            if (reminderData != null)
                            {
                                // LastShown serves as the probe date for the reminder database,
                                // with the same 1980 threshold.
                                if (reminderData.LastShown.Year < 1980)
                                {
                                    conn.Close();

                                    conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: false);
                                }
                            }
                        }
                        catch
                        {
                            conn.Close();

                            conn = new SQLiteConnection(dbPath, storeDateTimeAsTicks: false);
                        }

                    }
                    break;

                default:
                    // Unsupported database types get null and no file is touched.
                    return null;
            }

            if (conn == null)
            {
                return null;
            }

            try
            {
                if (disableWAL)
                {
                    conn.ExecuteScalar<string>("PRAGMA journal_mode=DELETE;");
                }
            }
            catch (Exception exc)
            {
                // Failure is swallowed, and the connection is still returned in whatever journal
                // mode it already had.
                string errorMsg = exc.Message;
            }
 
            return conn;
        }
    }
}

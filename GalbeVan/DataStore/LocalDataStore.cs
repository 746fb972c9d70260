using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GalbeVan.Classes;
using GalbeVan.Classes.DBMisc;
using GalbeVan.Interfaces;
using SQLite;
using Xamarin.Forms;
using static GalbeVan.Common.CommonEnums;

namespace GalbeVan.DataStore
{
    /// <summary>
    /// The app's data on three SQLite files: the system database (articles, customers, vouchers,
    /// settings), the journal (receipts, cash balances) and the master data protocol.
    /// </summary>
    public class LocalDataStore
    {
        public const string SystemDBFileName = "SystemDB.db3";
        public const string JournalDBFileName = "JournalDB.db3";
        public const string MasterDataProtocolDBFileName = "MasterDataProtocolDB.db3";

        /// <summary>The tables of each database, in the order they are created and transferred.</summary>
        public static readonly Type[] SystemDBTables = { typeof(DBVersion), typeof(ArticleData), typeof(CustomerData), typeof(VoucherData), typeof(BackupSettings) };
        public static readonly Type[] JournalDBTables = { typeof(DBVersion), typeof(DBJournalVariables), typeof(ReceiptData), typeof(CashBalanceData), typeof(ReceiptPositionData), typeof(LedgerBookingData) };
        public static readonly Type[] MasterDataProtocolDBTables = { typeof(DBVersion), typeof(ArticleMasterDataProtocolData), typeof(CashSettingsMasterDataProtocolData) };

        private string m_SystemDBName;
        private string m_JournalDBName;
        private string m_MasterDataProtocolDBName;

        public SQLiteConnection SystemDB { get; private set; }
        public SQLiteConnection JournalDB { get; private set; }
        public SQLiteConnection MasterDataProtocolDB { get; private set; }

        /// <summary>Opens (and creates) the app's databases in the local folder.</summary>
        public static Task<LocalDataStore> GetInstanceAsync()
        {
            // The work runs synchronously on the caller's thread, so the returned task is already
            // complete.
            return Task.FromResult(Open(SystemDBFileName, JournalDBFileName, MasterDataProtocolDBFileName));
        }

        /// <summary>
        /// Opens (and creates) a store on other files, for an import or an export; a null path
        /// leaves that database out.
        /// </summary>
        public static Task<LocalDataStore> GetInstanceForEnterpriseBackupAsync(string systemDBPath, string journalDBPath, string masterDataProtocolDBPath)
        {
            return Task.FromResult(Open(systemDBPath, journalDBPath, masterDataProtocolDBPath));
        }

        /// <summary>
        /// A null path leaves that connection and its name null, and any member that uses that
        /// database then throws NullReferenceException.
        /// </summary>
        private static LocalDataStore Open(string systemDB, string journalDB, string masterDataProtocolDB)
        {
            var sqlite = DependencyService.Get<ISQLite>();
            var store = new LocalDataStore();
            if (systemDB != null)
            {
                // Only the file name is kept, so GetSystemDBName returns "SystemDB.db3" even when
                // a full path was given.
                store.m_SystemDBName = Path.GetFileName(systemDB);
                store.SystemDB = CreateTables(sqlite.GetConnection(systemDB, false, DBTypeEnum.Main), SystemDBTables);
                // LicenseData is not in SystemDBTables, so code that walks that list passes it by.
                // It is created here instead.
                store.SystemDB.CreateTable<LicenseData>();
                // The license row with Id 1 is inserted only on the first open. GetLicenseData's
                // First() and the "WHERE Id = 1" updates below rely on it.
                if (store.SystemDB.Table<LicenseData>().FirstOrDefault() == null)
                {
                    store.SystemDB.Insert(new LicenseData() { Id = 1, FirstStart = DateTime.Now, LastBoughtSubscriptionType = SubscriptionTypeEnum.NotYetBought });
                }
            }
            if (journalDB != null)
            {
                store.m_JournalDBName = Path.GetFileName(journalDB);
                store.JournalDB = CreateTables(sqlite.GetConnection(journalDB, false, DBTypeEnum.Journal), JournalDBTables);
                // SaveLastLedgerBookingExportTimeUTC reads this single row with First(), so the
                // row must exist before it is called.
                if (store.JournalDB.Table<DBJournalVariables>().FirstOrDefault() == null)
                {
                    store.JournalDB.Insert(new DBJournalVariables() { Id = 1, CreateDateUTC = DateTime.UtcNow });
                }
            }
            if (masterDataProtocolDB != null)
            {
                store.m_MasterDataProtocolDBName = Path.GetFileName(masterDataProtocolDB);
                store.MasterDataProtocolDB = CreateTables(sqlite.GetConnection(masterDataProtocolDB, false, DBTypeEnum.Master), MasterDataProtocolDBTables);
            }
            return store;
        }

        /// <summary>
        /// This runs on every open, for new and existing files alike. Every table list must contain
        /// DBVersion, because the query below reads it.
        /// </summary>
        private static SQLiteConnection CreateTables(SQLiteConnection connection, Type[] tables)
        {
            foreach (var table in tables)
            {
                connection.CreateTable(table);
            }
            // The version row is seeded as 1 only while the table is empty, so an existing version
            // is left unchanged.
            if (connection.Table<DBVersion>().FirstOrDefault() == null)
            {
                connection.Insert(new DBVersion() { Id = 1, Version = 1 });
            }
            return connection;
        }

        public string GetSystemDBName()
        {
            return m_SystemDBName;
        }

        public string GetJournalDBName()
        {
            return m_JournalDBName;
        }

        public string GetMasterDataProtocolDBName()
        {
            return m_MasterDataProtocolDBName;
        }

        public void CloseDatabases()
        {
            // A store opened for an import or an export may lack any of the three connections,
            // hence the null checks.
            SystemDB?.Close();
            JournalDB?.Close();
            MasterDataProtocolDB?.Close();
        }

        public List<ArticleData> GetArticles()
        {
            return SystemDB.Table<ArticleData>().ToList();
        }

        public List<CustomerData> GetCustomers()
        {
            return SystemDB.Table<CustomerData>().ToList();
        }

        public List<VoucherData> GetVouchers()
        {
            return SystemDB.Table<VoucherData>().ToList();
        }

        public BackupSettings GetBackupSettings()
        {
            return SystemDB.Table<BackupSettings>().FirstOrDefault();
        }

        public void SaveCashBalance(CashBalanceData cashBalance)
        {
            JournalDB.Insert(cashBalance);
        }

        /// <summary>
        /// The receipts from fromUTC to toUTC (both included) in journal order, normal and/or
        /// training receipts, with their positions if asked for.
        /// </summary>
        public Task<List<ReceiptData>> GetReceipts(DateTime fromUTC, DateTime toUTC, bool includePositions, bool includeNonTrainingReceipts, bool includeTrainingReceipts)
        {
            // The time filter and the ordering run in SQL, with both bounds included. The training
            // flag is filtered in memory. Ordering is by Id, which is insertion order, not
            // timestamp. If both include flags are false, the result is empty.
            var receipts = JournalDB.Table<ReceiptData>().Where(r => r.TimeStampUTC >= fromUTC && r.TimeStampUTC <= toUTC).OrderBy(r => r.Id).ToList()
                .Where(r => r.IsTrainingReceipt ? includeTrainingReceipts : includeNonTrainingReceipts).ToList();
            if (includePositions)
            {
                foreach (var receipt in receipts)
                {
                    // The id is copied to a local so the query captures a plain int. This issues
                    // one query per receipt.
                    int id = receipt.Id;
                    receipt.Positions = JournalDB.Table<ReceiptPositionData>().Where(p => p.ReceiptId == id).OrderBy(p => p.Id).ToList();
                }
            }
            return Task.FromResult(receipts);
        }

        /// <summary>The ledger bookings from fromUTC to toUTC (both included) in booking order.</summary>
        public Task<List<LedgerBookingData>> GetLedgerBookings(DateTime fromUTC, DateTime toUTC)
        {
            return Task.FromResult(JournalDB.Table<LedgerBookingData>().Where(b => b.TimeStampUTC >= fromUTC && b.TimeStampUTC <= toUTC).OrderBy(b => b.Id).ToList());
        }

        public Task SaveLastLedgerBookingExportTimeUTC(DateTime timeUTC)
        {
            // First() throws if the variables row is missing; Open inserts it.
            var variables = JournalDB.Table<DBJournalVariables>().First();
            variables.LastLedgerBookingExportUTC = timeUTC;
            JournalDB.Update(variables);
            return Task.CompletedTask;
        }

        private LicenseData GetLicenseData()
        {
            // First() throws InvalidOperationException when the table is empty; Open inserts the
            // row.
            return SystemDB.Table<LicenseData>().First();
        }

        public DateTime GetFirstStart()
        {
            return GetLicenseData().FirstStart;
        }

        public DateTime? GetHWRegistrationUntil()
        {
            return GetLicenseData().HWRegistrationUntil;
        }

        public DateTime GetLastLicenseExpiryCheck()
        {
            return GetLicenseData().LastLicenseExpiryCheck;
        }

        public void SaveLastLicenseExpiryCheck(DateTime lastCheck)
        {
            // This changes only the row with Id 1. If that row is missing, nothing is written and
            // no error is raised.
            SystemDB.Execute("UPDATE LicenseData SET LastLicenseExpiryCheck = ? WHERE Id = 1", lastCheck);
        }

        public bool GetBoughtSubscription()
        {
            return GetLicenseData().BoughtSubscription;
        }

        public void SaveBoughtSubscription(bool bought)
        {
            SystemDB.Execute("UPDATE LicenseData SET BoughtSubscription = ? WHERE Id = 1", bought);
        }

        public DateTime GetNextMandatoryLicenseCheck()
        {
            return GetLicenseData().NextMandatoryLicenseCheck;
        }

        public void SaveNextMandatoryLicenseCheck(DateTime nextCheck)
        {
            SystemDB.Execute("UPDATE LicenseData SET NextMandatoryLicenseCheck = ? WHERE Id = 1", nextCheck);
        }

        public SubscriptionTypeEnum GetLastBoughtSubscriptionType()
        {
            return GetLicenseData().LastBoughtSubscriptionType;
        }

        public void SaveLastBoughtSubscriptionType(SubscriptionTypeEnum type)
        {
            SystemDB.Execute("UPDATE LicenseData SET LastBoughtSubscriptionType = ? WHERE Id = 1", type);
        }
    }
}

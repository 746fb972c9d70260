using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalbeVan.DataStore;
using SQLite;

namespace GalbeVan.ObjectManagers
{
    /// <summary>Copies all data of one data store into another.</summary>
    public class ObjMngEnterpriseDataTransfer
    {
        /// <summary>
        /// Copies each database the source has into the target's. Without mergeData the target
        /// tables are emptied first; with onlyMasterData only the system database is copied.
        /// Returns false if a copy failed.
        /// </summary>
        public static Task<bool> TransferData(LocalDataStore source, LocalDataStore target, bool mergeData, bool onlyMasterData)
        {
            try
            {
                TransferTables(source.SystemDB, target.SystemDB, LocalDataStore.SystemDBTables, mergeData);
                if (!onlyMasterData)
                {
                    TransferTables(source.JournalDB, target.JournalDB, LocalDataStore.JournalDBTables, mergeData);
                    TransferTables(source.MasterDataProtocolDB, target.MasterDataProtocolDB, LocalDataStore.MasterDataProtocolDBTables, mergeData);
                }
                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog(ex.Message, "ObjMngEnterpriseDataTransfer.TransferData");
                return Task.FromResult(false);
            }
        }

        private static void TransferTables(SQLiteConnection source, SQLiteConnection target, Type[] tables, bool mergeData)
        {
            if (source == null || target == null)
            {
                return;
            }
            target.RunInTransaction(() =>
            {
                foreach (var table in tables)
                {
                    var mapping = source.GetMapping(table);
                    List<object> rows = source.Query(mapping, "SELECT * FROM \"" + mapping.TableName + "\"");
                    if (!mergeData)
                    {
                        target.DeleteAll(target.GetMapping(table));
                    }
                    foreach (var row in rows)
                    {
                        target.InsertOrReplace(row, table);
                    }
                }
            });
        }
    }
}

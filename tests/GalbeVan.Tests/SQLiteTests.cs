using System;
using System.IO;
using GalbeVan.Classes;
using GalbeVan.Interfaces;
using SQLite;
using Xamarin.Forms;
using Xunit;
using static GalbeVan.Common.CommonEnums;

namespace GalbeVan.Tests
{
    public class SQLiteTests
    {
        [Fact]
        public void OpensEachDatabaseWithItsDateStorage()
        {
            _ = TestHost.LocalFolder;
            var sqlite = DependencyService.Get<ISQLite>();
            // A journal written with text dates is opened with text dates, a new one with ticks.
            using (var old = new SQLiteConnection(Path.Combine(TestHost.LocalFolder, "OldJournal.db3"), false))
            {
                old.CreateTable<DBVersion>();
                old.CreateTable<DBJournalVariables>();
                // CreateDateUTC is written in the text form of this connection.
                old.Insert(new DBJournalVariables() { Id = 1, CreateDateUTC = new DateTime(2024, 3, 5) });
            }
            var journal = sqlite.GetConnection("OldJournal.db3", true, DBTypeEnum.Journal);
            Assert.False(journal.StoreDateTimeAsTicks);
            Assert.Equal(new DateTime(2024, 3, 5), journal.Table<DBJournalVariables>().First().CreateDateUTC);
            // The journal connection uses SQLite's rollback journal mode "delete", not WAL.
            Assert.Equal("delete", journal.ExecuteScalar<string>("PRAGMA journal_mode;"));
            journal.Close();

            var main = sqlite.GetConnection("NewSystem.db3", false, DBTypeEnum.Main);
            Assert.True(main.StoreDateTimeAsTicks);
            // Opening the main database creates its file.
            Assert.True(File.Exists(Path.Combine(TestHost.LocalFolder, "NewSystem.db3")));
            main.Close();
            // An unknown database type gives null rather than throwing.
            Assert.Null(sqlite.GetConnection("x.db3", false, (DBTypeEnum)99));
        }
    }
}

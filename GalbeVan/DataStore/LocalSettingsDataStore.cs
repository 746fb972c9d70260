using System.Linq;
using GalbeVan.Classes;
using GalbeVan.Interfaces;
using SQLite;
using Xamarin.Forms;
using static GalbeVan.Common.CommonEnums;

namespace GalbeVan.DataStore
{
    /// <summary>Settings of this device (view, printers), in their own database in the local folder.</summary>
    public class LocalSettingsDataStore
    {
        public enum PrinterEnum
        {
            ESCPOS_Printer,
        }

        private static LocalSettingsDataStore s_Instance;

        private SQLiteConnection m_Connection;
        private LocalViewSettings m_LocalViewSettings;

        public static LocalSettingsDataStore Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new LocalSettingsDataStore();
                    s_Instance.Initialize();
                }
                return s_Instance;
            }
        }

        public string GetLocalSettingsDataStoreDBName()
        {
            return "LocalSettingsDB.db3";
        }

        /// <summary>(Re)opens the database file, so that a swapped file is read.</summary>
        public void Initialize()
        {
            m_Connection?.Close();
            m_LocalViewSettings = null;
            m_Connection = DependencyService.Get<ISQLite>().GetConnection(GetLocalSettingsDataStoreDBName(), false, DBTypeEnum.Main);
            m_Connection.CreateTable<DBVersion>();
            m_Connection.CreateTable<LocalViewSettings>();
            m_Connection.CreateTable<PrinterSettings>();
        }

        /// <summary>The view settings (defaults if none are stored); useCache takes the last ones read.</summary>
        public LocalViewSettings GetLocalViewSettings(bool useCache)
        {
            if (!useCache || m_LocalViewSettings == null)
            {
                m_LocalViewSettings = m_Connection.Table<LocalViewSettings>().FirstOrDefault() ?? new LocalViewSettings() { Id = 1 };
            }
            return m_LocalViewSettings;
        }

        /// <summary>True if the hardware back button is blocked on this device.</summary>
        public bool GetBlockAndroidBackButton()
        {
            return GetLocalViewSettings(true).BlockAndroidBackButton;
        }

        /// <summary>The settings of the printer, or null if none are stored.</summary>
        public PrinterSettings GetPrinterSettings(PrinterEnum printer)
        {
            return m_Connection.Find<PrinterSettings>((int)printer);
        }
    }
}

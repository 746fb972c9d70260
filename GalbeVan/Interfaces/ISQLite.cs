using SQLite;
using static GalbeVan.Common.CommonEnums;

namespace GalbeVan.Interfaces
{
    public interface ISQLite
    {
        /// <summary>
        /// LocalDataStore always passes false for disableWAL.
        /// </summary>
        SQLiteConnection GetConnection(string filename, bool disableWAL, DBTypeEnum dbType);
    }
}

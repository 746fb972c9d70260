using System;
using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>When the rate-the-app reminder was last shown.</summary>
    public class RateAppReminderData
    {
        [PrimaryKey]
        public int Id { get; set; }

        public DateTime LastShown { get; set; }
    }
}

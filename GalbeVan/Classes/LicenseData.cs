using System;
using GalbeVan.Classes.DBMisc;
using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>The licence state in the system database (one row, written when the database is created).</summary>
    public class LicenseData
    {
        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>The first start of the app: the demo runs from here.</summary>
        public DateTime FirstStart { get; set; }

        /// <summary>When the store last confirmed the licence.</summary>
        public DateTime LastLicenseExpiryCheck { get; set; }

        public bool BoughtSubscription { get; set; }

        /// <summary>Until then the licence holds without the store.</summary>
        public DateTime NextMandatoryLicenseCheck { get; set; }

        public SubscriptionTypeEnum LastBoughtSubscriptionType { get; set; }

        /// <summary>Until when the hardware registration of this device runs; null if it is not registered.</summary>
        public DateTime? HWRegistrationUntil { get; set; }
    }
}

using System;

namespace GalbeVan.Interfaces
{
    /// <summary>Registration data kept by the platform across installations.</summary>
    public interface IRoamingData
    {
        event EventHandler<EventArgs> DataChanged;

        /// <summary>
        /// All three values come through out parameters, and the bool reports the outcome.
        /// </summary>
        bool GetRegistrationData(out string shopID, out string currentRegistrationString, out int totalTestDays);

        bool SaveRegistrationData(string shopID, string regString, int totalTestDays);

        bool SaveRegString(string regString);

        bool SaveShopID(string shopID);

        bool SaveTotalTestDays(int days);
    }
}

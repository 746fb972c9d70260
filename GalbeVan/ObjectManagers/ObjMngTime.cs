using System;
using System.Threading.Tasks;

namespace GalbeVan.ObjectManagers
{
    /// <summary>The app's clock.</summary>
    public class ObjMngTime
    {
        public static ObjMngTime Instance { get; } = new ObjMngTime();

        /// <summary>The current local time.</summary>
        public Task<DateTime> GetCurrentTime()
        {
            return Task.FromResult(DateTime.Now);
        }

        /// <summary>The current UTC time.</summary>
        public Task<DateTime> GetUTCTime()
        {
            return Task.FromResult(DateTime.UtcNow);
        }
    }
}

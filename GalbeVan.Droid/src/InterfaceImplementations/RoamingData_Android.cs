/*
 * Android implementation of the roaming-data service, registered through the Xamarin.Forms
 * dependency attribute. It stores nothing. Every getter hands back empty out values and every save
 * reports failure, so callers always see "no registration data". The DataChanged event keeps its
 * subscribers through a weak event source.
 */
using System;

using Xamarin.Forms;

using WeakEvent;


using GalbeVan.Interfaces;

using GalbeVan.Common;
using static GalbeVan.Common.CommonConstants;
using static GalbeVan.Common.CommonVariables;
using static GalbeVan.Common.CommonEnums;
using static GalbeVan.Common.ColorSchemes;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.RoamingData_Android))]


namespace GalbeVan.Droid.InterfaceImplementations
{
    public class RoamingData_Android : IRoamingData
    {
        #region EventHandling


        public event EventHandler<EventArgs> DataChanged
        {
            add { _DataChangedEventSource.Subscribe(value); }
            remove { _DataChangedEventSource.Unsubscribe(value); }
        }

        /// <summary>
        /// WeakEventSource holds handlers weakly, so a subscriber can be garbage-collected without
        /// unsubscribing first.
        /// </summary>
        private readonly WeakEventSource<EventArgs> _DataChangedEventSource = new WeakEventSource<EventArgs>();

        #endregion



        /// <summary>
        /// Outputs are null, null and -1, and the false result tells the caller that none of them
        /// are real values.
        /// </summary>
        public bool GetRegistrationData(out string shopID, out string currentRegistrationString, out int totalTestDays)
        {
            shopID = null;
            currentRegistrationString = null;
            totalTestDays = -1;
            return false;
        }

        /// <summary>
        /// The save methods all report false and write nothing.
        /// </summary>
        public bool SaveRegistrationData(string shopID, string regString, int totalTestDays)
        {
            return false;
        }

        public bool SaveRegString(string regString)
        {
            return false;
        }

        public bool SaveShopID(string shopID)
        {
            return false;
        }

        public bool SaveTotalTestDays(int days)
        {
            return false;
        }
    }
}

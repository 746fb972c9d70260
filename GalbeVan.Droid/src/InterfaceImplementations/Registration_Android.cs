/*
 * Builds a short device identifier from the Android ID. The ID is hashed by
 * Helpers.CommonFunctions.GetMD5Hash, and the first twelve characters of the hash are upper-cased
 * and grouped in fours.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using GalbeVan.Interfaces;
using System;
using System.Threading.Tasks;
using static Android.Provider.Settings;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.Registration_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class Registration_Android : IRegistration
    {
        public async Task<string> GetUniqueIdentifier()
        {
            var androidID = Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
            androidID = Helpers.CommonFunctions.GetMD5Hash(androidID, true);
            if (!String.IsNullOrEmpty(androidID))
            {
                // For a hash starting "a1b2c3d4e5f6" the result is "A1B2-C3D4-E5F6".
                return androidID.ToUpper().Substring(0, 4) + "-" + androidID.ToUpper().Substring(4, 4) + "-" + androidID.ToUpper().Substring(8, 4);
            }
            // A null or empty hash yields "-".
            return "-";
        }
    }
}

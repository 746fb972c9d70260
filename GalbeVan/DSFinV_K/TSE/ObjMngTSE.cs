using GalbeVan.Interfaces;
using Xamarin.Forms;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Verwaltet die TSE der App.
    /// </summary>
    public class ObjMngTSE
    {
        private static ObjMngTSE s_Instance;

        public static ObjMngTSE Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new ObjMngTSE();
                }

                return s_Instance;
            }
        }

        /// <summary>
        /// Stoppt den KeepAlive-Dienst der TSE (Android), z.B. beim Beenden der App.
        /// </summary>
        public void StopKeepAliveForAndroid()
        {
            DependencyService.Get<ITSE_Bribelix>()?.StopKeepAlive();
        }
    }
}

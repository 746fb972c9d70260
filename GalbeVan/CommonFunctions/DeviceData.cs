using Xamarin.Forms;

namespace CommonFunctions
{
    /// <summary>Facts about the device the app runs on.</summary>
    public static class DeviceData
    {
        /// <summary>The device's idiom (phone, tablet, desktop, ...).</summary>
        public static TargetIdiom DeviceTargetIdiom => Device.Idiom;
    }
}

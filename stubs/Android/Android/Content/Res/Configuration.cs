// Stand-in for android.content.res.Configuration: the screen's orientation.
namespace Android.Content.Res
{
    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// This defaults to Landscape, whereas Android's new Configuration starts as Undefined.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Landscape;
    }
}

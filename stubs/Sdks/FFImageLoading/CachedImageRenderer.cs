// Stand-in for FFImageLoading's Forms renderer: no native image views on this machine.
namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}

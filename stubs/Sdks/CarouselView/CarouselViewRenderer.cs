// Stand-in for the CarouselView plug-in's Android renderer: no native views on this machine.
namespace CarouselView.FormsPlugin.Android
{
    public static class CarouselViewRenderer
    {
        public static void Init()
        {
        }
    }
}

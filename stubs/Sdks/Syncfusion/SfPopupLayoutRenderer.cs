// Stand-in for Syncfusion's popup layout renderer: no native views on this machine.
namespace Syncfusion.XForms.Android.PopupLayout
{
    public static class SfPopupLayoutRenderer
    {
        public static void Init()
        {
        }
    }
}

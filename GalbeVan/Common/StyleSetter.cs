using GalbeVan.Classes;

namespace GalbeVan.Common
{
    /// <summary>Applies the chosen design to the running app.</summary>
    public static class StyleSetter
    {
        public static void SetStyle(LocalViewSettings.DesignEnum design)
        {
            var app = Xamarin.Forms.Application.Current;
            if (app != null)
            {
                app.Resources["SelectedDesign"] = design;
            }
        }
    }
}

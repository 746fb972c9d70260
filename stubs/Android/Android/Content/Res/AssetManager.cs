// Stand-in for android.content.res.AssetManager: the app's assets are the files in the Assets folder
// beside the program (GalbeVan.Droid/Assets, copied to the output).
using System.IO;

namespace Android.Content.Res
{
    public partial class AssetManager : Java.Lang.Object
    {
        /// <summary>Opens an asset for reading; a missing asset throws.</summary>
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(System.AppContext.BaseDirectory, "Assets", fileName));
        }
    }
}

// Stand-in for android.content.ComponentName: a package and a class in it.
namespace Android.Content
{
    public sealed partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }

        public string ClassName { get; }

        public string FlattenToString() => PackageName + "/" + ClassName;
    }
}

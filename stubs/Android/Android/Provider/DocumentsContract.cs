// Stand-in for android.provider.DocumentsContract (only the type is named).
namespace Android.Provider
{
    public static class DocumentsContract
    {
    }
}

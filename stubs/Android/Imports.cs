// Namespaces that the app's files import but of which they call nothing: a namespace exists only
// with a type in it.
namespace Android.Media
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Views.Accessibility
{
    internal static class NamespaceMarker
    {
    }
}

namespace Java.Net
{
    internal static class NamespaceMarker
    {
    }
}

namespace Java.Nio.FileNio
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Systems
{
    internal static class NamespaceMarker
    {
    }
}

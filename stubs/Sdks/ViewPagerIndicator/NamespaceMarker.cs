// Stand-in for the ViewPagerIndicator binding: the app imports its namespace and calls nothing in it
// (a namespace exists only with a type in it).
namespace Com.ViewPagerIndicator
{
    internal static class NamespaceMarker
    {
    }
}

// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager: the resource ids keep their compiled values here.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

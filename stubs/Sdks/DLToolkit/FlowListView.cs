// Stand-in for DLToolkit's FlowListView (Init only).
namespace DLToolkit.Forms.Controls
{
    public static class FlowListView
    {
        public static void Init()
        {
        }
    }
}

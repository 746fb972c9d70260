// Stand-in for android.widget.TextView: a view that shows a text.
namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Android.Content.Context context) : base(context)
        {
        }

        public string Text { get; set; }
    }
}

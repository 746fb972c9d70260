// Stand-in for Plugin.CurrentActivity: keeps the current activity that the app's lifecycle callbacks set.
namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Android.App.Activity Activity { get; set; }

        Android.Content.Context AppContext { get; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        private class CurrentActivityImplementation : ICurrentActivity
        {
            public Android.App.Activity Activity { get; set; }

            public Android.Content.Context AppContext => Android.App.Application.Context;
        }
    }
}

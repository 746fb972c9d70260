// Stand-in for Acr.UserDialogs: alerts print through the host; confirmations take their answer from the host.
using System.Threading.Tasks;
using Android.App;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        Task AlertAsync(string message, string title = null, string okText = null, System.Threading.CancellationToken? cancelToken = null);

        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, System.Threading.CancellationToken? cancelToken = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new HostUserDialogs();

        public static void Init(Activity activity)
        {
        }

        private class HostUserDialogs : IUserDialogs
        {
            public Task AlertAsync(string message, string title = null, string okText = null, System.Threading.CancellationToken? cancelToken = null)
            {
                Host.Show("alert: " + message);
                // This completes at once, while the real alert completes only when the user
                // dismisses it.
                return Task.CompletedTask;
            }

            public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, System.Threading.CancellationToken? cancelToken = null)
            {
                bool answer = Host.Confirm(message);
                Host.Show("confirm: " + message + " -> " + (answer ? okText : cancelText));
                return Task.FromResult(answer);
            }
        }
    }
}

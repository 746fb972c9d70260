// Stand-in for Microsoft.Graph.Core's IAuthenticationProvider (the sign-in that a OneDrive client uses).
namespace Microsoft.Graph
{
    public interface IAuthenticationProvider
    {
        bool IsAuthenticated { get; }
    }

    /// <summary>An error answered by the service (e.g. item not found, not signed in).</summary>
    public class ServiceException : System.Exception
    {
        public ServiceException(string message) : base(message)
        {
        }
    }
}

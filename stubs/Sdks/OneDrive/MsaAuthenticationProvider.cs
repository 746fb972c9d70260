// Stand-in for Microsoft.OneDrive.Sdk.Authentication: the account sign-in. The sign-in page is the
// host's (Host.Confirm answers it); the credential vault keeps the signed-in account in a file
// under HOME, so that the next start signs in from the cache.
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.OneDrive.Sdk.Authentication
{
    public class CredentialVault
    {
        public CredentialVault(string clientId)
        {
            FilePath = Path.Combine(System.Environment.GetEnvironmentVariable("HOME") ?? Path.GetTempPath(), ".onedrive-credentials-" + clientId);
        }

        internal string FilePath { get; }
    }

    public class MsaAuthenticationProvider : Microsoft.Graph.IAuthenticationProvider
    {
        private readonly string m_ClientId;
        private readonly string m_ReturnUrl;
        private readonly string[] m_Scopes;
        private readonly CredentialVault m_CredentialVault;

        public MsaAuthenticationProvider(Android.Content.Context context, string clientId, string returnUrl, string[] scopes, CredentialVault credentialVault)
        {
            m_ClientId = clientId;
            m_ReturnUrl = returnUrl;
            m_Scopes = scopes;
            m_CredentialVault = credentialVault;
        }

        public bool IsAuthenticated { get; private set; }

        /// <summary>Signs in from the cached account, else asks the user; a refused sign-in throws.</summary>
        public Task RestoreMostRecentFromCacheOrAuthenticateUserAsync()
        {
            if (!File.Exists(m_CredentialVault.FilePath))
            {
                if (!Android.App.Host.Confirm("OneDrive: sign in (" + string.Join(" ", m_Scopes) + ")?"))
                {
                    throw new Microsoft.Graph.ServiceException("authenticationCancelled: the user cancelled the sign-in");
                }
                File.WriteAllText(m_CredentialVault.FilePath, m_ClientId + " " + m_ReturnUrl);
            }
            IsAuthenticated = true;
            return Task.CompletedTask;
        }
    }
}

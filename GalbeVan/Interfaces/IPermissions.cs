using System.Threading.Tasks;

namespace GalbeVan.Interfaces
{
    /// <summary>Runtime permissions: check them and ask the user for them.</summary>
    public interface IPermissions
    {
        Task<bool> CheckPermission(int requestID, Globals.PermissionEnum permissionToCheck, string explanationMessage);

        Task<bool> CheckPermissionWithWait(Globals.PermissionEnum permissionToCheck, string explanationMessage);
    }
}

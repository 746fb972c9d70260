using System.Threading.Tasks;

namespace GalbeVan.Interfaces
{
    /// <summary>The device code used for the registration.</summary>
    public interface IRegistration
    {
        Task<string> GetUniqueIdentifier();
    }
}

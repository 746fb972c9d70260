namespace GalbeVan.Interfaces
{
    /// <summary>The installed app's version.</summary>
    public interface IAssemblyInfo
    {
        string GetAssemblyVersionString();
    }
}

using System.Threading.Tasks;
using GalbeVan.DataStore;
using Newtonsoft.Json;

namespace GalbeVan.ObjectManagers
{
    /// <summary>The articles of the current data store.</summary>
    public class ObjMngArticles
    {
        public static ObjMngArticles Instance { get; } = new ObjMngArticles();

        /// <summary>All articles as JSON, for the article export file.</summary>
        public Task<string> GetArticlesJSONExportString()
        {
            return Task.FromResult(JsonConvert.SerializeObject(CurrentDataStore.DataStore.GetArticles()));
        }
    }
}

// Stand-in for Microsoft.OneDrive.Sdk (OneDriveClient and its request builders): the drive is a
// folder on this machine (OneDriveClient.DriveFolder), an item's id is its path in the drive.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Graph;

namespace Microsoft.OneDrive.Sdk
{
    public class OneDriveClient
    {
        /// <summary>The folder that plays the drive; the host may set another one.</summary>
        public static string DriveFolder { get; set; } = Path.Combine(System.Environment.GetEnvironmentVariable("HOME") ?? Path.GetTempPath(), "OneDrive");

        /// <summary>
        /// Throws here when not signed in, unlike the SDK, whose constructor only stores the
        /// provider and authenticates when a request is sent.
        /// </summary>
        public OneDriveClient(string baseUrl, IAuthenticationProvider authenticationProvider)
        {
            if (!authenticationProvider.IsAuthenticated)
            {
                throw new ServiceException("unauthenticated: sign in first");
            }
            Directory.CreateDirectory(DriveFolder);
            Drive = new DriveRequestBuilder();
        }

        public DriveRequestBuilder Drive { get; }

        internal static string FullPath(string path) => Path.Combine(DriveFolder, path.TrimStart('/'));
    }

    public class DriveRequestBuilder
    {
        public ItemRequestBuilder Root { get; } = new ItemRequestBuilder("");

        public ItemsRequestBuilder Items { get; } = new ItemsRequestBuilder();
    }

    public class ItemsRequestBuilder
    {
        public ItemRequestBuilder this[string id] => new ItemRequestBuilder(id);
    }

    public class ItemRequestBuilder
    {
        private readonly string m_Path;

        internal ItemRequestBuilder(string path)
        {
            m_Path = path;
        }

        public ItemRequestBuilder ItemWithPath(string path) => new ItemRequestBuilder(Path.Combine(m_Path, path.TrimStart('/')));

        public ItemContentRequestBuilder Content => new ItemContentRequestBuilder(m_Path);

        public ItemChildrenCollectionRequestBuilder Children => new ItemChildrenCollectionRequestBuilder(m_Path);

        public ItemRequest Request() => new ItemRequest(m_Path);
    }

    public class ItemRequest
    {
        private readonly string m_Path;

        internal ItemRequest(string path)
        {
            m_Path = path;
        }

        /// <summary>Deletes the file or folder (with its content).</summary>
        public Task DeleteAsync()
        {
            string path = OneDriveClient.FullPath(m_Path);
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            else if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            else
            {
                throw new ServiceException("itemNotFound: " + m_Path);
            }
            return Task.CompletedTask;
        }
    }

    public class ItemContentRequestBuilder
    {
        private readonly string m_Path;

        internal ItemContentRequestBuilder(string path)
        {
            m_Path = path;
        }

        public ItemContentRequest Request() => new ItemContentRequest(m_Path);
    }

    public class ItemContentRequest
    {
        private readonly string m_Path;

        internal ItemContentRequest(string path)
        {
            m_Path = path;
        }

        /// <summary>Uploads the stream as the file's content (replacing it, creating its folders).</summary>
        public async Task<T> PutAsync<T>(Stream content) where T : Item, new()
        {
            string path = OneDriveClient.FullPath(m_Path);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = new FileStream(path, FileMode.Create))
            {
                await content.CopyToAsync(file);
            }
            return new T() { Id = m_Path, Name = Path.GetFileName(path) };
        }

        /// <summary>Downloads the file's content.</summary>
        public Task<Stream> GetAsync()
        {
            string path = OneDriveClient.FullPath(m_Path);
            if (!System.IO.File.Exists(path))
            {
                throw new ServiceException("itemNotFound: " + m_Path);
            }
            return Task.FromResult<Stream>(new DownloadStream(System.IO.File.ReadAllBytes(path)));
        }
    }

    /// <summary>A download's content: as over the network, one read gives at most one packet.</summary>
    internal sealed class DownloadStream : MemoryStream
    {
        private const int PacketSize = 4096;

        public DownloadStream(byte[] data) : base(data, false)
        {
        }

        public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, System.Math.Min(count, PacketSize));
    }

    public class ItemChildrenCollectionRequestBuilder
    {
        private readonly string m_Path;

        internal ItemChildrenCollectionRequestBuilder(string path)
        {
            m_Path = path;
        }

        public ItemChildrenCollectionRequest Request() => new ItemChildrenCollectionRequest(m_Path);
    }

    public class ItemChildrenCollectionRequest
    {
        private readonly string m_Path;

        internal ItemChildrenCollectionRequest(string path)
        {
            m_Path = path;
        }

        /// <summary>The files and folders in the folder.</summary>
        public Task<IItemChildrenCollectionPage> GetAsync()
        {
            string path = OneDriveClient.FullPath(m_Path);
            if (!Directory.Exists(path))
            {
                throw new ServiceException("itemNotFound: " + m_Path);
            }
            // The stub puts every child into one page, sorted by path. The service may split the
            // children over several pages, reached through NextPageRequest, which this stub lacks.
            var page = new ItemChildrenCollectionPage();
            foreach (var entry in Directory.GetFileSystemEntries(path).OrderBy(e => e))
            {
                page.Add(new Item()
                {
                    Id = Path.Combine(m_Path, Path.GetFileName(entry)),
                    Name = Path.GetFileName(entry),
                    Folder = Directory.Exists(entry) ? new Folder() : null,
                });
            }
            return Task.FromResult<IItemChildrenCollectionPage>(page);
        }
    }

    public interface IItemChildrenCollectionPage : IList<Item>
    {
    }

    public class ItemChildrenCollectionPage : List<Item>, IItemChildrenCollectionPage
    {
    }

    public class Item
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public Folder Folder { get; set; }
    }

    public class Folder
    {
    }
}

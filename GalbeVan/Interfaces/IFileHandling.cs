using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using GalbeVan.Classes;
using GalbeVan.Common;

namespace GalbeVan.Interfaces
{
    public interface IFileHandling
    {
        Task<bool> CheckForRestoredDBs(string systemDBFileName, string journalDBFileName, string masterdataProtocolDBFileName, string localSettingsDBFileName);

        Task<bool> FileExistsInLocalFolderAsync(string fileName);

        string GetLocalFolderPath();

        /// <summary>
        /// Returns a success flag with a string alongside.
        /// </summary>
        Task<(bool, string)> AppendTextToLocalFolderFile(string fileName, string subFolderName, string text);

        Task<(bool, string)> AppendTextToLocalFolderFile(string filename, string text);

        Task<bool> DeleteDatabases(string systemDBFileName, string journalDBFileName, string masterDataProtocolDBFileName);

        /// <summary>
        /// fileTypeChoices is keyed by string, each key with its list of extensions, in sorted key
        /// order.
        /// </summary>
        Task<bool> SaveFile(string suggestedFilename, string defaultFileExtension, SortedDictionary<string, List<string>> fileTypeChoices, string fileContent);

        Task<(CommonEnums.SaveFileResultEnum result, string reason)> WriteArticleExportFile(string exportString);

        Task<(CommonEnums.SaveFileResultEnum result, string reason)> WriteCustomersExportFile(string exportString);

        Task<(CommonEnums.SaveFileResultEnum result, string reason)> WriteVouchersExportFile(string exportString);

        Task<Stream> GetImageStreamAsync();

        Task<bool> CopyFile(string sourceFilePath, string targetFilePath, bool overwrite);

        Task<List<string>> GetBackupFolderNames();

        Task<List<string>> GetDEPBackupFolderNames();

        Task<ExportResult> ExportLogs();

        Task<ExportResult> ExportDebugTSELogs();

        Task<ImageData> GetImageDataAsync(float maxWidthOrHeight);

        Task<string> GetContentFromSelectedFile(List<string> fileTypeFilters);

        /// <summary>
        /// The nullable success gives three outcomes. The path and reason describe the result.
        /// </summary>
        Task<(bool? success, string path, string reason)> SaveImage(string suggestedFilename, byte[] data);

        Task<(bool? success, string path, string reason)> SavePDF(string suggestedFilename, byte[] data);

        /// <summary>
        /// This is synchronous, so it can be checked before SaveImage.
        /// </summary>
        bool IsPermissionRequestForPictureFolderNecessary();
    }
}

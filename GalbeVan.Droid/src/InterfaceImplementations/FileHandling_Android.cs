/*
 * Implements the app's file-handling interface on Android and registers it as a Xamarin.Forms
 * dependency, so shared code can resolve it at run time. The work runs along two paths: plain
 * System.IO calls against the app's private Personal folder, for restoring databases, appending
 * text, listing backup folders and copying files, and content-URI calls made through the current
 * activity's ContentResolver with DocumentFile or MediaStore. Flows that need the user to pick a
 * file or folder start an activity for result on MainActivity with a request code and return at
 * once. The methods that take a Context and a picked Uri then do the writing once a location is
 * known. A static slot carries pending image or PDF bytes from SaveImage or SavePDF to
 * WriteCurrentImageData, and most methods turn exceptions into a false, null or reason string
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using AndroidX.DocumentFile.Provider;
using Plugin.CurrentActivity;
using GalbeVan;
using GalbeVan.Classes;
using GalbeVan.Common;
using GalbeVan.DataStore;
using GalbeVan.Droid.Helpers;
using GalbeVan.Interfaces;
using GalbeVan.ObjectManagers;
using GalbeVan.TranslationResources;
using Uri = Android.Net.Uri;


[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.FileHandling_Android))]
namespace GalbeVan.Droid.InterfaceImplementations
{
    /// <summary>
    /// Members that use CrossCurrentActivity need a current activity, and those that cast it with
    /// "as MainActivity" need it to be a MainActivity, because the cast otherwise yields null.
    /// </summary>
    public class FileHandling_Android : IFileHandling
    {
        /// <summary>
        /// Looks in the local folder for a copy of each database whose name ends in _RESTORE. In a
        /// fixed order (system, journal, masterdata/protocol, local settings), it copies each one
        /// found over the live file and then deletes it. The result is true once at least one file
        /// was swapped in. For example, if only the journal's restore file exists, the result is
        /// true after that single swap.
        /// </summary>
        public Task<bool> CheckForRestoredDBs(string systemDBFileName, string journalDBFileName, string masterdataProtocolDBFileName, string localSettingsDBFileName)
        {
            // Set after each successful swap, so an early return or a caught exception still
            // reports whether an earlier database was already restored.
            bool bFilesRestored = false;
            try
            {
                // All four existence checks run before any copy, so the decisions rest on the
                // folder as it was when the method was entered.
                bool bSystemDBFileExists = FileExistsInLocalFolder(systemDBFileName + "_RESTORE");
                bool bJournalDBFileExists = FileExistsInLocalFolder(journalDBFileName + "_RESTORE");
                bool bMasterdataAndProtocolDBFileExists = FileExistsInLocalFolder(masterdataProtocolDBFileName + "_RESTORE");
                bool bLocalSettingsDBFileExists = FileExistsInLocalFolder(localSettingsDBFileName + "_RESTORE");

                if (bSystemDBFileExists)
                {
                    // CopyFile does its work before returning its task, so the delete below runs
                    // after the copy has finished. A failed copy keeps its restore file and stops
                    // here, so that the restore is tried again at the next start.
                    if (!CopyFile(Path.Combine(GetLocalFolderPath(), systemDBFileName + "_RESTORE"), Path.Combine(GetLocalFolderPath(), systemDBFileName), true).Result)
                        return Task.FromResult(bFilesRestored);

                    // The restore file is removed only after its copy returned true, so a copy
                    // that fails or throws leaves it in place.
                    File.Delete(Path.Combine(GetLocalFolderPath(), systemDBFileName + "_RESTORE"));
                    bFilesRestored = true;
                }

                if (bJournalDBFileExists)
                {
                    if (!CopyFile(Path.Combine(GetLocalFolderPath(), journalDBFileName + "_RESTORE"), Path.Combine(GetLocalFolderPath(), journalDBFileName), true).Result)
                        return Task.FromResult(bFilesRestored);

                    File.Delete(Path.Combine(GetLocalFolderPath(), journalDBFileName + "_RESTORE"));
                    bFilesRestored = true;
                }

                if (bMasterdataAndProtocolDBFileExists)
                {
                    if (!CopyFile(Path.Combine(GetLocalFolderPath(), masterdataProtocolDBFileName + "_RESTORE"), Path.Combine(GetLocalFolderPath(), masterdataProtocolDBFileName), true).Result)
                        return Task.FromResult(bFilesRestored);

                    File.Delete(Path.Combine(GetLocalFolderPath(), masterdataProtocolDBFileName + "_RESTORE"));
                    bFilesRestored = true;
                }

                if (bLocalSettingsDBFileExists)
                {
                    if (!CopyFile(Path.Combine(GetLocalFolderPath(), localSettingsDBFileName + "_RESTORE"), Path.Combine(GetLocalFolderPath(), localSettingsDBFileName), true).Result)
                        return Task.FromResult(bFilesRestored);

                    File.Delete(Path.Combine(GetLocalFolderPath(), localSettingsDBFileName + "_RESTORE"));
                    bFilesRestored = true;
                    // The settings store is initialized again so that it reads the restored file
                    // rather than the state it held before the swap.
                    LocalSettingsDataStore.Instance.Initialize();
                    var localSettings = LocalSettingsDataStore.Instance.GetLocalViewSettings(false);

                    // A null settings object leaves the current style as it is, and so does the
                    // Ergonomic design.
                    if (localSettings != null && localSettings.SelectedDesign != LocalViewSettings.DesignEnum.Ergonomic)
                    {
                        GalbeVan.Common.StyleSetter.SetStyle(localSettings.SelectedDesign);
                    }
                }

                return Task.FromResult(bFilesRestored);
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including the settings store or StyleSetter, are
                // logged here. The flag is returned as it stood, so the caller still sees true if
                // an earlier database had already been replaced.
                Logwriter.WriteLog(ex.Message, "FileHandling_Android.CheckForRestoredDBs");
                return Task.FromResult(bFilesRestored);
            }
        }

        /// <summary>
        /// Static variant that accepts any folder. Arguments that make Path.Combine throw, such as
        /// a null name, give false instead of an exception.
        /// </summary>
        public static bool FileExistsInFolder(string fileName, string folderPath)
        {
            try
            {
                return File.Exists(Path.Combine(folderPath, fileName));
            }
            catch
            {
                return false;
            }
        }

        public static bool FolderExistsInLocalFolder(string folderName)
        {
            // folderName is used as a search pattern against the direct children of
            // LocalFolderPath, so wildcard characters are honoured. Unlike FolderExists, this
            // method lets exceptions propagate.
            var result = Directory.GetDirectories(LocalFolderPath, folderName, SearchOption.TopDirectoryOnly);
            if (result != null && result.Length > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Performs the same top-level pattern match for any parent path. A missing parent throws
        /// DirectoryNotFoundException, which is caught and reported as false.
        /// </summary>
        public static bool FolderExists(string path, string foldername)
        {
            try
            {
                string[] dirs = Directory.GetDirectories(path, foldername, SearchOption.TopDirectoryOnly);
                if (dirs != null && dirs.Length > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the full paths of every subfolder of the local backup folder, with no prefix
        /// filter. A missing backup folder throws to the caller. GetBackupFolderNames is the
        /// filtered variant that returns names only.
        /// </summary>
        public static List<string> GetLocalBackupFolders()
        {
            return new List<string>(Directory.GetDirectories(Path.Combine(LocalFolderPath, Globals.LocalBackupFolder)));
        }

        /// <summary>
        /// Returns the full paths of the files directly inside the subfolder. Nested folders are
        /// not searched, and exceptions propagate.
        /// </summary>
        public static List<string> GetLocalFolderFileNames(string subFolderName)
        {
            return new List<string>(Directory.GetFiles(Path.Combine(LocalFolderPath, subFolderName)));
        }

        public Task<bool> FileExistsInLocalFolderAsync(string fileName)
        {
            // The check runs synchronously, and its result is wrapped in an already completed task
            // to fit the interface.
            return Task.FromResult(FileExistsInLocalFolder(fileName));
        }

        private bool FileExistsInLocalFolder(string fileName)
        {
            try
            {
                return File.Exists(Path.Combine(GetLocalFolderPath(), fileName));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Instance accessor used by the interface methods; the static helpers read LocalFolderPath
        /// directly.
        /// </summary>
        public string GetLocalFolderPath()
        {
            return LocalFolderPath;
        }

        /// <summary>
        /// Holds the bytes and file name of an image or PDF from the moment SaveImage or SavePDF
        /// starts the folder picker on older Android versions until WriteCurrentImageData writes
        /// and clears them. Because the slot is static and single, a second save started before the
        /// first is written replaces the pending data.
        /// </summary>
        private static ImageSaveTempData s_CurrentImageData;

        /// <summary>
        /// Pairs the pending bytes with a file name that already carries its .png or .pdf
        /// extension. WriteImageData reads that extension to choose the MIME type.
        /// </summary>
        internal class ImageSaveTempData
        {
            public byte[] Data { get; set; }
            public string FileName { get; set; }
        }

        /// <summary>
        /// On Android, SpecialFolder.Personal resolves to the app's private files directory. Every
        /// relative name in this class is therefore resolved inside app-only storage.
        /// </summary>
        public static string LocalFolderPath => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Appends text to an existing file, or creates the file when it is missing, so the text
        /// ends up at the end in both cases. The work is synchronous, and the result is wrapped in
        /// a completed task. The string in the result tuple is null on success and holds the
        /// exception message on failure.
        /// </summary>
        public static Task<(bool, string)> AppendText(string filepath, string text)
        {
            try
            {
                if (File.Exists(filepath))
                {
                    // FileMode.Append positions the stream at the end. Returning inside the using
                    // blocks still disposes the writer first, which flushes its buffer into the
                    // file before the task is handed back.
                    using (FileStream outputStream = File.Open(filepath, FileMode.Append))
                    {
                        using StreamWriter fileWriter = new StreamWriter(outputStream);
                        fileWriter.Write(text);
                        return Task.FromResult((true, (string)null));
                    }
                }
                else
                {
                    // File.Create would truncate an existing file, but this branch runs only when
                    // File.Exists reported no file.
                    using (Stream fileStream = File.Create(filepath))
                    {
                        using (var streamWriter = new StreamWriter(fileStream))
                        {
                            streamWriter.Write(text);
                            return Task.FromResult((true, (string)null));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return Task.FromResult((false, ex.Message));
            }
        }

        /// <summary>
        /// folderpath must be a tree URI granted through the document picker. An existing document
        /// with the same name is reused and opened in "wt" mode, which truncates it. Otherwise a new
        /// document is created with the given MIME type.
        /// </summary>
        public (bool success, string reason) WriteFile(Uri folderpath, string fileName, string text, string fileMIMEType)
        {
            try
            {
                var folder = global::AndroidX.DocumentFile.Provider.DocumentFile.FromTreeUri(CrossCurrentActivity.Current.AppContext, folderpath);
                // FindFile searches only the direct children of the tree folder, matching by
                // display name, so a file in a nested folder is not reused.
                var file = folder.FindFile(fileName);

                if (file == null)
                {
                    file = folder.CreateFile(fileMIMEType, fileName);
                }

                // The stream is opened only after a document was found or created. The success
                // tuple is produced only after Write and Flush have both completed without an
                // exception.
                using (Stream outputStream = CrossCurrentActivity.Current.AppContext.ContentResolver.OpenOutputStream(file?.Uri, "wt"))
                {
                    using (StreamWriter fileWriter = new StreamWriter(outputStream))
                    {
                        fileWriter.Write(text);
                        fileWriter.Flush();
                        return (true, null);
                    }
                }
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
        }

        /// <summary>
        /// Byte-array counterpart of the text overload, with the same lookup-or-create and
        /// truncating "wt" open. WriteImageData uses it to store pending image and PDF data in a
        /// picked folder.
        /// </summary>
        public (bool success, string reason) WriteFile(Android.Net.Uri folderpath, string fileName, byte[] data, string fileMIMEType)
        {
            try
            {
                var folder = global::AndroidX.DocumentFile.Provider.DocumentFile.FromTreeUri(CrossCurrentActivity.Current.AppContext, folderpath);
                var file = folder.FindFile(fileName);

                if (file == null)
                {
                    file = folder.CreateFile(fileMIMEType, fileName);
                }

                using (Stream outputStream = CrossCurrentActivity.Current.AppContext.ContentResolver.OpenOutputStream(file?.Uri, "wt"))
                {
                    // A null data array throws on data.Length, and the exception message comes
                    // back as the reason.
                    outputStream.Write(data, 0, data.Length);
                    outputStream.Flush();
                    return (true, null);
                }
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
        }

        /// <summary>
        /// Checks its arguments first, so a null or empty name or text returns a localized reason
        /// without touching the disk. With a subfolder name, that folder is created under
        /// LocalFolderPath if needed; without one, the file goes straight into LocalFolderPath. For
        /// example, ("log.txt", "Exports", text) appends to LocalFolderPath/Exports/log.txt.
        /// </summary>
        public Task<(bool, string)> AppendTextToLocalFolderFile(string fileName, string subFolderName, string text)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(text))
                return Task.FromResult((false, AppResources.kein_dateiname_oder_inhalt));
            try
            {
                string folderPath = "";
                if (!string.IsNullOrEmpty(subFolderName))
                {
                    folderPath = CreateFolderInLocalFolder(subFolderName);
                }
                else
                {
                    folderPath = GetLocalFolderPath();
                }
                // CreateFolderInLocalFolder returns null when it could not create the folder, and
                // this check turns that into the localized path-not-found reason.
                if (string.IsNullOrEmpty(folderPath))
                {
                    return Task.FromResult((false, AppResources.pfad_nicht_gefunden));
                }

                // AppendText reports its own I/O errors in the result tuple, so the catch below
                // only sees errors from building the folder path.
                return AppendText(Path.Combine(folderPath, fileName), text);
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("FileHandlingAndroid.AppendTextToLocalFolderFile(string, string, string): " +  ex.Message);
                return Task.FromResult((false, ex.Message));
            }
        }

        /// <summary>
        /// This overload has no argument checks: the text goes straight into LocalFolderPath. The
        /// catch only sees errors from Path.Combine, such as a null file name, because AppendText
        /// reports its own failures.
        /// </summary>
        public Task<(bool, string)> AppendTextToLocalFolderFile(string filename, string text)
        {
            try
            {
                return AppendText(Path.Combine(GetLocalFolderPath(), filename), text);
            }
            catch (Exception ex)
            {
                return Task.FromResult((false, ex.Message));
            }
        }

        /// <summary>
        /// Deletes the three database files from the local folder and leaves the local settings
        /// database alone. File.Delete does not throw for a missing file, so true means none of the
        /// deletes failed, not that the files existed. The first failure skips the remaining
        /// deletes and returns false.
        /// </summary>
        public Task<bool> DeleteDatabases(string systemDBFileName, string journalDBFileName, string masterDataProtocolDBFileName)
        {
            try
            {
                File.Delete(Path.Combine(GetLocalFolderPath(), systemDBFileName));
                File.Delete(Path.Combine(GetLocalFolderPath(), journalDBFileName));
                File.Delete(Path.Combine(GetLocalFolderPath(), masterDataProtocolDBFileName));
                return Task.FromResult(true);
            }
            catch
            {
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// Deletes recursively by default, so the folder's contents go with it. With recursive
        /// false, a non-empty folder throws and the method returns false, as it also does for a
        /// missing folder.
        /// </summary>
        public static bool DeleteFolder(string folderPath, bool recursive = true)
        {
            try
            {
                Directory.Delete(folderPath, recursive);
                return true;
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Returns true even when the file did not exist, because File.Delete ignores missing
        /// files. A missing parent directory or a locked file throws instead, which gives false.
        /// </summary>
        public static bool DeleteFile(string filePath)
        {
            try
            {
                File.Delete(filePath);
                return true;
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
            return false;
        }

        public Task<bool> SaveFile(string suggestedFilename, string defaultFileExtension, SortedDictionary<string, List<string>> fileTypeChoices, string fileContent)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Builds a suggested name in the form &lt;product&gt;_&lt;localized
        /// plural&gt;_&lt;yyyyMMdd&gt;.sca using the time from ObjMngTime, then opens a
        /// create-document picker. The user's choice is delivered to MainActivity's
        /// OnActivityResult under SelectFileForArticleExport. This method returns before the user
        /// chooses, and the tuple it returns is the same whatever the user does.
        /// </summary>
        public async Task<(CommonEnums.SaveFileResultEnum result, string reason)> WriteArticleExportFile(string exportString)
        {
            DateTime now = await ObjMngTime.Instance.GetCurrentTime();
            string fileName = ObjMngLicense.Instance.GetProductNameString() + "_" + AppResources.artikel_plural + "_" + now.ToString("yyyyMMdd") + ".sca";

            // ActionCreateDocument with CategoryOpenable asks the system for a new document that
            // can be opened as a stream. ExtraTitle only pre-fills the name, which the user may
            // change.
            Intent resultCreateIntent = new Intent(Intent.ActionCreateDocument);
            resultCreateIntent.AddCategory(Intent.CategoryOpenable);
            resultCreateIntent.SetType("text/csv");
            resultCreateIntent.PutExtra(Intent.ExtraTitle, fileName);

            // The chooser wraps the request and shows the localized title for picking a storage
            // location.
            Intent intent = Intent.CreateChooser(resultCreateIntent, AppResources.speicherort_waehlen);

            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(intent, MainActivity.SelectFileForArticleExport);

            return (CommonEnums.SaveFileResultEnum.FormatError, null);
        }

        /// <summary>
        /// Customer counterpart of the article export. It differs only in the localized word, the
        /// .scc extension and the SelectFileForCustomersExport request code.
        /// </summary>
        public async Task<(CommonEnums.SaveFileResultEnum result, string reason)> WriteCustomersExportFile(string exportString)
        {
            DateTime now = await ObjMngTime.Instance.GetCurrentTime();

            string fileName = ObjMngLicense.Instance.GetProductNameString() + "_" + AppResources.kunden + "_" + now.ToString("yyyyMMdd") + ".scc";

            Intent resultCreateIntent = new Intent(Intent.ActionCreateDocument);
            resultCreateIntent.AddCategory(Intent.CategoryOpenable);
            resultCreateIntent.SetType("text/csv");
            resultCreateIntent.PutExtra(Intent.ExtraTitle, fileName);

            Intent intent = Intent.CreateChooser(resultCreateIntent, AppResources.speicherort_waehlen);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(intent, MainActivity.SelectFileForCustomersExport);

            return (CommonEnums.SaveFileResultEnum.FormatError, null);
        }

        /// <summary>
        /// Voucher counterpart of the article export. It differs only in the localized word, the
        /// .scv extension and the SelectFileForVouchersExport request code.
        /// </summary>
        public async Task<(CommonEnums.SaveFileResultEnum result, string reason)> WriteVouchersExportFile(string exportString)
        {
            DateTime now = await ObjMngTime.Instance.GetCurrentTime();

            string fileName = ObjMngLicense.Instance.GetProductNameString() + "_" + AppResources.gutscheine + "_" + now.ToString("yyyyMMdd") + ".scv";

            Intent resultCreateIntent = new Intent(Intent.ActionCreateDocument);
            resultCreateIntent.AddCategory(Intent.CategoryOpenable);
            resultCreateIntent.SetType("text/csv");
            resultCreateIntent.PutExtra(Intent.ExtraTitle, fileName);

            Intent intent = Intent.CreateChooser(resultCreateIntent, AppResources.speicherort_waehlen);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(intent, MainActivity.SelectFileForVouchersExport);

            return (CommonEnums.SaveFileResultEnum.FormatError, null);
        }

        /// <summary>
        /// Writes the whole string and replaces any existing file. A null or empty path returns
        /// false before any I/O. Other failures, such as a missing directory, are swallowed and
        /// also give false.
        /// </summary>
        public static bool WriteFile(string filePathAndName, string content)
        {
            try
            {
                if (string.IsNullOrEmpty(filePathAndName))
                {
                    return false;
                }
                File.WriteAllText(filePathAndName, content);
                return true;
            }
            catch (Exception ex)
            {
                var x = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes each string followed by a line terminator and replaces any existing file. A null
        /// list makes File.WriteAllLines throw, which is caught and returns false.
        /// </summary>
        public static bool WriteFile(string filePathAndName, List<string> lines)
        {
            try
            {
                if (string.IsNullOrEmpty(filePathAndName))
                {
                    return false;
                }
                File.WriteAllLines(filePathAndName, lines);
                return true;
            }
            catch (Exception ex)
            {
                var x = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Unlike the other writers here, this overload awaits a truly asynchronous write. Failures
        /// are logged and their message is returned as the reason.
        /// </summary>
        public static async Task<(bool, string)> WriteFile(byte[] content, string filePathAndName)
        {
            try
            {
                // Null content or an empty path returns kein_dateiname_oder_inhalt. FileMode.Create replaces an
                // existing file.
                if (content == null || string.IsNullOrEmpty(filePathAndName))
                {
                    return (false, AppResources.kein_dateiname_oder_inhalt);
                }

                // The FileStream is disposed before the success tuple is built, so the bytes have
                // been flushed to the file by the time the caller sees true.
                using (var fs = new FileStream(filePathAndName, FileMode.Create))
                {
                    await fs.WriteAsync(content, 0, content.Length);
                }

                return (true, null);
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.WriteFile");
                return (false, strExMessage);
            }
        }

        /// <summary>
        /// Opens the system chooser for any image type under request code PickImageId. It returns
        /// the task of a new TaskCompletionSource stored on MainActivity, so the caller's await
        /// finishes only when that source is completed.
        /// </summary>
        public Task<Stream> GetImageStreamAsync()
        {
            Intent intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);

            var activity = (CrossCurrentActivity.Current.Activity as MainActivity);

            activity.StartActivityForResult(Intent.CreateChooser(intent, AppResources.bild_waehlen), MainActivity.PickImageId);

            activity.PickImageTaskCompletionSource = new TaskCompletionSource<Stream>();
            return activity.PickImageTaskCompletionSource.Task;
        }

        /// <summary>
        /// Returns the full path of a folder under LocalFolderPath and creates the folder only when
        /// it does not exist yet. Null signals a failure, which has already been logged;
        /// AppendTextToLocalFolderFile checks for it.
        /// </summary>
        public static string CreateFolderInLocalFolder(string folderName)
        {
            try
            {
                string newFolderPath = Path.Combine(LocalFolderPath, folderName);

                if (!Directory.Exists(newFolderPath))
                {
                    Directory.CreateDirectory(newFolderPath);
                }
                return newFolderPath;
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("FileHandlingAndroid.CreateFolderInLocalFolder: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Applies the same create-if-missing logic to an absolute path, and CreateDirectory also
        /// creates any missing parent folders. It returns nothing and only logs failures, so a
        /// caller that needs the folder must check for it afterwards.
        /// </summary>
        public static void CreateFolder(string folderPath)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.CreateFolder");
            }
        }

        /// <summary>
        /// Wraps a plain file path in a DocumentFile so the source can be read through the
        /// ContentResolver by the overload below. The target stays a plain path, and overwrite is
        /// passed on unchanged.
        /// </summary>
        public Task<bool> CopyFile(string sourceFilePath, string targetFilePath, bool overwrite)
        {
            try
            {
                var sourceFile = global::AndroidX.DocumentFile.Provider.DocumentFile.FromFile(new Java.IO.File(sourceFilePath));
                return CopyFile(sourceFile, targetFilePath, overwrite);
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.CopyFile(1)");
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// Streams content from one document URI to another through the current activity's
        /// ContentResolver. A null source or target returns false before any stream is opened.
        /// Because DocumentFile.CreateFile returns null when it fails, CopyLogFiles and
        /// CopyDebugTSELogFiles receive false in that case rather than an exception.
        /// </summary>
        public Task<bool> CopyFile(DocumentFile sourceFile, DocumentFile targetFile, bool overwrite)
        {
            try
            {
                if (sourceFile == null || targetFile == null)
                {
                    return Task.FromResult(false);
                }

                // OpenInputStream or OpenOutputStream can throw for a URI the app cannot access.
                // The catch below logs that and returns false.
                using (Stream inputStream = CrossCurrentActivity.Current.Activity.ContentResolver.OpenInputStream(sourceFile.Uri))
                using (Stream outStream = CrossCurrentActivity.Current.Activity.ContentResolver.OpenOutputStream(targetFile.Uri))
                {
                    inputStream.CopyTo(outStream);
                    outStream.Flush();
                    outStream.Close();
                    inputStream.Close();
                }

                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.CopyFile(3)");
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// Copies from a document URI to a plain file path. overwrite selects the mode: true uses
        /// FileMode.Create, which replaces an existing target, and false uses CreateNew, which
        /// throws IOException when the target exists, so the method returns false.
        /// CheckForRestoredDBs passes true so an existing database file is replaced.
        /// </summary>
        public Task<bool> CopyFile(DocumentFile sourceFile, string targetFilePath, bool overwrite)
        {
            try
            {
                if (sourceFile == null || string.IsNullOrEmpty(targetFilePath))
                {
                    return Task.FromResult(false);
                }
                FileMode fileMode = FileMode.Create;
                if (!overwrite)
                {
                    fileMode = FileMode.CreateNew;
                }

                using (Stream inputStream = CrossCurrentActivity.Current.Activity.ContentResolver.OpenInputStream(sourceFile.Uri))
                using (Stream outStream = new FileStream(targetFilePath, fileMode))
                {
                    inputStream.CopyTo(outStream);
                    outStream.Flush();
                    outStream.Close();
                    inputStream.Close();
                }

                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.CopyFile(2)");
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// Reads a text file as a list of lines. A null or empty path and any read error both give
        /// null, while an existing empty file gives an empty list, so callers can tell the two
        /// cases apart.
        /// </summary>
        public static List<string> GetFileContent(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                return null;
            try
            {
                return new List<string>(File.ReadAllLines(filePath));
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.GetFileContent");
                return null;
            }
        }

        /// <summary>
        /// Returns only the names, not full paths, of the subfolders in the local backup folder
        /// whose names start with BackupFolderPrefix. An empty backup folder gives an empty list. A
        /// missing one throws inside the try, is logged and gives null.
        /// </summary>
        public Task<List<string>> GetBackupFolderNames()
        {
            try
            {
                var folderList = Directory.GetDirectories(Path.Combine(LocalFolderPath, Globals.LocalBackupFolder));
                if (folderList == null || folderList.Length == 0)
                {
                    return Task.FromResult(new List<string>());
                }
                List<string> lstBackupNames = new List<string>();

                foreach (string folderPath in folderList)
                {
                    // For a directory path without a trailing separator, Path.GetFileName returns
                    // the last segment, which is the folder's own name.
                    string folderName = Path.GetFileName(folderPath);
                    if (folderName.StartsWith(Globals.BackupFolderPrefix))
                    {
                        lstBackupNames.Add(folderName);
                    }
                }
                return Task.FromResult(lstBackupNames);
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.GetBackupFolderNames");
                return Task.FromResult<List<string>>(null);
            }
        }

        /// <summary>
        /// Works like GetBackupFolderNames, but for the DEP backup folder and filters on
        /// DEPBackupFolderPrefix instead.
        /// </summary>
        public Task<List<string>> GetDEPBackupFolderNames()
        {
            try
            {
                var folderList = Directory.GetDirectories(Path.Combine(LocalFolderPath, Globals.LocalDEPBackupFolder));
                if (folderList == null || folderList.Length == 0)
                {
                    return Task.FromResult(new List<string>());
                }
                List<string> lstBackupNames = new List<string>();

                foreach (string folderPath in folderList)
                {
                    string folderName = Path.GetFileName(folderPath);
                    if (folderName.StartsWith(Globals.DEPBackupFolderPrefix))
                    {
                        lstBackupNames.Add(folderName);
                    }
                }
                return Task.FromResult(lstBackupNames);
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.GetDEPBackupFolderNames");
                return Task.FromResult<List<string>>(null);
            }
        }

        /// <summary>
        /// Copies each file at the top level of the source into the target folder under the same
        /// name; subfolders are not copied. The target folder must already exist. An empty source
        /// returns false. File.Copy without overwrite throws when a file with that name already
        /// exists, which ends the loop after the earlier files were copied and returns false.
        /// </summary>
        public static bool CopyFilesToFolder(string sourceFolderPath, string targetFolderPath)
        {
            try
            {
                var fileList = Directory.GetFiles(sourceFolderPath);
                if (fileList == null || fileList.Length <= 0)
                {
                    return false;
                }
                foreach (string filePath in fileList)
                {
                    File.Copy(filePath, Path.Combine(targetFolderPath, Path.GetFileName(filePath)));
                }
                return true;
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.CopyFilesToFolder");
                return false;
            }
        }

        /// <summary>
        /// Starts a folder-tree picker under SelectFolderForErrorLogExport and returns null at
        /// once, so the result carries no export outcome. ExportLogs(Context, Uri) is the overload
        /// that takes such a tree URI and performs the copy.
        /// </summary>
        public Task<ExportResult> ExportLogs()
        {
            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            Intent choose = Intent.CreateChooser(intent, AppResources.speicherort_waehlen);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(choose, MainActivity.SelectFolderForErrorLogExport);
            return Task.FromResult<ExportResult>(null);
        }

        /// <summary>
        /// Debug TSE counterpart of ExportLogs(). It uses the request code
        /// SelectFolderForDebugTSELogExport, and ExportDebugTSELog(Context, Uri) takes the picked
        /// tree.
        /// </summary>
        public Task<ExportResult> ExportDebugTSELogs()
        {
            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            Intent choose = Intent.CreateChooser(intent, AppResources.speicherort_waehlen);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(choose, MainActivity.SelectFolderForDebugTSELogExport);
            return Task.FromResult<ExportResult>(null);
        }

        /// <summary>
        /// Creates a timestamped subfolder inside the picked tree, named
        /// &lt;product&gt;_Logs_yyyyMMdd_HHmmss from ObjMngTime, and copies the log file into it.
        /// Each time part is zero-padded to two digits, so 9:05:07 becomes 090507.
        /// </summary>
        public async Task<ExportResult> ExportLogs(Context context, Uri uri)
        {
            DateTime now = await ObjMngTime.Instance.GetCurrentTime();
            string folderName = ObjMngLicense.Instance.GetProductNameString() + "_Logs_" + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_" +
                                                                                         now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");
            var folder = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);
            return await CopyLogFiles(context, folder.Uri);
        }

        /// <summary>
        /// Same flow as ExportLogs(Context, Uri), but the folder name starts with DebugTSE_ and has
        /// no product name, and the debug TSE log is copied.
        /// </summary>
        public async Task<ExportResult> ExportDebugTSELog(Context context, Uri uri)
        {
            DateTime now = await ObjMngTime.Instance.GetCurrentTime();
            string folderName = "DebugTSE_" + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_" +
                                                                                         now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");
            var folder = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);
            return await CopyDebugTSELogFiles(context, folder.Uri);
        }

        /// <summary>
        /// Copies the app's current log file from the local folder into the given document folder
        /// under the same file name. The folder's display name is returned as ExportPath. A null
        /// URI returns the localized directory-not-found message without touching storage.
        /// </summary>
        private async Task<ExportResult> CopyLogFiles(Context context, Uri destinationFolderUri)
        {
            try
            {
                if (destinationFolderUri == null)
                {
                    return new ExportResult() { Success = false, ErrorMessage = AppResources.verzeichnis_nicht_gefunden };
                }
                DocumentFile folder = DocumentFile.FromTreeUri(context, destinationFolderUri);
                // FromFile wraps the local log so that CopyFile can read it through the
                // ContentResolver in the same way it writes the target.
                var originFile = DocumentFile.FromFile(new Java.IO.File(Path.Combine(GetLocalFolderPath(), Logwriter.GetLogFileName())));
                var targetFile = folder.CreateFile("text/txt", Logwriter.GetLogFileName());
                // The result of CopyFile becomes Success directly. A failed CreateFile therefore
                // shows up as Success false with no ErrorMessage.
                bool commandResult = await CopyFile(originFile, targetFile, true);
                return new ExportResult() { Success = commandResult, ExportPath = folder.Name };
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.CopyLogFiles");
                return new ExportResult() { Success = false, ErrorMessage = strExMessage };
            }
        }

        /// <summary>
        /// Debug TSE twin of CopyLogFiles. It uses the debug TSE log's file name for both the
        /// source and the created target.
        /// </summary>
        private async Task<ExportResult> CopyDebugTSELogFiles(Context context, Uri destinationFolderUri)
        {
            try
            {
                if (destinationFolderUri == null)
                {
                    return new ExportResult()
                    {
                        Success = false,
                        ErrorMessage = AppResources.verzeichnis_nicht_gefunden
                    };
                }
                var folder = DocumentFile.FromTreeUri(context, destinationFolderUri);
                var originFile = DocumentFile.FromFile(new Java.IO.File(Path.Combine(GetLocalFolderPath(), Logwriter.GetDebugTSELogFileName())));
                var targetFile = folder.CreateFile("text/txt", Logwriter.GetDebugTSELogFileName());
                bool commandResult = await CopyFile(originFile, targetFile, true);
                return new ExportResult() { Success = commandResult, ExportPath = folder.Name };
            }
            catch (Exception ex)
            {
                string strExMessage = ex.Message;
                Logwriter.WriteLog(strExMessage, "FileHandling_Android.CopyDebugTSELogFiles");
                return new ExportResult() { Success = false, ErrorMessage = strExMessage };
            }
        }

        /// <summary>
        /// Lets the user pick an image, decodes it and scales it down so its longer side is at most
        /// maxWidthOrHeight. It returns the result as a base64 PNG, its final width and height, and
        /// an ESC/POS print string built for the configured printer width. Null comes back when no
        /// stream arrives or the bytes cannot be decoded as an image.
        /// </summary>
        public async Task<ImageData> GetImageDataAsync(float maxWidthOrHeight)
        {
            using (var stream = await GetImageStreamAsync())
            {
                if (stream == null)
                    return null;

                ImageData imageData = new ImageData();
                Bitmap resizedBitmap = null, image = null;

                using (MemoryStream ms = new MemoryStream())
                {
                    // The picked stream is copied into memory first because
                    // BitmapFactory.DecodeByteArray needs the whole content as one array.
                    stream.CopyTo(ms);

                    var arr = ms.ToArray();

                    float maxHeight = 0;
                    float maxWidth = 0;

                    image = BitmapFactory.DecodeByteArray(arr, 0, arr.Length);
                    if (image == null)
                    {
                        return null;
                    }

                    var originalHeight = image.Height;
                    var originalWidth = image.Width;

                    // Example with maxWidthOrHeight 300: a 1200×800 image is wider than tall, so
                    // ratio = 1200/300 = 4, the width becomes 300 and the height 800/4 = 200. A
                    // 600×900 image takes the height branch with ratio 3 and becomes 200×300. An
                    // image whose sides are both within the limit keeps its size.
                    if (originalHeight > maxWidthOrHeight || originalWidth > maxWidthOrHeight)
                    {
                        if (originalHeight > originalWidth)
                        {
                            maxHeight = maxWidthOrHeight;
                            var ratio = (float)originalHeight / maxWidthOrHeight;
                            maxWidth = originalWidth / ratio;
                        }
                        else
                        {
                            maxWidth = maxWidthOrHeight;
                            var ratio = (float)originalWidth / maxWidthOrHeight;
                            maxHeight = originalHeight / ratio;
                        }
                        // The int casts truncate, so a computed 199.9 becomes 199. The true
                        // argument turns on filtering while the bitmap is scaled.
                        resizedBitmap = Bitmap.CreateScaledBitmap(image, (int)maxWidth, (int)maxHeight, true);
                    }
                    else
                    {
                        // Without scaling, image and resizedBitmap refer to the same Bitmap
                        // object.
                        resizedBitmap = image;
                    }
                }
                using (MemoryStream memory = new MemoryStream())
                {
                    // PNG is lossless, so Android ignores the quality argument and the 0 does not
                    // reduce image quality.
                    resizedBitmap.Compress(Bitmap.CompressFormat.Png, 0, memory);
                    imageData.Base64ImageStringColor = Convert.ToBase64String(memory.ToArray());
                }

                imageData.ImageHeight = resizedBitmap.Height;
                imageData.ImageWidth = resizedBitmap.Width;
                var printerData = LocalSettingsDataStore.Instance.GetPrinterSettings(LocalSettingsDataStore.PrinterEnum.ESCPOS_Printer);
                // 490 dots per line is used when there are no ESC/POS printer settings or their
                // dot width is zero or negative. A configured positive width replaces it.
                int maxDotsPerLine = 490;
                if (printerData != null && printerData.ESCPOSPrinterDotsPerLine > 0)
                {
                    maxDotsPerLine = printerData.ESCPOSPrinterDotsPerLine;
                }
                // The ESC/POS data is built from the already scaled bitmap with the chosen dot
                // width, and only its base64 string is kept.
                var escPosData = CommonAndroidFunctions.GetESCPOSPrinterImageData(resizedBitmap, maxDotsPerLine);
                imageData.ESCPOSImagePrintString = escPosData.Base64ImageString;

                // Recycle frees the native pixel memory at once instead of waiting for garbage
                // collection. It runs only after every use of the bitmaps above.
                if (image != null)
                {
                    image.Recycle();
                }

                if (resizedBitmap != null)
                {
                    resizedBitmap.Recycle();
                }

                return imageData;
            }
        }

        /// <summary>
        /// Opens a picker for any file type and sets a new PickFileTaskCompletionSource on
        /// MainActivity before starting it. It then waits for that source to be completed with the
        /// chosen URI and reads the whole file as text. Reading errors, including a null URI, are
        /// logged and return null.
        /// </summary>
        public async Task<string> GetContentFromSelectedFile(List<string> fileTypeFilters)
        {
            Intent intent = new Intent(Intent.ActionGetContent);
            intent.SetType("*/*"); 

            var activity = (CrossCurrentActivity.Current.Activity as MainActivity);
            activity.PickFileTaskCompletionSource = new TaskCompletionSource<Uri>();
            activity.StartActivityForResult(intent, MainActivity.SelectFileForArticleImport);

            await activity.PickFileTaskCompletionSource.Task;
            // Reading Result does not block here, because the task was awaited on the line above
            // and has already completed.
            Uri uri = activity.PickFileTaskCompletionSource.Task.Result;

            try
            {
                // StreamReader decodes the content as UTF-8 unless a byte order mark at the start
                // indicates another encoding.
                using (StreamReader reader = new StreamReader(activity.ContentResolver.OpenInputStream(uri)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("FileHandling_Android.GetContentFromSelectedFile: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Has three outcomes: (false, null, reason) for bad input or a failed MediaStore write,
        /// (true, path, null) when the image was written directly, and (null, null, null) when a
        /// folder picker was started and the write is still pending. From API 29 on, the image is
        /// inserted into MediaStore under DCIM/&lt;product name&gt;. Older versions store the data
        /// in s_CurrentImageData and ask the user for a folder.
        /// </summary>
        public async Task<(bool? success, string path, string reason)> SaveImage(string suggestedFilename, byte[] data)
        {
            if (string.IsNullOrEmpty(suggestedFilename) || data == null)
                return (false, null, AppResources.keine_daten);

            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Q)
            {
                try
                {
                    var resolver = CrossCurrentActivity.Current.Activity.ContentResolver;
                    var contentValues = new ContentValues();
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.DisplayName, suggestedFilename);
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.MimeType, "image/png");
                    string imageBasePath = "DCIM/" + ObjMngLicense.Instance.GetProductNameString();
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.RelativePath, imageBasePath);

                    // Insert creates the MediaStore row and returns its content URI. Opening that
                    // URI in mode "w" gives the file descriptor the bytes are written to.
                    var imageUri = resolver.Insert(Android.Provider.MediaStore.Images.Media.ExternalContentUri, contentValues);
                    var pfd = resolver.OpenFileDescriptor(imageUri, "w");
                    var fos = new Java.IO.FileOutputStream(pfd.FileDescriptor);
                    // The channel is truncated to length zero before writing, so the stored file
                    // holds exactly the given bytes.
                    await fos.Channel.TruncateAsync(0);
                    await fos.WriteAsync(data);
                    fos.Close();
                    pfd.Close();
                    var assetPath = Helpers.UriResolver.GetActualPathFromUri(CrossCurrentActivity.Current.Activity, imageUri);
                    return (true, assetPath, null);
                }
                catch (Exception ex)
                {
                    return (false, null, ex.Message);
                }
            }
            else
            {
                // Only one pending save is held at a time. The .png added here is the extension
                // WriteImageData later checks to choose image/png.
                s_CurrentImageData = new ImageSaveTempData()
                {
                    Data = data,
                    FileName = suggestedFilename + ".png"
                };

                Intent intent = new Intent(Intent.ActionOpenDocumentTree);
                (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForImage);
            }
            // Reached only from the picker branch. A null success tells the caller the outcome is
            // not known yet.
            return (null, null, null);
        }

        /// <summary>
        /// Mirrors SaveImage for PDF data, with the same input check and the same three possible
        /// outcomes.
        /// </summary>
        public async Task<(bool? success, string path, string reason)> SavePDF(string suggestedFilename, byte[] data)
        {
            if (string.IsNullOrEmpty(suggestedFilename) || data == null)
                return (false, null, AppResources.keine_daten);

            // Same MediaStore flow as SaveImage, but into the files collection, which takes PDFs
            // under Documents.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Q)
            {
                try
                {
                    var resolver = CrossCurrentActivity.Current.Activity.ContentResolver;

                    var contentValues = new ContentValues();
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.DisplayName, suggestedFilename);
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.MimeType, "application/pdf");
                    string documentBasePath = "Documents/" + ObjMngLicense.Instance.GetProductNameString();
                    contentValues.Put(Android.Provider.MediaStore.IMediaColumns.RelativePath, documentBasePath);

                    // The row is inserted into MediaStore.Files on the "external" volume, with
                    // RelativePath placing it under Documents/<product name>.
                    var documentUri = resolver.Insert(Android.Provider.MediaStore.Files.GetContentUri("external"), contentValues);
                    var pfd = resolver.OpenFileDescriptor(documentUri, "w");
                    var fos = new Java.IO.FileOutputStream(pfd.FileDescriptor);
                    await fos.Channel.TruncateAsync(0);
                    await fos.WriteAsync(data);
                    fos.Close();
                    pfd.Close();
                    var assetPath = Helpers.UriResolver.GetActualPathFromUri(CrossCurrentActivity.Current.Activity, documentUri);

                    return (true, assetPath, null);
                }
                catch (Exception ex)
                {
                    return (false, null, ex.Message);
                }
            }
            else
            {
                // Below API 29 this shares the image slot and folder request code with SaveImage.
                s_CurrentImageData = new ImageSaveTempData()
                {
                    Data = data,
                    FileName = suggestedFilename + ".pdf"
                };

                Intent intent = new Intent(Intent.ActionOpenDocumentTree);
                (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForImage);
            }
            // As in SaveImage, this is reached only after the picker was started, so every part of
            // the tuple is null.
            return (null, null, null);
        }

        /// <summary>
        /// Completes the save on older Android versions by writing the pending data from SaveImage
        /// or SavePDF into the picked tree. The finally block clears the slot whether the write
        /// worked or not, so the same data is never written twice. With no pending data the result
        /// is (false, null, keine_daten).
        /// </summary>
        public (bool?, string, string) WriteCurrentImageData(Context context, Uri uri)
        {
            try
            {
                var folder = DocumentFile.FromTreeUri(context, uri);
                return WriteImageData(folder, s_CurrentImageData);
            }
            catch (Exception ex)
            {
                var x = ex.Message;

                return (false, null, ex.Message);
            }
            finally
            {
                s_CurrentImageData = null;
            }
        }

        /// <summary>
        /// Chooses the MIME type from the pending file's extension: a name ending in .pdf is
        /// written as application/pdf and anything else as image/png. The folder's display name,
        /// not a full path, is returned as the path.
        /// </summary>
        private (bool?, string, string) WriteImageData(DocumentFile folder, ImageSaveTempData data)
        {
            if (data == null)
                return (false, null, AppResources.keine_daten);

            var (success, reason) = WriteFile(folder.Uri, data.FileName, data.Data, data.FileName.EndsWith(".pdf") ? "application/pdf" : "image/png");
            return (success, folder.Name, reason);
        }

        /// <summary>
        /// Follows the same version split as SaveImage and SavePDF. From API 29 on they write
        /// through MediaStore, so only older versions go through the folder request.
        /// </summary>
        public bool IsPermissionRequestForPictureFolderNecessary()
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Q)
            {
                return false;
            }
            return true;
        }
    }
}

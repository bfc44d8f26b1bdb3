// Working stand-in for the Windows Runtime storage and stream APIs, over System.IO.
// Every task is complete when it is returned.
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Windows.ApplicationModel
{
    public class Package
    {
        public static Package Current { get; } = new Package();

        public StorageFolder InstalledLocation { get; } = new StorageFolder() { Path = AppContext.BaseDirectory };
    }
}

namespace Windows.Storage
{
    public enum FileAccessMode
    {
        Read,
        ReadWrite
    }

    public class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();

        /// <summary>
        /// The folder is created under the app's base directory, not in the per-user app data
        /// folder that Windows gives a packaged app.
        /// </summary>
        public StorageFolder LocalFolder { get; } = new StorageFolder() { Path = Directory.CreateDirectory(AppContext.BaseDirectory + "LocalState").FullName };
    }

    public class StorageFolder
    {
        public string Path { get; internal set; }

        public Task<StorageFile> GetFileAsync(string name)
        {
            // Builds a StorageFile for any name without checking that the file exists; the Windows
            // Runtime method fails with FileNotFoundException when it is missing.
            return Task.FromResult(new StorageFile() { Path = System.IO.Path.Combine(Path, name) });
        }
    }

    public class StorageFile
    {
        internal string Path { get; set; }

        public Task CopyAsync(StorageFolder folder)
        {
            File.Copy(Path, System.IO.Path.Combine(folder.Path, System.IO.Path.GetFileName(Path)));
            return Task.CompletedTask;
        }

        public Task<IRandomAccessStream> OpenAsync(FileAccessMode mode)
        {
            // Only the local folder can be written to, as on Windows.
            if (mode != FileAccessMode.Read && !Path.StartsWith(ApplicationData.Current.LocalFolder.Path))
                throw new UnauthorizedAccessException(Path);
            FileAccess access = mode == FileAccessMode.Read ? FileAccess.Read : FileAccess.ReadWrite;
            return Task.FromResult<IRandomAccessStream>(new FileRandomAccessStream(Path, access));
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IRandomAccessStream : IDisposable
    {
    }

    // Shared, so the file can be loaded and saved while this stream is open.
    internal class FileRandomAccessStream : FileStream, IRandomAccessStream
    {
        internal FileRandomAccessStream(string path, FileAccess access)
            : base(path, FileMode.Open, access, FileShare.ReadWrite)
        {
        }
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        public static Stream AsStreamForRead(this IRandomAccessStream stream)
        {
            return (Stream)stream;
        }
    }
}

// Stand-in for the Windows Runtime storage and stream APIs that DB.cs calls: a small working
// replacement over System.IO. Every task is complete when it is returned.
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

        public StorageFolder InstalledLocation { get; } = new StorageFolder();
    }
}

namespace Windows.Storage
{
    public enum FileAccessMode
    {
        Read,
        ReadWrite
    }

    // The install folder, the only folder there is.
    public class StorageFolder
    {
        public Task<StorageFile> GetFileAsync(string name)
        {
            return Task.FromResult(new StorageFile() { Path = System.IO.Path.Combine(AppContext.BaseDirectory, name) });
        }
    }

    public class StorageFile
    {
        internal string Path { get; set; }

        public Task<IRandomAccessStream> OpenAsync(FileAccessMode mode)
        {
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

    // Shared, so that the same file can be loaded and saved while this stream is open.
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

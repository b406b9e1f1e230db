/*
 * Implements IFileSystem by passing each call straight to the static File and Directory methods;
 * registered as a singleton via the marker.
 */
using DeepL.Utilities.DI;

namespace DeepL.Utilities.FileSystem;

internal class FileSystem : IFileSystem, IContainerInstance
{
    public void CreateDirectory(string path) => Directory.CreateDirectory(path);

    public void WriteAllText(string path, string contents) => File.WriteAllText(path, contents);

    public bool IsFileExists(string path) => File.Exists(path);

    public string ReadAllText(string path) => File.ReadAllText(path);
} // class FileSystem

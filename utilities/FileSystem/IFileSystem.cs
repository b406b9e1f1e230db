/*
 * File operations that callers reach through the container instead of the static File API.
 */
namespace DeepL.Utilities.FileSystem;

public interface IFileSystem
{
    void CreateDirectory(string path);

    void WriteAllText(string path, string contents);

    bool IsFileExists(string path);

    string ReadAllText(string path);
} // interface IFileSystem

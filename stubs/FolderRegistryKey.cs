// Stand-in for the Windows registry on other systems: a key is a folder, a sub-key a sub-folder,
// and a value a file that holds value.ToString().
using DeepL.Utilities.Registry.Abstract;

namespace Stubs;

public sealed class FolderRegistryKey : IRegistryKey
{
    private readonly string folder;

    public FolderRegistryKey(string folder)
    {
        this.folder = folder;
    }

    public object? GetValue(string name) => File.Exists(ValueFile(name)) ? File.ReadAllText(ValueFile(name)) : null;

    public void SetValue(string name, object value) => File.WriteAllText(ValueFile(name), value.ToString());

    public void DeleteValue(string name)
    {
        if (!File.Exists(ValueFile(name)))
        {
            throw new ArgumentException($"No value named {name}.", nameof(name));
        }

        File.Delete(ValueFile(name));
    }

    public IRegistryKey? OpenSubKey(string path, bool writable) =>
        Directory.Exists(SubFolder(path)) ? new FolderRegistryKey(SubFolder(path)) : null;

    public IRegistryKey CreateSubKey(string path) => new FolderRegistryKey(Directory.CreateDirectory(SubFolder(path)).FullName);

    private string ValueFile(string name) => Path.Combine(folder, name);

    private string SubFolder(string path) => Path.Combine(folder, path.Replace('\\', Path.DirectorySeparatorChar));
} // class FolderRegistryKey

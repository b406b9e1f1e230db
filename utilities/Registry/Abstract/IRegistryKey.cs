namespace DeepL.Utilities.Registry.Abstract;

public interface IRegistryKey
{
    /// <summary>
    /// Null when the value is missing.
    /// </summary>
    object? GetValue(string name);

    void SetValue(string name, object value);

    /// <summary>
    /// Throws ArgumentException when the value is missing, as the Windows registry does.
    /// </summary>
    void DeleteValue(string name);

    /// <summary>
    /// Null when the sub-key does not exist.
    /// </summary>
    IRegistryKey? OpenSubKey(string path, bool writable);

    /// <summary>
    /// Creates the sub-key when it is missing.
    /// </summary>
    IRegistryKey CreateSubKey(string path);
} // interface IRegistryKey

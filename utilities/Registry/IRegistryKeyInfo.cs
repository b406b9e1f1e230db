using DeepL.Utilities.Registry.Abstract;

namespace DeepL.Utilities.Registry;

public interface IRegistryKeyInfo
{
    /// <summary>
    /// Null when the key does not exist.
    /// </summary>
    IRegistryKey? OpenKey(bool writable);

    /// <summary>
    /// Creates the key when it is missing.
    /// </summary>
    IRegistryKey CreateOrOpenKey();
} // interface IRegistryKeyInfo

/*
 * Pairs a root key with a relative path; each call opens or creates the key anew, so no key handle
 * is held between calls.
 */
using DeepL.Utilities.Registry.Abstract;

namespace DeepL.Utilities.Registry;

internal class RegistryKeyInfo : IRegistryKeyInfo
{
    private readonly IRegistryKey root;
    private readonly string keyPath;

    public RegistryKeyInfo(IRegistryKey root, string keyPath)
    {
        this.root = root;
        this.keyPath = keyPath;
    }

    public IRegistryKey? OpenKey(bool writable) => root.OpenSubKey(keyPath, writable);

    public IRegistryKey CreateOrOpenKey() => root.CreateSubKey(keyPath);
} // class RegistryKeyInfo

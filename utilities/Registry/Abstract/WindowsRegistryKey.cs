/*
 * Adapts a Microsoft.Win32 registry key to IRegistryKey by passing each call through and wrapping
 * each returned sub-key in a new adapter; usable on Windows only.
 */
using System.Runtime.Versioning;
using Microsoft.Win32;

namespace DeepL.Utilities.Registry.Abstract;

[SupportedOSPlatform("windows")]
public sealed class WindowsRegistryKey : IRegistryKey
{
    private readonly RegistryKey key;

    public WindowsRegistryKey(RegistryKey key)
    {
        this.key = key;
    }

    public object? GetValue(string name) => key.GetValue(name);

    public void SetValue(string name, object value) => key.SetValue(name, value);

    public void DeleteValue(string name) => key.DeleteValue(name);

    /// <summary>
    /// A missing sub-key comes back as null and is passed on as null rather than wrapped.
    /// </summary>
    public IRegistryKey? OpenSubKey(string path, bool writable) =>
        key.OpenSubKey(path, writable) is { } subKey ? new WindowsRegistryKey(subKey) : null;

    public IRegistryKey CreateSubKey(string path) => new WindowsRegistryKey(key.CreateSubKey(path));
} // class WindowsRegistryKey

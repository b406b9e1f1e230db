/*
 * Hands out a key description for a key path in a registry space.
 */
namespace DeepL.Utilities.Registry;

public interface IRegistryManager
{
    IRegistryKeyInfo Get(string keyPath, RegistrySpace space);
} // interface IRegistryManager

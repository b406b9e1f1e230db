/*
 * Only one space is defined, and RegistryManager.Get does not use it.
 */
namespace DeepL.Utilities.Registry;

public enum RegistrySpace
{
    TenantAgnostic,
}

/*
 * Names of the base key and of the two values stored under it.
 */
namespace DeepL.Utilities.Registry;

public static class RegistryNames
{
    public const string RegistryBaseKey = @"Software\DesktopApp";

    public const string RegistryIdValueName = "InstanceId";

    public const string RegistryUninstalledValueName = "Uninstalled";
} // class RegistryNames

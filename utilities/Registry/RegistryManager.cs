using DeepL.Utilities.DI;
using DeepL.Utilities.Registry.Abstract;

namespace DeepL.Utilities.Registry;

/// <summary>
/// Resolves key paths against the current user's root key that the container holds.
/// </summary>
internal class RegistryManager : IRegistryManager, IContainerInstance
{
    private readonly IRegistryKey currentUser;

    public RegistryManager(IRegistryKey currentUser)
    {
        this.currentUser = currentUser;
    }

    public IRegistryKeyInfo Get(string keyPath, RegistrySpace space) => new RegistryKeyInfo(currentUser, keyPath);
} // class RegistryManager

/*
 * Loads a per-installation GUID from a tenant-agnostic registry key. When the value is absent or
 * unparsable, it creates and stores a new one and flags that it was made on this run. Reset
 * deletes the stored value and records an uninstall marker of the current time and app version.
 * App info is resolved lazily, only when Reset writes that marker. Registry failures are logged
 * rather than thrown, and environment-level errors log as warnings.
 */
using System.Globalization;
using DeepL.Models.App;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;

namespace DeepL.Models.InstanceId;

public sealed class InstanceIdRepository:
    IInstanceIdRepository,
    IContainerInstance
{
    private readonly IRegistryKeyInfo settingsPathKeyInfo;
    private readonly ILogger logger;
    private readonly Lazy<IAppInfo> appInfo;

    public bool CreatedOnThisRun { get; }

    public Guid Id { get; }

    public InstanceIdRepository(IRegistryManager registryManager, ILogger logger, Lazy<IAppInfo> appInfo)
    {
        this.logger = logger;
        this.appInfo = appInfo;
        // Stays Guid.Empty if the registry read or write throws; the Sentry enricher treats empty
        // as having no id.
        Id = Guid.Empty;
        settingsPathKeyInfo = registryManager.Get(RegistryNames.RegistryBaseKey, RegistrySpace.TenantAgnostic);
        try
        {
            // A value that isn't a string or doesn't parse as a GUID is silently replaced.
            if (GetValue() is string guidStr && Guid.TryParse(guidStr, out var instanceId))
            {
                Id = instanceId;
            }
            else
            {
                var newId = Guid.NewGuid();
                // Stored before Id is assigned, so a failed write leaves Id empty and
                // CreatedOnThisRun false.
                Store(newId);
                CreatedOnThisRun = true;
                Id = newId;
            }
        }
        catch (UnauthorizedAccessException ex)
        {
            logger.Warning("Could not get or set instanceId: {Exception}", ex);
        }
        catch (Exception ex)
        {
            logger.Error("Could not get or set instanceId: {Exception}", ex);
        }
    }

    /// <summary>
    /// Returns null when OpenKey yields no key, which the constructor treats like a missing value.
    /// </summary>
    private object? GetValue() =>
        settingsPathKeyInfo
            .OpenKey(false)
            ?.GetValue(RegistryNames.RegistryIdValueName);

    private void Store(Guid id) =>
        settingsPathKeyInfo.CreateOrOpenKey()
            .SetValue(RegistryNames.RegistryIdValueName, id);

    public void Reset()
    {
        try
        {
            settingsPathKeyInfo.CreateOrOpenKey()
                .DeleteValue(RegistryNames.RegistryIdValueName);
        }
        catch (ArgumentException)
        {
            // deleting non-existent value is no-op
        }
        catch (Exception ex) when (IsExpectedRegistryFailure(ex))
        {
            // handled internally to avoid noisy Sentry entries for common system-level failures
            logger.Warning(ex, "Could not delete registry key");
        }
        catch (Exception ex)
        {
            logger.Error("Could not delete registry key: {Exception}", ex);
        }

        try
        {
            // Runs even if the deletion above failed; the value is the invariant-culture local
            // time, a semicolon, then the app version.
            settingsPathKeyInfo.CreateOrOpenKey()
                .SetValue(
                    RegistryNames.RegistryUninstalledValueName, DateTime.Now.ToString(CultureInfo.InvariantCulture)
                        + ";" + appInfo.Value.Version);
        }
        catch (Exception ex) when (IsExpectedRegistryFailure(ex))
        {
            // handled internally to avoid noisy Sentry entries for common system-level failures
            logger.Warning(ex, "Could not set uninstallation registry key");
        }
        catch (Exception ex)
        {
            logger.Error("Could not set uninstallation registry key: {Exception}", ex);
        }
    }

    // Note: This covers system-level failures that indicate environment issues rather than application bugs.
    private static bool IsExpectedRegistryFailure(Exception ex) =>
        ex is IOException or UnauthorizedAccessException or System.Security.SecurityException;
} // class InstanceIdRepository

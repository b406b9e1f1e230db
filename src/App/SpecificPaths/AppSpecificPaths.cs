/*
 * Builds the app's file and folder paths by joining strings only; nothing here creates or checks a
 * file. The data directory is fixed once at construction, and every other path is recomputed on
 * each read through InDataDirectory. ExecutableDirectory is the one path not under it, and
 * HiddenMenuEnvironmentConfigFile sits one folder deeper, inside HiddenMenuFolder.
 */
using System.Reflection;
using DeepL.Utilities.DI;

namespace DeepL.Models.App.SpecificPaths;

/// <summary>
/// Every path lies in one data folder under the user's local application data, named after the
/// entry assembly.
/// </summary>
internal class AppSpecificPaths : IAppSpecificPaths, IContainerInstance
{
    /// <summary>
    /// On Unix .NET takes LocalApplicationData from XDG_DATA_HOME when set, which is how TestHost
    /// moves this folder into its temporary directory.
    /// </summary>
    public string DeepLAppDataDirectory { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        Assembly.GetEntryAssembly()!.GetName().Name!);

    public string ExecutableDirectory => AppContext.BaseDirectory;

    public string DefaultZeroInstallDirectory => InDataDirectory("ZeroInstall");

    public string DeepLExeConfigFile => InDataDirectory("config.json");

    public string HiddenMenuFolder => InDataDirectory("HiddenMenu");

    public string HiddenMenuEnvironmentConfigFile => Path.Combine(HiddenMenuFolder, "environments.json");

    public string DeveloperOptionsFile => InDataDirectory("developer-options.json");

    public string UserSettingsFile => InDataDirectory("user-settings.json");

    public string LocalOidcDiscoveryFile => InDataDirectory("oidc-discovery.json");

    public string LocalOidcDiscoveryTestFile => InDataDirectory("oidc-discovery-test.json");

    /// <summary>
    /// One file per user; the Guid is formatted as 32 lowercase hex digits with hyphens, so each
    /// user id gets its own database file.
    /// </summary>
    public string DetermineTranslationHistoryFile(Guid userId) => InDataDirectory($"translation-history-{userId}.db");

    public string TranslationHistoryConsentFile => InDataDirectory("translation-history-consent.json");

    public string InstallationSourceFile => InDataDirectory("installation-source.txt");

    public string TranslatorStateFile => InDataDirectory("translator-state.json");

    public string UiTestDataDirectory => InDataDirectory("UiTestData");

    public string FeatureUsageHistoryDatabaseFile => InDataDirectory("feature-usage-history.db");

    public string FeatureGatesDatabaseFile => InDataDirectory("feature-gates.db");

    public string StatsigStorageDirectory => InDataDirectory("Statsig");

    /// <summary>
    /// Every name passed here is a relative literal, so each result stays under the data directory.
    /// </summary>
    private string InDataDirectory(string name) => Path.Combine(DeepLAppDataDirectory, name);
} // class AppSpecificPaths

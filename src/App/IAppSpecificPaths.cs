using DeepL.Models.App.SpecificPaths;

namespace DeepL.Models.App;

/// <summary>
/// Returns absolute paths of files related to the current instance of DeepL.
/// </summary>
public interface IAppSpecificPaths
{
    /// <summary>
    /// DeepL.exe configuration.
    /// </summary>
    string DeepLAppDataDirectory { get; }

    /// <summary>
    /// The path of the directory containing the main DeepL executable.
    /// </summary>
    string ExecutableDirectory { get; }

    /// <summary>
    /// The path of the Zero Install directory.
    /// </summary>
    string DefaultZeroInstallDirectory { get; }

    /// <summary>
    /// The path of the main DeepL config file.
    /// </summary>
    string DeepLExeConfigFile { get; }

    /// <summary>
    /// The path of the folder for storing hidden menu-related files.
    /// </summary>
    string HiddenMenuFolder { get; }

    /// <summary>
    /// The path of the configuration file for hidden menu environments.
    /// </summary>
    string HiddenMenuEnvironmentConfigFile { get; }

    /// <summary>
    /// The path of the file containing developer options.
    /// </summary>
    string DeveloperOptionsFile { get; }

    /// <summary>
    /// The path of the user settings file.
    /// </summary>
    string UserSettingsFile { get; }

    /// <summary>
    /// The path of the local OIDC discovery file.
    /// </summary>
    string LocalOidcDiscoveryFile { get; }

    /// <summary>
    /// The path of the local OIDC test discovery file.
    /// </summary>
    string LocalOidcDiscoveryTestFile { get; }

    /// <summary>
    /// Determines the path to the user's translation history file based on their user ID.
    /// </summary>
    /// <param name="userId">The unique identifier of the user.</param>
    string DetermineTranslationHistoryFile(Guid userId);

    /// <summary>
    /// The path of the translation history consent file.
    /// </summary>
    string TranslationHistoryConsentFile { get; }

    /// <summary>
    /// The path of the installation source file.
    /// </summary>
    string InstallationSourceFile { get; }

    /// <summary>
    /// The path to the translator state file.
    /// </summary>
    string TranslatorStateFile { get; }

    /// <summary>
    /// The data directory for UI tests.
    /// </summary>
    string UiTestDataDirectory { get; }

    /// <summary>
    /// The path to the feature usage database file.
    /// </summary>
    string FeatureUsageHistoryDatabaseFile { get; }

    /// <summary>
    /// The path to the feature gates database file.
    /// </summary>
    string FeatureGatesDatabaseFile { get; }

    /// <summary>
    /// The path to the Statsig storage directory.
    /// </summary>
    string StatsigStorageDirectory { get; }

} // interface IAppSpecificPaths

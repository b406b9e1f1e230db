namespace DeepL.Models.App;

/// <summary>
/// InstallationSource is empty, not null, when nothing was recorded.
/// </summary>
public interface IInstallationSourceManager
{
    /// <summary>
    /// Stores the source a DeepL instance was installed from.
    /// </summary>
    /// <param name="installationSource">installation source</param>
    void WriteInstallationSource(string installationSource);

    /// <summary>
    /// Returns the source a DeepL instance was installed from.
    /// </summary>
    string InstallationSource { get; }
}

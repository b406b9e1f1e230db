/*
 * Declares read-only application facts (OS and app versions, commit hash, instance id) plus an
 * installer enum marked obsolete.
 */
namespace DeepL.Models.App;

public interface IAppInfo
{
    string OsVersion { get; }
    string SemanticVersion { get; }
    string CommitHash { get; }
    Guid InstanceId { get; }
    Version Version { get; }
    Version EnvironmentVersion { get; }

    [Obsolete("We need to find a way to see whether the installer was started from the command line.")]
    public enum UsedInstaller
    {
        Unspecified,
        Squirrel,
        ZeroInstall,
    }
}

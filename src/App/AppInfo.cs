/*
 * Gathers facts about the running app: OS and runtime versions, the entry assembly's version and
 * commit hash, and the instance id. The entry assembly is looked up once in the constructor, while
 * every property is read afresh on each access, so InstanceId always reflects the repository's
 * current Id.
 */
using System.Reflection;
using DeepL.Models.InstanceId;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Models.App;

internal class AppInfo : IAppInfo, IContainerInstance
{
    private readonly IInstanceIdRepository instanceIdRepository;
    private readonly Assembly entryAssembly;

    public AppInfo(IInstanceIdRepository instanceIdRepository)
    {
        this.instanceIdRepository = instanceIdRepository;
        this.entryAssembly = Assembly.GetEntryAssembly()!;
    }

    public string OsVersion => Environment.OSVersion.VersionString;

    public string SemanticVersion => Version.ToSemanticVersionString()!;

    /// <summary>
    /// The part after '+' of the entry assembly's informational version; empty when there is none.
    /// </summary>
    public string CommitHash =>
        entryAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
            .Split('+').ElementAtOrDefault(1) ?? string.Empty;

    public Guid InstanceId => instanceIdRepository.Id;

    public Version Version => entryAssembly.GetName().Version!;

    public Version EnvironmentVersion => Environment.Version;
} // class AppInfo

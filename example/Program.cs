using DeepL.Models.App;
using DeepL.Models.InstanceId;
using DeepL.Models.RequestHeader;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Registry.Abstract;
using DeepL.Utilities.Sentry.Logging;
using Microsoft.Extensions.DependencyInjection;
using Sentry;
using Serilog;
using Stubs;

namespace Example;

/// <summary>
/// Starts each job of the library: `source VALUE` stores the installation source, `reset` runs
/// the uninstaller's reset, and every run prints what the library holds.
/// </summary>
public static class Program
{
    /// <summary>
    /// Builds the container from the library's and the utilities' components, over the given
    /// registry root and Serilog logger.
    /// </summary>
    public static ServiceProvider BuildServices(IRegistryKey registryRoot, Serilog.ILogger logger) =>
        new ServiceCollection()
            .AddComponents(typeof(IAppInfo).Assembly)
            .AddComponents(typeof(IFileSystem).Assembly)
            .AddSingleton(registryRoot)
            .AddSingleton(logger)
            .BuildServiceProvider();

    public static void Main(string[] args)
    {
        IRegistryKey registryRoot = OperatingSystem.IsWindows()
            ? new WindowsRegistryKey(Microsoft.Win32.Registry.CurrentUser)
            : new FolderRegistryKey(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Registry"));
        using var services = BuildServices(registryRoot, new LoggerConfiguration().WriteTo.Console().CreateLogger());

        var repository = services.GetRequiredService<IInstanceIdRepository>();
        var installationSource = services.GetRequiredService<IInstallationSourceManager>();
        if (args is ["source", var source])
        {
            installationSource.WriteInstallationSource(source);
        }
        else if (args is ["reset"])
        {
            repository.Reset();
        }

        Console.WriteLine($"Instance id: {repository.Id} (created on this run: {repository.CreatedOnThisRun})");
        Console.WriteLine($"Installation source: {installationSource.InstallationSource}");
        foreach (var (name, value) in services.GetRequiredService<ICommonRequestHeaderProvider>().GetCommonRequestHeaders())
        {
            Console.WriteLine($"Header {name}: {value}");
        }

        var sentryEvent = services.GetRequiredKeyedService<ISentryEventEnricher>(typeof(SentryEvent)).Enrich(new SentryEvent());
        Console.WriteLine($"Crash report user id: {sentryEvent.User.Id}");
    }
} // class Program

using DeepL.Utilities.Registry;
using DeepL.Utilities.Registry.Abstract;
using Example;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Stubs;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

/// <summary>
/// Builds the container as the example does, over the stand-in registry and a local-data folder
/// in one temporary folder, and keeps what is logged.
/// </summary>
public sealed class TestHost : ILogEventSink, IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory().FullName;

    public List<LogEvent> Logged { get; } = [];

    public IRegistryKey BaseKey => new FolderRegistryKey(Path.Combine(folder, "registry")).CreateSubKey(RegistryNames.RegistryBaseKey);

    public TestHost()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
    }

    public ServiceProvider Start(string registry = "registry") =>
        Program.BuildServices(
            new FolderRegistryKey(Path.Combine(folder, registry)), new LoggerConfiguration().WriteTo.Sink(this).CreateLogger());

    /// <summary>
    /// The registry root is a file, so every write to the registry throws an IOException.
    /// </summary>
    public ServiceProvider StartOverFailingRegistry()
    {
        File.WriteAllText(Path.Combine(folder, "file"), string.Empty);
        return Start("file");
    }

    public void Emit(LogEvent logEvent) => Logged.Add(logEvent);

    public void Dispose() => Directory.Delete(folder, true);
} // class TestHost

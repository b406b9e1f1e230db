/*
 * Tests the instance id repository over the folder-backed registry: creation and reuse across
 * starts, replacement of an unparsable value, the reset marker, and behaviour when the registry
 * throws. Each Start over one TestHost builds a new container on the same folder, so a later start
 * sees what an earlier one stored.
 */
using DeepL.Models.App;
using DeepL.Models.InstanceId;
using DeepL.Utilities.Registry;
using Serilog.Events;

namespace Tests;

public class InstanceIdTests
{
    [Fact]
    public void FirstRunCreatesAndStoresTheIdThatTheNextRunReadsBack()
    {
        using var host = new TestHost();
        var first = host.Start().GetRequiredService<IInstanceIdRepository>();
        var next = host.Start().GetRequiredService<IInstanceIdRepository>();

        Assert.True(first.CreatedOnThisRun);
        Assert.NotEqual(Guid.Empty, first.Id);
        Assert.False(next.CreatedOnThisRun);
        Assert.Equal(first.Id, next.Id);
    }

    [Fact]
    public void StoredIdThatDoesNotParseIsReplacedByAFreshOne()
    {
        using var host = new TestHost();
        // Written before the container starts, so the repository's first read finds text that is
        // not a Guid.
        host.BaseKey.SetValue(RegistryNames.RegistryIdValueName, "not an id");
        var repository = host.Start().GetRequiredService<IInstanceIdRepository>();

        Assert.True(repository.CreatedOnThisRun);
        Assert.Equal(repository.Id.ToString(), host.BaseKey.GetValue(RegistryNames.RegistryIdValueName));
    }

    [Fact]
    public void ResetDeletesTheIdAndStoresTheUninstallMarkerAndAgainIsANoOp()
    {
        using var host = new TestHost();
        var services = host.Start();
        var repository = services.GetRequiredService<IInstanceIdRepository>();
        repository.Reset();
        // The second Reset runs with no id value left; the empty log below shows it neither throws
        // nor logs.
        repository.Reset();

        Assert.Null(host.BaseKey.GetValue(RegistryNames.RegistryIdValueName));
        var marker = ((string)host.BaseKey.GetValue(RegistryNames.RegistryUninstalledValueName)!).Split(';');
        Assert.True(DateTime.TryParse(marker[0], System.Globalization.CultureInfo.InvariantCulture, out _));
        Assert.Equal(services.GetRequiredService<IAppInfo>().Version.ToString(), marker[1]);
        Assert.Empty(host.Logged);
        // With the id deleted, the next start creates a new one.
        Assert.True(host.Start().GetRequiredService<IInstanceIdRepository>().CreatedOnThisRun);
    }

    [Fact]
    public void RegistryThatThrowsLeavesTheIdEmptyAndIsLoggedNotThrown()
    {
        using var host = new TestHost();
        var repository = host.StartOverFailingRegistry().GetRequiredService<IInstanceIdRepository>();

        Assert.Equal(Guid.Empty, repository.Id);
        Assert.False(repository.CreatedOnThisRun);
        // Loading over the failing registry logs exactly one event, at Error level.
        Assert.Equal(LogEventLevel.Error, Assert.Single(host.Logged).Level);

        repository.Reset();
        // Reset over the same registry logs two warnings instead of throwing.
        Assert.Equal(2, host.Logged.Count(logEvent => logEvent.Level == LogEventLevel.Warning));
    }
} // class InstanceIdTests

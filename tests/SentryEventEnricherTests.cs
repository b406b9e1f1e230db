/*
 * Resolves the enricher keyed by typeof(SentryEvent), enriches a new event and checks its user id:
 * the instance id as a string normally, and no user id when the failing registry leaves the id
 * empty.
 */
using DeepL.Models.InstanceId;
using DeepL.Utilities.Sentry.Logging;
using Sentry;

namespace Tests;

public class SentryEventEnricherTests
{
    private static SentryEvent Enrich(IServiceProvider services) =>
        services.GetRequiredKeyedService<ISentryEventEnricher>(typeof(SentryEvent)).Enrich(new SentryEvent());

    [Fact]
    public void EnricherSetsTheUserIdToTheInstanceId()
    {
        using var host = new TestHost();
        var services = host.Start();

        Assert.Equal(services.GetRequiredService<IInstanceIdRepository>().Id.ToString(), Enrich(services).User.Id);
    }

    [Fact]
    public void EmptyIdIsKeptOutOfTheEvent()
    {
        using var host = new TestHost();

        Assert.Null(Enrich(host.StartOverFailingRegistry()).User.Id);
    }
} // class SentryEventEnricherTests

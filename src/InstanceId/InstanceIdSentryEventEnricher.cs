/*
 * Adds the stored instance id to Sentry events as the user id. The event is left unchanged when
 * the id is Guid.Empty, meaning the repository couldn't load or create one.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Sentry.Logging;

using Sentry;

namespace DeepL.Models.InstanceId;

[DiComponent(typeof(ISentryEventEnricher), ServiceLifetime.Transient, typeof(SentryEvent),
    "Sentry event enricher used to add the InstanceId to Sentry reports. Transient to avoid lifetime mismatches with InstanceIdRepository.")]
internal class InstanceIdSentryEventEnricher : ISentryEventEnricher
{
    private readonly IInstanceIdRepository repository;

    public InstanceIdSentryEventEnricher(IInstanceIdRepository repository)
    {
        this.repository = repository;
    }

    public SentryEvent Enrich(SentryEvent sentryEvent)
    {
        var id = repository.Id;
        // Skipping keeps any user already on the event instead of overwriting it.
        if (id != Guid.Empty)
        {
            sentryEvent.User = new SentryUser
            {
                Id = id.ToString(),
            };
        }

        return sentryEvent;
    }
}

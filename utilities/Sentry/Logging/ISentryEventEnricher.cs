/*
 * Returns a Sentry event with added data, such as the user id the tests check.
 */
using Sentry;

namespace DeepL.Utilities.Sentry.Logging;

public interface ISentryEventEnricher
{
    SentryEvent Enrich(SentryEvent sentryEvent);
} // interface ISentryEventEnricher

/*
 * The logging calls the library makes: warnings, with or without an exception, and errors.
 */
namespace DeepL.Utilities.Logging;

public interface ILogger
{
    void Warning(string messageTemplate, params object?[] propertyValues);

    void Warning(Exception exception, string messageTemplate);

    void Error(string messageTemplate, params object?[] propertyValues);
} // interface ILogger

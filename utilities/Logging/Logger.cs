using DeepL.Utilities.DI;

namespace DeepL.Utilities.Logging;

/// <summary>
/// Hands each call on to the Serilog logger that the container holds.
/// </summary>
internal class Logger : ILogger, IContainerInstance
{
    private readonly Serilog.ILogger logger;

    public Logger(Serilog.ILogger logger)
    {
        this.logger = logger;
    }

    public void Warning(string messageTemplate, params object?[] propertyValues) =>
        logger.Warning(messageTemplate, propertyValues);

    public void Warning(Exception exception, string messageTemplate) =>
        logger.Warning(exception, messageTemplate);

    public void Error(string messageTemplate, params object?[] propertyValues) =>
        logger.Error(messageTemplate, propertyValues);
} // class Logger

namespace DeepL.Models.InstanceId;

public interface IInstanceIdRepository
{
    /// <summary>
    /// True if the id was generated on this run. A false value implies the instanceId was reused from a previous run.
    /// </summary>
    bool CreatedOnThisRun { get; }

    /// <summary>
    /// Guid.Empty when no id could be read or stored.
    /// </summary>
    Guid Id { get; }

    void Reset();
} // interface IInstanceIdRepository

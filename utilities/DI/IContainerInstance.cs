namespace DeepL.Utilities.DI;

/// <summary>
/// Marks a class that is registered as a singleton under each interface it implements, other
/// than this marker.
/// </summary>
public interface IContainerInstance
{
} // interface IContainerInstance

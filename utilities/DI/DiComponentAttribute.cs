using Microsoft.Extensions.DependencyInjection;

namespace DeepL.Utilities.DI;

/// <summary>
/// Registers the class under the service type with the given lifetime, keyed by the key when one
/// is given. The description only documents the choice.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class DiComponentAttribute : Attribute
{
    public Type ServiceType { get; }

    public ServiceLifetime Lifetime { get; }

    public Type? Key { get; }

    public DiComponentAttribute(Type serviceType, ServiceLifetime lifetime, Type? key = null, string? description = null)
    {
        ServiceType = serviceType;
        Lifetime = lifetime;
        Key = key;
    }
} // class DiComponentAttribute

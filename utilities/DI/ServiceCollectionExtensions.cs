/*
 * Scans an assembly's concrete classes and registers them by two routes: marker-interface classes
 * as singletons under each other interface they implement, and attribute-bearing classes under the
 * attribute's service type, key and lifetime. A class that matches both routes gets both
 * registrations. The open generic Lazy registration lets a consumer defer resolving a service
 * until first use.
 */
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace DeepL.Utilities.DI;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the assembly's <see cref="IContainerInstance"/> and <see cref="DiComponentAttribute"/>
    /// classes, internal ones too, and lets any registered T be resolved as Lazy&lt;T&gt;.
    /// </summary>
    public static IServiceCollection AddComponents(this IServiceCollection services, Assembly assembly)
    {
        foreach (var type in assembly.GetTypes().Where(type => type.IsClass && !type.IsAbstract))
        {
            if (typeof(IContainerInstance).IsAssignableFrom(type))
            {
                foreach (var serviceType in type.GetInterfaces().Where(i => i != typeof(IContainerInstance)))
                {
                    // Each interface gets its own descriptor, so a class reached through two
                    // interfaces yields two separate singleton instances.
                    services.AddSingleton(serviceType, type);
                }
            }

            if (type.GetCustomAttribute<DiComponentAttribute>() is { } component)
            {
                services.Add(new ServiceDescriptor(component.ServiceType, component.Key, type, component.Lifetime));
            }
        }

        // Added on every call, so Program's two calls leave two identical descriptors; the later
        // one is used.
        services.AddTransient(typeof(Lazy<>), typeof(LazyService<>));
        return services;
    }

    private sealed class LazyService<T> : Lazy<T>
    {
        public LazyService(IServiceProvider provider)
            : base(() => (T)provider.GetRequiredService(typeof(T)))
        {
        }
    }
} // class ServiceCollectionExtensions

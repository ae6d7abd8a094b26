// Stand-in for the terminal's framework assemblies: the message bus, the validation helper and the
// container builder. The builder hands its registrations on to Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Framework.Aplicacao.Messaging
{
    /// <summary>The screens receive the bus; nothing in the module sends on it.</summary>
    public sealed class Bus;
}

namespace Solribex.Validation
{
    public static class Verify
    {
        public static void Operation(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }
    }
}

namespace Solribex.Infraestrutura.Dependency
{
    public sealed record ContainerRegistration(Type Type, bool Abstractions = false)
    {
        /// <summary>Also registers the type under each abstract class it derives from.</summary>
        public ContainerRegistration WithAbstractions() => this with { Abstractions = true };
    }
}

namespace Solribex.Framework.Infraestrutura.DependencyInversion
{
    public abstract class ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations)
    {
        protected static ContainerRegistration CreateTransient<T>() where T : class => new(typeof(T));

        public void Register(IServiceCollection services)
        {
            foreach (var registration in registrations)
            {
                services.AddTransient(registration.Type);
                for (var tipo = registration.Type.BaseType; registration.Abstractions && tipo != null; tipo = tipo.BaseType)
                {
                    if (tipo.IsAbstract)
                        services.AddTransient(tipo, provider => provider.GetRequiredService(registration.Type));
                }
            }
        }
    }
}

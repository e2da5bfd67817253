// Stand-in for Microsoft.EntityFrameworkCore.Proxies (not served for net48): lazy-loading proxies for EF Core 3.1 through Castle DynamicProxy.
using System.Reflection;
using Castle.DynamicProxy;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.EntityFrameworkCore.Metadata.Conventions.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using MySql.EntityFrameworkCore;

namespace Microsoft.EntityFrameworkCore
{
    public static class ProxiesExtensions
    {
        /// <summary>
        /// Les entités lues dans la base sont des proxys qui chargent leurs propriétés de navigation virtuelles au premier accès.
        /// </summary>
        public static DbContextOptionsBuilder UseLazyLoadingProxies(this DbContextOptionsBuilder optionsBuilder)
        {
            ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(
                optionsBuilder.Options.FindExtension<ProxiesOptionsExtension>() ?? new ProxiesOptionsExtension());
            return optionsBuilder;
        }
    }
}

namespace MySql.EntityFrameworkCore
{
    public class ProxiesOptionsExtension : IDbContextOptionsExtension
    {
        private DbContextOptionsExtensionInfo _info;

        public DbContextOptionsExtensionInfo Info => _info ??= new ExtensionInfo(this);

        public void ApplyServices(IServiceCollection services)
            => new EntityFrameworkServicesBuilder(services).TryAdd<IConventionSetPlugin, ProxiesConventionSetPlugin>();

        public void Validate(IDbContextOptions options) { }

        private sealed class ExtensionInfo : DbContextOptionsExtensionInfo
        {
            public ExtensionInfo(IDbContextOptionsExtension extension) : base(extension) { }

            public override bool IsDatabaseProvider => false;

            public override string LogFragment => "using lazy-loading proxies ";

            public override long GetServiceProviderHashCode() => 1;

            public override void PopulateDebugInfo(IDictionary<string, string> debugInfo) => debugInfo["Proxies:UseLazyLoadingProxies"] = "1";
        }
    }

    public class ProxiesConventionSetPlugin : IConventionSetPlugin
    {
        /// <summary>
        /// La convention passe juste avant la validation du modèle finalisé.
        /// </summary>
        public ConventionSet ModifyConventions(ConventionSet conventionSet)
        {
            var conventions = conventionSet.ModelFinalizedConventions;
            int position = conventions.ToList().FindIndex(c => c is ValidatingConvention);
            conventions.Insert(position < 0 ? conventions.Count : position, new LazyLoadingProxyConvention());
            return conventionSet;
        }
    }

    /// <summary>
    /// Chaque type d'entité est matérialisé par la fabrique de proxys, qui reçoit l'ILazyLoader du contexte.
    /// </summary>
    public class LazyLoadingProxyConvention : IModelFinalizedConvention
    {
        private static readonly MethodInfo CreerProxyMethode = typeof(LazyLoadingProxyFactory).GetMethod(nameof(LazyLoadingProxyFactory.CreerProxy));

        public void ProcessModelFinalized(IConventionModelBuilder modelBuilder, IConventionContext<IConventionModelBuilder> context)
        {
            foreach (var entityType in modelBuilder.Metadata.GetEntityTypes())
            {
                // A navigation whose getter is not virtual is never intercepted by Castle, so it
                // silently stays unloaded. EF Core Proxies instead throws while building the model
                // when a navigation is not virtual.
                if (entityType.ClrType == null || entityType.ClrType.IsAbstract || !entityType.GetNavigations().Any()) continue;

                var factory = new LazyLoadingProxyFactory(entityType.ClrType, entityType.GetNavigations().Select(n => n.Name));
                entityType.SetAnnotation("ConstructorBinding", new FactoryMethodBinding(factory, CreerProxyMethode,
                    new ParameterBinding[] { new DependencyInjectionParameterBinding(typeof(ILazyLoader), typeof(ILazyLoader)) },
                    entityType.ClrType));
            }
        }
    }

    public class LazyLoadingProxyFactory
    {
        private static readonly ProxyGenerator Generateur = new ProxyGenerator();
        private readonly Type _type;
        private readonly HashSet<string> _accesseurs;

        public LazyLoadingProxyFactory(Type type, IEnumerable<string> navigations)
        {
            _type = type;
            _accesseurs = new HashSet<string>(navigations.Select(n => "get_" + n));
        }

        public object CreerProxy(ILazyLoader lazyLoader) => Generateur.CreateClassProxy(_type, new LazyLoadingInterceptor(lazyLoader, _accesseurs));
    }

    /// <summary>
    /// Le getter d'une navigation demande d'abord son chargement à l'ILazyLoader (qui ne lit la base qu'une fois).
    /// </summary>
    public class LazyLoadingInterceptor : IInterceptor
    {
        private readonly ILazyLoader _lazyLoader;
        private readonly HashSet<string> _accesseurs;

        public LazyLoadingInterceptor(ILazyLoader lazyLoader, HashSet<string> accesseurs)
        {
            _lazyLoader = lazyLoader;
            _accesseurs = accesseurs;
        }

        public void Intercept(IInvocation invocation)
        {
            if (_accesseurs.Contains(invocation.Method.Name))
            {
                _lazyLoader.Load(invocation.Proxy, invocation.Method.Name.Substring(4));
            }
            invocation.Proceed();
        }
    }
}

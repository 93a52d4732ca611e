// Stand-in for an Entity Framework 4 provider for PostgreSQL (none is served): the provider factory that EF4
// finds by the invariant name "Npgsql.EF4"; it hands out Npgsql connections and the provider services.
using System;
using System.Data.Common;
using System.IO;
using System.Reflection;
using Npgsql;

namespace Npgsql.EF4
{
    public sealed class NpgsqlEF4Factory : DbProviderFactory, IServiceProvider
    {
        public static readonly NpgsqlEF4Factory Instance = new NpgsqlEF4Factory();
        static Assembly resources;

        static NpgsqlEF4Factory()
        {
            // Mono's System.Data.Entity lacks its System.Data.Resources.*.xsd schemas; EntityFramework.dll (6.4.4) embeds the same names.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
            {
                if (args.Name == null || !args.Name.StartsWith("System.Data.Resources.")) return null;
                if (resources == null)
                {
                    string dir = Path.GetDirectoryName(new Uri(typeof(NpgsqlEF4Factory).Assembly.CodeBase).LocalPath);
                    resources = Assembly.LoadFrom(Path.Combine(dir, "EntityFramework.dll"));
                }
                return resources.GetManifestResourceInfo(args.Name) != null ? resources : null;
            };
        }

        public override DbConnection CreateConnection() { return new NpgsqlEF4Connection(new NpgsqlConnection()); }
        public override DbCommand CreateCommand() { return new NpgsqlEF4Command(new NpgsqlCommand()); }
        public override DbParameter CreateParameter() { return new NpgsqlParameter(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? NpgsqlEF4Services.Instance : null;
        }
    }
}

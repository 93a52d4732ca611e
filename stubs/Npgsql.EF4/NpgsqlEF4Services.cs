// Stand-in for an Entity Framework 4 provider for PostgreSQL: the provider services (SQL for each command tree)
// and the provider manifest (PostgreSQL store types <-> EDM types).
using System;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Xml;
using Npgsql;

namespace Npgsql.EF4
{
    public sealed class NpgsqlEF4Services : DbProviderServices
    {
        public static readonly NpgsqlEF4Services Instance = new NpgsqlEF4Services();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            var generator = new SqlGenerator(command);
            command.CommandText = generator.Generate(commandTree);
            if (commandTree is DbFunctionCommandTree) command.CommandType = CommandType.StoredProcedure;
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, SqlGenerator.DbTypeOf(parameter.Value)));
            return CreateCommandDefinition(new NpgsqlEF4Command(command));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            if (connection.State == ConnectionState.Open) return connection.ServerVersion.Split('.')[0];
            connection.Open();
            try { return connection.ServerVersion.Split('.')[0]; }
            finally { connection.Close(); }
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The manifest token is ignored, so every server version gets the same manifest, read
            // from the embedded Npgsql.EF4.ProviderManifest.xml.
            return new NpgsqlEF4Manifest();
        }
    }

    public sealed class NpgsqlEF4Manifest : DbXmlEnabledProviderManifest
    {
        public NpgsqlEF4Manifest() : base(Load()) { }

        static XmlReader Load()
        {
            return XmlReader.Create(typeof(NpgsqlEF4Manifest).Assembly.GetManifestResourceStream("Npgsql.EF4.ProviderManifest.xml"));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every request for store schema information throws here, so tools that read the
            // database schema through the provider fail. The SQL Server provider returns its store
            // schema definition and mapping instead.
            throw new ProviderIncompatibleException("No " + informationType + " in Npgsql.EF4.");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            Facet facet;
            switch (edm.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    return storeType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int && storeType.EdmType.Name == "varchar"
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false, (int)facet.Value)
                        : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case PrimitiveTypeKind.Decimal:
                    Facet scale;
                    return storeType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte && storeType.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte
                        ? TypeUsage.CreateDecimalTypeUsage(edm, (byte)facet.Value, (byte)scale.Value)
                        : TypeUsage.CreateDecimalTypeUsage(edm);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            string name = SqlGenerator.PgType(kind);
            Facet facet = null;
            if (kind == PrimitiveTypeKind.String && edmType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int) name = "varchar";
            var store = GetStoreTypes().First(t => t.Name == name);
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return name == "varchar" ? TypeUsage.CreateStringTypeUsage(store, true, false, (int)facet.Value) : TypeUsage.CreateStringTypeUsage(store, true, false);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(store, false);
                case PrimitiveTypeKind.Decimal:
                    // Decimal store types carry no precision or scale here, so those facets of the
                    // model are not passed on to the store type.
                    return TypeUsage.CreateDecimalTypeUsage(store);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(store);
            }
        }
    }
}

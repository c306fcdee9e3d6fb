// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// the EF6 provider services. The provider manifest is EF's own SQL Server one, so SQL Server models load unchanged.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.Linq;

namespace SqlServerStandIn
{
    public sealed class StandInProviderServices : DbProviderServices
    {
        public static readonly StandInProviderServices Instance = new StandInProviderServices();
        public const string InvariantName = "System.Data.SqlClient";

        /// <summary>
        /// Mono always keeps its own SqlClient row in DbProviderFactories (a config &lt;remove&gt;/&lt;add&gt; of
        /// System.Data.SqlClient is ignored there), so this provider, once config names it for System.Data.SqlClient,
        /// also answers EF's questions "which factory for System.Data.SqlClient" and "which invariant name for this factory".
        /// </summary>
        StandInProviderServices() { AddDependencyResolver(new Resolver()); }

        sealed class Resolver : IDbDependencyResolver
        {
            public object GetService(Type type, object key)
            {
                if (type == typeof(DbProviderFactory) && InvariantName.Equals(key as string, StringComparison.OrdinalIgnoreCase)) return StandInProviderFactory.Instance;
                if (type == typeof(IProviderInvariantName) && key is StandInProviderFactory) return new InvariantNameOf();
                return null;
            }
            public IEnumerable<object> GetServices(Type type, object key) { var s = GetService(type, key); return s == null ? new object[0] : new[] { s }; }
        }

        sealed class InvariantNameOf : IProviderInvariantName { public string Name => InvariantName; }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) =>
            new StandInCommandDefinition(commandTree);

        protected override string GetDbProviderManifestToken(DbConnection connection) => "2008";

        /// <summary>EF's own SQL Server manifest: "2008" unless a model names another SQL Server version (2005, 2012).</summary>
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            try { return SqlProviderServices.Instance.GetProviderManifest(string.IsNullOrEmpty(manifestToken) ? "2008" : manifestToken); }
            catch (Exception) { return SqlProviderServices.Instance.GetProviderManifest("2008"); }
        }

        static string Name(DbConnection c) => (c as StandInConnection)?.Database ?? c.Database;

        static StandInDatabase Db(DbConnection c) => (c as StandInConnection)?.Db ?? StandInStore.Get(Name(c));

        /// <summary>Always there: an unknown database starts empty, as a freshly created one.</summary>
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) => true;

        /// <summary>EF asks this first for each context: the stand-in learns the context's tables (columns, types, identity) here.</summary>
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, Lazy<StoreItemCollection> storeItemCollection)
        {
            var db = Db(connection);
            var items = storeItemCollection?.Value;
            if (items != null) lock (db) db.Register(items);
            return true;
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var db = Db(connection);
            lock (db) db.Register(storeItemCollection);
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) =>
            StandInStore.Drop(Name(connection));

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection) =>
            "-- the SQL Server stand-in keeps its tables in memory";
    }

    /// <summary>A prepared command tree: each command made from it runs the tree.</summary>
    public sealed class StandInCommandDefinition : DbCommandDefinition
    {
        readonly DbCommandTree _tree;
        public StandInCommandDefinition(DbCommandTree tree) { _tree = tree; }

        public override DbCommand CreateCommand()
        {
            var c = new StandInCommand { Tree = _tree, CommandText = "-- " + _tree.CommandTreeKind + " command tree" };
            foreach (var p in _tree.Parameters)
                c.Parameters.Add(new StandInParameter { ParameterName = p.Key, IsNullable = true });
            return c;
        }
    }
}

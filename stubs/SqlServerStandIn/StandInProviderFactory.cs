// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// the ADO.NET provider factory that config registers under the invariant name System.Data.SqlClient.
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInProviderFactory : DbProviderFactory
    {
        public static readonly StandInProviderFactory Instance = new StandInProviderFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
        public override DbCommand CreateCommand() => new StandInCommand();
        public override DbParameter CreateParameter() => new StandInParameter();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();
    }
}

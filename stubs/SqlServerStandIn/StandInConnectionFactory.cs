// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// EF's default connection factory for a plain name or connection string (code-first contexts).
using System.Data.Common;
using System.Data.Entity.Infrastructure;

namespace SqlServerStandIn
{
    public sealed class StandInConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            var cs = nameOrConnectionString.Contains("=") ? nameOrConnectionString
                : "Data Source=standin;Initial Catalog=" + nameOrConnectionString;
            return new StandInConnection { ConnectionString = cs };
        }
    }
}

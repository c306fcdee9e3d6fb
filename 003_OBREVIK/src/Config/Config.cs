/*
 * Builds a SQL Server connection string that uses SQL login from the server, database, user and
 * password. Any exception while building is caught and yields an empty string.
 */
using System;
using System.Data.SqlClient;

namespace OBREVIK.Config
{
    public class CreateConStr
    {
        public static string ConStrBuilder(string providerName, string serverName, string databaseName, string userName, string pass, string metadata)
        {

            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = serverName;
                builder.InitialCatalog = databaseName;
                // False makes the UserID and Password below authenticate instead of the Windows
                // account.
                builder.IntegratedSecurity = false;
                builder.Password = pass;
                builder.UserID = userName;

                return builder.ToString();

            }
            catch (Exception)
            {

                return "";
            }

        }
    }
}

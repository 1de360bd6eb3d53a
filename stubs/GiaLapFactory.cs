// Stand-in for SQL Server, which can't run here: an ADO.NET provider over Mono.Data.Sqlite.
// Registered in App.config under system.data/DbProviderFactories.
using System.Data.Common;

namespace GiaLapSqlServer
{
    public class GiaLapFactory : DbProviderFactory
    {
        public static readonly GiaLapFactory Instance = new GiaLapFactory();

        public override DbConnection CreateConnection()
        {
            return new GiaLapConnection();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new GiaLapDataAdapter();
        }
    }
}

// Stand-in for SQL Server, which can't run here: the data adapter of the provider, as DbDataAdapter gives it.
using System.Data.Common;

namespace GiaLapSqlServer
{
    public class GiaLapDataAdapter : DbDataAdapter
    {
    }
}

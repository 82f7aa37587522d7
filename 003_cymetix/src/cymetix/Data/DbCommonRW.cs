/*
 * Pairs connection details with a command executer and gives the executer a new, unopened
 * connection built from the provider factory; callers open it themselves.
 */
namespace cymetix.Data
{
	abstract class DbCommonRW
	{
		public DbCommonRW(ConnectionInfo connectionInfo, ICmdExecuter executer)
		{
			this.ConnectionInfo = connectionInfo;
			this.Executer = executer;
			Executer.Conn = this.ConnectionInfo.DbProviderFactory.CreateConnection();
			Executer.Conn.ConnectionString = this.ConnectionInfo.ConnectionString;
		}
		public ConnectionInfo ConnectionInfo { get; }
		public ICmdExecuter Executer { get; }
	}
}

/*
 * Destination of a copy: the connection and executer set up by DbCommonRW, plus the target schema,
 * table name and an overwrite flag.
 */
using System.Data.Common;

namespace cymetix.Data
{
	class Writer : DbCommonRW
	{
		public Writer(ConnectionInfo connectionInfo, ICmdExecuter executer,
			string schemaName, string tableName, bool overwrite) 
			: base(connectionInfo, executer)
		{
			this.SchemaName = schemaName;
			this.TableName = tableName;
			this.Overwrite = overwrite;
		}
		public string SchemaName { get; }
		public string TableName { get; }
		public bool Overwrite { get; }
	}
}

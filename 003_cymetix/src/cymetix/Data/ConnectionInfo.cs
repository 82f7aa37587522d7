using System.Data.Common;

namespace cymetix.Data
{
    /// <summary>
    /// What a reader or writer connects with: the provider factory, the kind of database and the
    /// connection string.
    /// </summary>
    class ConnectionInfo
    {
        public ConnectionInfo(DbProviderFactory dbProviderFactory, global::IO.Swagger.Model.DbKind dbKind, string connectionString)
        {
            DbProviderFactory = dbProviderFactory;
            DbKind = dbKind;
            ConnectionString = connectionString;
        }
        public DbProviderFactory DbProviderFactory { get; }
        public global::IO.Swagger.Model.DbKind DbKind { get; }
        public string ConnectionString { get; }
    }
}

/*
 * Declares table operations against a DbConnection: dropping or creating a named table, optionally
 * under a schema, reading rows from command text, and preparing and inserting records described by
 * MetaData.
 */
using System.Data.Common;

namespace cymetix.Data
{
    interface ICmdExecuter
    {
        DbConnection Conn { get; set; }

        bool DeleteTable(DbTransaction dbTransaction, string name, string schema = null);

        bool CreateTable(DbTransaction dbTransaction, MetaData metaData, bool tableExists, string name, string schema = null);

        DbDataReader GetReader(DbTransaction dbTransaction, string cmdText);

        DbCommand PrepareInsert(MetaData metaData, DbTransaction dbTransaction, string name, string schema = null);

        void InsertRecord(DbDataReader reader, MetaData metaData);
    }
}

/*
 * Command executer for Excel targets. It passes table creation, table deletion, insert preparation
 * and record insertion straight to the shared base executer with the same arguments.
 */
using System;
using System.Data.Common;

namespace cymetix.Data
{
    class ExcelCmdExecuter : DbCommonExecuter
    {
        /// <summary>
        /// The factory and the metadata origin go to the base constructor unchanged, as they do in
        /// the other executers.
        /// </summary>
        public ExcelCmdExecuter(DbProviderFactory dbProviderFactory, global::IO.Swagger.Model.DbKind metaDataOrigin) : base(dbProviderFactory, metaDataOrigin)
        {
        }

        public override string LeftQuote
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override string RightQuote
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override string convertMetaData2DbType(MetaRow metaRow)
        {
            throw new NotImplementedException();
        }

        public override bool CreateTable(DbTransaction dbTransaction, MetaData metaData, bool tableExists, string name, string schema = null)
        {
            return base.CreateTable(dbTransaction, metaData, tableExists, name, schema);
        }

        public override bool DeleteTable(DbTransaction dbTransaction, string name, string schema = null)
        {
            return base.DeleteTable(dbTransaction, name, schema);
        }

        public override void InsertRecord(DbDataReader reader, MetaData sourceMetaData)
        {
            base.InsertRecord(reader, sourceMetaData);
        }

        public override DbCommand PrepareInsert(MetaData metaData, DbTransaction dbTransaction, string name, string schema = null)
        {
            return base.PrepareInsert(metaData, dbTransaction, name, schema);
        }
    }

}

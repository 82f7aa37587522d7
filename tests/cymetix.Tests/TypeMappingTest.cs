/*
 * Builds column descriptions as MetaRow values and has each target's executer from
 * DbProviderHelper turn them into column types through convertMetaData2DbType. Csv-origin rows
 * carry only a .NET type. Mssql-origin rows carry a SQL Server type name with size, precision or
 * scale, which each target keeps or translates. One test binds a DateTimeOffset into a prepared
 * SQL Server insert. The last tests cover NOT NULL and targets with no mapping.
 */
using System;
using System.Linq;
using cymetix.Data;
using IO.Swagger.Model;
using Xunit;

namespace cymetix.Tests
{
    /// <summary>
    /// The column types that each target's executer writes into CREATE TABLE.
    /// </summary>
    public class TypeMappingTest
    {
        /// <summary>
        /// Every column is named "c". The defaults give a nullable Csv-origin column with no type
        /// name, size, precision or scale.
        /// </summary>
        static MetaRow row(Type type, string dbTypeName = "", int size = 0, int precision = 0, int scale = 0, bool allowDbNull = true, DbKind origin = DbKind.Csv)
        {
            return new MetaRow("c", "c", type, dbTypeName, null, allowDbNull, size, precision, scale, origin);
        }

        static string[] map(DbKind target, params MetaRow[] rows)
        {
            // The executer is fetched for the target with Csv as the second kind. The cast exposes
            // convertMetaData2DbType, which is applied to each row in order.
            var executer = (DbCommonExecuter)DbProviderHelper.GetCmdExecuter(target, DbKind.Csv);
            return rows.Select(executer.convertMetaData2DbType).ToArray();
        }

        static MetaRow[] byType(params Type[] types)
        {
            return types.Select(t => row(t)).ToArray();
        }

        [Fact]
        public void SqliteMapsTheDotNetTypeToAStorageClass()
        {
            // Guid has no SQLite storage class here and comes out as "null".
            Assert.Equal(new[] { "text", "integer", "real", "blob", "null" },
                map(DbKind.Sqlite, byType(typeof(string), typeof(int), typeof(decimal), typeof(byte[]), typeof(Guid))));
        }

        [Fact]
        public void PostgreSqlAndOracleMapTheDotNetTypeOfOtherOrigins()
        {
            var rows = byType(typeof(string), typeof(bool), typeof(long), typeof(DateTime), typeof(object), typeof(Guid));
            // bool maps to int in both, while object maps to text in PostgreSQL but to blob in
            // Oracle.
            Assert.Equal(new[] { "text", "int", "bigint", "timestamp", "text", "uuid" }, map(DbKind.Postgresql, rows));
            Assert.Equal(new[] { "nclob", "int", "number(19)", "timestamp", "blob", "raw(16)" }, map(DbKind.Oracle, rows));
        }

        [Fact]
        public void PostgreSqlAndOracleKeepDurationsDecimalsAndBytesInTheirOwnTypes()
        {
            var rows = byType(typeof(TimeSpan), typeof(DateTimeOffset), typeof(decimal), typeof(double), typeof(byte[]));
            Assert.Equal(new[] { "interval", "timestamptz", "numeric", "real", "bytea" }, map(DbKind.Postgresql, rows));
            Assert.Equal(new[] { "interval day to second", "timestamp with time zone", "number", "real", "blob" }, map(DbKind.Oracle, rows));
        }

        [Fact]
        public void SqlServerMapsTheDotNetTypeOfOtherOriginsAndKeepsDatesAndFractionsAsText()
        {
            // short maps to int, while double becomes nvarchar(MAX), so the fraction is kept as
            // text.
            Assert.Equal(new[] { "nvarchar(MAX)", "int", "bigint", "nvarchar(MAX)", "varbinary(MAX)", "uniqueidentifier" },
                map(DbKind.Mssql, byType(typeof(string), typeof(short), typeof(long), typeof(double), typeof(byte[]), typeof(Guid))));
        }

        [Fact]
        public void SqlServerOriginsKeepTheirSizeScaleOrPrecisionInEachTarget()
        {
            var rows = new[]
            {
                row(null, "nvarchar", size: 50, origin: DbKind.Mssql),
                row(null, "varbinary", size: int.MaxValue, origin: DbKind.Mssql),
                row(null, "datetime2", scale: 7, origin: DbKind.Mssql),
                row(null, "decimal", precision: 18, scale: 4, origin: DbKind.Mssql),
                row(null, "timestamp", origin: DbKind.Mssql),
                row(null, "text", origin: DbKind.Mssql),
            };
            // nvarchar of size 50 becomes nvarchar(50), varchar(50) and nvarchar2(50). A varbinary
            // of size int.MaxValue is written as varbinary(max). SQL Server's timestamp, an 8-byte
            // row version, turns into varbinary(8), bytea and raw(8).
            Assert.Equal(new[] { "nvarchar(50)", "varbinary(max)", "datetime2(7)", "decimal(18,4)", "varbinary(8)", "nvarchar(MAX)" }, map(DbKind.Mssql, rows));
            Assert.Equal(new[] { "varchar(50)", "bytea", "timestamp(7)", "decimal(18,4)", "bytea", "text" }, map(DbKind.Postgresql, rows));
            Assert.Equal(new[] { "nvarchar2(50)", "blob", "timestamp(7)", "decimal(18,4)", "raw(8)", "clob" }, map(DbKind.Oracle, rows));
        }

        [Fact]
        public void SqlServerOriginsTakeThePostgreSqlOrOracleTypeOfTheirType()
        {
            var rows = new[]
            {
                row(null, "nvarchar", size: int.MaxValue, origin: DbKind.Mssql),
                row(null, "varchar", size: 4000, origin: DbKind.Mssql),
                row(null, "datetime", origin: DbKind.Mssql),
                row(null, "datetimeoffset", scale: 7, origin: DbKind.Mssql),
                row(null, "bit", origin: DbKind.Mssql),
                row(null, "uniqueidentifier", origin: DbKind.Mssql),
            };
            // nvarchar of size int.MaxValue loses its length, becoming varchar and nclob. varchar
            // of 4000 keeps its length in PostgreSQL but becomes clob in Oracle.
            Assert.Equal(new[] { "varchar", "varchar(4000)", "timestamp", "timestamptz(7)", "boolean", "uuid" }, map(DbKind.Postgresql, rows));
            Assert.Equal(new[] { "nclob", "clob", "timestamp", "timestamp with time zone", "number(1)", "raw(16)" }, map(DbKind.Oracle, rows));
        }

        [Fact]
        public void SqlServerSendsADateTimeOffsetAsItIs()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("c", typeof(DateTimeOffset));
            var value = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.FromHours(2));
            table.Rows.Add(value);
            var reader = table.CreateDataReader();
            // MetaData is read from a DataTable reader, and DbTypeName is then set so the column
            // counts as a SQL Server datetimeoffset.
            var metaData = new MetaData(reader, DbKind.Mssql);
            metaData[0].DbTypeName = "datetimeoffset";
            var executer = (DbCommonExecuter)DbProviderHelper.GetCmdExecuter(DbKind.Mssql, DbKind.Mssql);
            var insert = executer.PrepareInsert(metaData, null, "t");
            // Moves onto the only row, so InsertRecord has a value to bind.
            reader.Read();
            // With no connection the insert stops only when it is run, after the value is bound.
            Assert.Throws<InvalidOperationException>(() => executer.InsertRecord(reader, metaData));
            // Equal compares the instant, and a DateTime in the parameter would fail it, so the
            // bound value stays a DateTimeOffset.
            Assert.Equal(value, insert.Parameters[0].Value);
        }

        [Fact]
        public void EveryDatabaseMarksAColumnThatAllowsNoNullsNotNull()
        {
            var notNull = row(typeof(int), allowDbNull: false);
            // Each target appends " not null" to its own type for the same int column.
            Assert.Equal(new[] { "integer not null" }, map(DbKind.Sqlite, notNull));
            Assert.Equal(new[] { "int not null" }, map(DbKind.Postgresql, notNull));
            Assert.Equal(new[] { "int not null" }, map(DbKind.Mssql, notNull));
            Assert.Equal(new[] { "int not null" }, map(DbKind.Oracle, notNull));
        }

        [Fact]
        public void CsvAndExcelTargetsHaveNoTypeMapping()
        {
            // Both flat-file kinds throw NotImplementedException as soon as a type is asked for.
            Assert.Throws<NotImplementedException>(() => map(DbKind.Csv, row(typeof(string))));
            Assert.Throws<NotImplementedException>(() => map(DbKind.Excel, row(typeof(string))));
        }
    }
}

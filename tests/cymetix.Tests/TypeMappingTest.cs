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
        static MetaRow row(Type type, string dbTypeName = "", int size = 0, int precision = 0, int scale = 0, bool allowDbNull = true, DbKind origin = DbKind.Csv)
        {
            return new MetaRow("c", "c", type, dbTypeName, null, allowDbNull, size, precision, scale, origin);
        }

        static string[] map(DbKind target, params MetaRow[] rows)
        {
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
            Assert.Equal(new[] { "text", "integer", "real", "blob", "null" },
                map(DbKind.Sqlite, byType(typeof(string), typeof(int), typeof(decimal), typeof(byte[]), typeof(Guid))));
        }

        [Fact]
        public void PostgreSqlAndOracleMapTheDotNetTypeOfOtherOrigins()
        {
            var rows = byType(typeof(string), typeof(bool), typeof(long), typeof(DateTime), typeof(object), typeof(Guid));
            var expected = new[] { "text", "int", "bigint", "real", "text", "null" };
            Assert.Equal(expected, map(DbKind.Postgresql, rows));
            Assert.Equal(expected, map(DbKind.Oracle, rows));
        }

        [Fact]
        public void SqlServerMapsTheDotNetTypeOfOtherOriginsAndKeepsDatesAndFractionsAsText()
        {
            Assert.Equal(new[] { "nvarchar(MAX)", "int", "bigint", "nvarchar(MAX)", "blob", "null" },
                map(DbKind.Mssql, byType(typeof(string), typeof(short), typeof(long), typeof(double), typeof(byte[]), typeof(Guid))));
        }

        [Fact]
        public void SqlServerOriginsKeepTheirTypeNameWithItsSizeScaleOrPrecision()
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
            Assert.Equal(new[] { "nvarchar(50)", "varbinary(max)", "datetime2(7)", "decimal(18,4)", "varbinary(8)", "nvarchar(MAX)" }, map(DbKind.Mssql, rows));
            var kept = new[] { "nvarchar(50)", "varbinary(max)", "datetime2(7)", "decimal(18,4)", "varbinary(8)", "text" };
            Assert.Equal(kept, map(DbKind.Postgresql, rows));
            Assert.Equal(kept, map(DbKind.Oracle, rows));
        }

        [Fact]
        public void EveryDatabaseMarksAColumnThatAllowsNoNullsNotNull()
        {
            var notNull = row(typeof(int), allowDbNull: false);
            Assert.Equal(new[] { "integer not null" }, map(DbKind.Sqlite, notNull));
            Assert.Equal(new[] { "int not null" }, map(DbKind.Postgresql, notNull));
            Assert.Equal(new[] { "int not null" }, map(DbKind.Mssql, notNull));
            Assert.Equal(new[] { "int not null" }, map(DbKind.Oracle, notNull));
        }

        [Fact]
        public void CsvAndExcelTargetsHaveNoTypeMapping()
        {
            Assert.Throws<NotImplementedException>(() => map(DbKind.Csv, row(typeof(string))));
            Assert.Throws<NotImplementedException>(() => map(DbKind.Excel, row(typeof(string))));
        }
    }
}

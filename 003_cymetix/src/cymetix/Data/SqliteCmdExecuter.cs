/*
 * SQLite command executer that keeps two side tables describing each table it writes, keyed by the
 * table's rootpage in sqlite_master. For each column they hold the .NET type name, the DB type,
 * nullability, size, precision and scale, and for each table its origin DbKind. CreateTable and
 * TableCopy.Run write these records inside the copy transaction after the table exists. When
 * SQLite is the source, UpdateMetaData runs EXPLAIN on the query to find which table columns it
 * reads and restores their stored types, which SQLite storage alone does not keep.
 * convertMetaData2DbType maps .NET types to SQLite column types.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;

namespace cymetix.Data
{
	class SqliteCmdExecuter : DbCommonExecuter
	{
		const string DB_COLUMNS_TABLE_NAME = "sys__db__columns";
		const string DB_TABLES_ORIGIN_TABLE_NAME = "sys__db__tables_origin";
		const string PROJECT_TABLES_DATASOURCES_TABLE_NAME = "__project__datasources";

		public SqliteCmdExecuter(DbProviderFactory dbProviderFactory, global::IO.Swagger.Model.DbKind metaDataOrigin)
			: base(dbProviderFactory, metaDataOrigin)
		{
		}

		/// <summary>
		/// Identifiers are quoted with square brackets, a form SQLite accepts.
		/// </summary>
		public override string LeftQuote => "[";
		public override string RightQuote => "]";

		/// <summary>
		/// Creates the table through the base class, then records its column metadata in the same
		/// transaction; the rootpage lookup needs the table to exist already.
		/// </summary>
		public override bool CreateTable(DbTransaction dbTransaction, MetaData metaData, bool tableExists, string name, string schema = null)
		{
			var res = base.CreateTable(dbTransaction, metaData, tableExists, name, schema);

			InsertColumnMetaData(dbTransaction, metaData, name);

			return res;
		}

		public void AlterMetadataIfNeeded(DbDataReader reader, MetaData metaData)
		{
		}

		/// <summary>
		/// A fresh database gets the two side tables from the schema shipped with the worker.
		/// </summary>
		private void createMetaDataTablesIfMissing(DbTransaction dbTransaction)
		{
			// The manifest resource name must match exactly: otherwise GetManifestResourceStream
			// returns null and the StreamReader constructor throws.
			using (var schema = new StreamReader(typeof(SqliteCmdExecuter).Assembly.GetManifestResourceStream("SqliteMetaDataTables.sql")))
			{
				executeCmd(dbTransaction, schema.ReadToEnd());
			}
		}

		/// <summary>
		/// Removes rows from both side tables whose table_id matches no rootpage left in
		/// sqlite_master. The same statement is reused by swapping only the table name.
		/// </summary>
		private void deleteMetadataOfNonexistingTablesIfAny(DbTransaction dbTransaction)
		{
			StringBuilder sb = new StringBuilder("delete from ");
			sb.Append(DB_COLUMNS_TABLE_NAME);
			sb.Append(" where table_id not in (select rootpage from sqlite_master)");
			executeCmd(dbTransaction, sb.ToString());

			sb.Replace(DB_COLUMNS_TABLE_NAME, DB_TABLES_ORIGIN_TABLE_NAME);
			executeCmd(dbTransaction, sb.ToString());
		}

		/// <summary>
		/// Replaces the stored metadata of one table. It ensures the side tables exist and prunes
		/// stale entries, looks up the table's rootpage, and deletes that rootpage's old rows. It
		/// then inserts one row per column and one origin row.
		/// </summary>
		public void InsertColumnMetaData(DbTransaction dbTransaction, MetaData metaData, string name)
		{
			createMetaDataTablesIfMissing(dbTransaction);
			deleteMetadataOfNonexistingTablesIfAny(dbTransaction);

			// rootpage で table のidを得る
			var cmd = DbProviderFactory.CreateCommand();
			StringBuilder sb = new StringBuilder("SELECT rootpage FROM sqlite_master where type = 'table' and name = @name");
			cmd.CommandText = sb.ToString();
			cmd.Parameters.Add(new SqliteParameter("@name", name));
			cmd.Connection = Conn;
			cmd.Transaction = dbTransaction;
			// The scalar is cast to long, so the table must already exist on this connection and
			// transaction; SQLite returns integers as Int64.
			var rootpage = (long)cmd.ExecuteScalar();
			cmd.Parameters.Clear();

			// delete once.
			sb = new StringBuilder("delete from [");
			sb.Append(DB_COLUMNS_TABLE_NAME);
			sb.Append("] where table_id = ");
			sb.Append('"');
			sb.Append(rootpage.ToString());
			sb.Append('"');
			executeCmd(dbTransaction, sb.ToString());
			sb = new StringBuilder("delete from [");
			sb.Append(DB_TABLES_ORIGIN_TABLE_NAME);
			sb.Append("] where table_id = ");
			sb.Append('"');
			sb.Append(rootpage.ToString());
			sb.Append('"');
			executeCmd(dbTransaction, sb.ToString());

			cmd.Connection = Conn;
			// Each column gets one row whose column_id is its position in metaData. For columns A
			// and B the rows are (rootpage, 0, 'A', ...) and (rootpage, 1, 'B', ...); data_type
			// stores Type.Name, such as "String" or "Int32", which UpdateMetaData maps back to a
			// type.
			cmd.CommandText = "INSERT INTO sys__db__columns (table_id, column_id, column_name, data_type, db_data_type, allow_null, size, precision, scale) VALUES(@table_id, @column_id, @column_name, @data_type, @db_data_type, @allow_null, @size, @precision, @scale)";
			cmd.CommandType = CommandType.Text;
			
			
			var paramTableId = new SqliteParameter("@table_id", DbType.Int32);
			cmd.Parameters.Add(paramTableId);

			var paramColumnId = new SqliteParameter("@column_id", DbType.Int32);
			cmd.Parameters.Add(paramColumnId);

			var paramColumnName = new SqliteParameter("@column_name", DbType.String);
			cmd.Parameters.Add(paramColumnName);

			var paramDataType = new SqliteParameter("@data_type", DbType.String);
			cmd.Parameters.Add(paramDataType);

			var paramDbDataType = new SqliteParameter("@db_data_type", DbType.String);
			cmd.Parameters.Add(paramDbDataType);

			var paramAllowDbNull = new SqliteParameter("@allow_null", DbType.Int32);
			cmd.Parameters.Add(paramAllowDbNull);

			var paramSize = new SqliteParameter("@size", DbType.Int32);
			cmd.Parameters.Add(paramSize);

			var paramPrecision = new SqliteParameter("@precision", DbType.Int32);
			cmd.Parameters.Add(paramPrecision);

			var paramScale = new SqliteParameter("@scale", DbType.Int32);
			cmd.Parameters.Add(paramScale);

			paramTableId.Value = rootpage;
			for (int i = 0; i < metaData.Count; i++)
			{
				var metaRow = metaData[i];
				paramColumnId.Value = i;
				paramColumnName.Value = metaRow.ColumnName;
				paramDataType.Value = metaRow.Type.Name;
				paramDbDataType.Value = metaRow.DbTypeName;
				paramAllowDbNull.Value = metaRow.AllowDbNull ? 1 : 0;
				paramSize.Value = metaRow.ColumnSize;
				paramPrecision.Value = metaRow.NumericPrecision;
				paramScale.Value = metaRow.NumericScale;
				cmd.ExecuteScalar();
			}

			cmd = DbProviderFactory.CreateCommand();
			cmd.Connection = Conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "INSERT INTO sys__db__tables_origin (table_id, origin) VALUES(@table_id, @origin)";
			cmd.Parameters.Add(paramTableId);
			var paramOrigin = new SqliteParameter("@origin", DbType.String);
			cmd.Parameters.Add(paramOrigin);
			// UpdateMetaData reads this value back by parsing it as the integer of a DbKind.
			paramOrigin.Value = MetaDataOrigin;

			cmd.Transaction = dbTransaction;
			cmd.ExecuteScalar();
		}

		// meta情報から、テーブル作成に必要な型情報を得るメソッド
		public override string convertMetaData2DbType(MetaRow metaRow)
		{
			StringBuilder retVal = new StringBuilder();

			if (metaRow.Type == typeof(string)
				|| metaRow.Type == typeof(DateTime)
				|| metaRow.Type == typeof(TimeSpan)
				|| metaRow.Type == typeof(DateTimeOffset))
			{
				retVal.Append("text");
			}
			else if (metaRow.Type == typeof(bool)
				|| metaRow.Type == typeof(byte)
				|| metaRow.Type == typeof(short)
				|| metaRow.Type == typeof(int)
				|| metaRow.Type == typeof(long))
			{
				retVal.Append("integer");
			}
			else if (metaRow.Type == typeof(double)
				|| metaRow.Type == typeof(float)
				|| metaRow.Type == typeof(decimal))
			{
				retVal.Append("real");
			}
			else if (metaRow.Type == typeof(Object) || metaRow.Type == typeof(byte[]))
			{
				retVal.Append("blob");
			}
			else
			{
				retVal.Append("null");
			}

			// Nullを許容しない場合
			if (!metaRow.AllowDbNull)
			{
				retVal.Append(" not null");
			}

			return retVal.ToString();
		}

		// Reference: https://www.sqlite.org/opcode.html
		public void UpdateMetaData(MetaData metaData, string cmd)
		{
			StringBuilder sb = new StringBuilder("");
			sb.AppendLine("EXPLAIN");
			sb.Append(cmd);
			var reader = GetReader(null, sb.ToString());

			sb = new StringBuilder("");
			var cursorTables = new Dictionary<long, long>();
			var tableColumns = new Dictionary<long, List<long>>();
			int columnCount = 0;
			int conditionIndex;
			while (reader.Read())
			{
				// EXPLAIN rows are read by ordinal: 1 is the opcode, 2 is p1 and 3 is p2.
				string opcode = reader.GetValue(1).ToString().Trim();
				long p1 = (long)reader.GetValue(2);
				long p2 = (long)reader.GetValue(3);
				// p1 is the cursor number and p2 the rootpage, so this map turns a cursor into the
				// table id used in the side tables. An ephemeral or automatic index cursor has a
				// column count in p2 and no table, so it is left out.
				if (opcode == "OpenRead")
				{
					cursorTables.Add(p1, p2);
				}
				else if (opcode == "RealAffinity")
				{
					// The register number in p1 is used as the result-column index into metaData,
					// and that column becomes a float with real as its type names.
					var metaRow = metaData[(int)p1];
					if (metaRow != null)
					{
						metaRow.Type = typeof(float);
						metaRow.TypeName = "real";
						metaRow.DbTypeName = "real";
					}
				}
				// A Column opcode on a cursor that no table was opened on (a sorter's or pseudo
				// cursor of ORDER BY or GROUP BY) is passed over.
				else if (opcode == "Column" && cursorTables.TryGetValue(p1, out long tableId))
				{
					// columnCount counts every collected pair, including repeats, and later
					// decides where " or" goes between conditions.
					columnCount++;
					List<long> columnIds;
					if (!tableColumns.TryGetValue(tableId, out columnIds))
					{
						columnIds = new List<long>();
						tableColumns.Add(tableId, columnIds);
					}
					columnIds.Add(p2);
				}
			}

			// With no table column read, or no side tables in a database the worker did not fill,
			// there is nothing to look up.
			if (columnCount == 0 || !Conn.TableExists(DB_COLUMNS_TABLE_NAME) || !Conn.TableExists(DB_TABLES_ORIGIN_TABLE_NAME))
			{
				return;
			}
			// Builds one condition per collected pair. Table 2 with columns 0 and 1 plus table 5
			// with column 3 give three conditions joined by " or", with no " or" after the last.
			sb = new StringBuilder();
			sb.AppendLine("select");
			sb.AppendLine("  c.*,");
			sb.AppendLine("  o.origin");
			sb.AppendLine("from");
			sb.Append(DB_COLUMNS_TABLE_NAME);
			sb.AppendLine(" c");
			sb.AppendLine("  join ");
			sb.Append(DB_TABLES_ORIGIN_TABLE_NAME);
			sb.AppendLine("  o on (c.table_id = o.table_id)");
			sb.AppendLine("where");
			conditionIndex = 0;
			foreach (var tableColumn in tableColumns)
			{
				long tableId = tableColumn.Key;
				List<long> columnIds = tableColumn.Value;
				for (int i = 0; i < columnIds.Count; i++)
				{
					long columnId = columnIds[i];
					sb.Append("  (c.table_id = ");
					sb.Append(tableId.ToString());
					sb.Append(" and column_id = ");
					sb.Append(columnId);
					sb.Append(")");
					if (conditionIndex < columnCount - 1)
					{
						sb.AppendLine(" or");
					}
					conditionIndex++;
				}
			}

			reader = GetReader(null, sb.ToString());
			while (reader.Read())
			{
				// Ordinals 2 to 9 are read as column_name, data_type, db_data_type, allow_null,
				// size, precision, scale and origin; rows match metaData by column name, and a
				// name with no match returns null and is skipped.
				string columnName = reader.GetValue(2).ToString();
				var metaRow = metaData[columnName];
				if (metaRow != null)
				{
					string dataType = reader.GetValue(3).ToString();
					// A column with no type name takes the stored one, and String, Int32 and
					// Double also set Type. If the two names differ, for example Int64 against a
					// stored Int32, the column falls back to String and TEXT; the DB type name
					// follows the same rule below.
					if (string.IsNullOrEmpty(metaRow.TypeName) && !string.IsNullOrEmpty(dataType))
					{
						metaRow.TypeName = dataType;
						if (dataType == "String")
						{
							metaRow.Type = typeof(string);
						}
						else if (dataType == "Int32")
						{
							metaRow.Type = typeof(int);
						}
						else if (dataType == "Double")
						{
							metaRow.Type = typeof(double);
						}
					}
					if (!string.IsNullOrEmpty(metaRow.TypeName) && !string.IsNullOrEmpty(dataType) && metaRow.TypeName != dataType)
					{
						metaRow.DbTypeName = "TEXT";
						metaRow.TypeName = "String";
						metaRow.Type = typeof(string);
					}

					string dbDataType = reader.GetValue(4).ToString();
					if (string.IsNullOrEmpty(metaRow.DbTypeName) && !string.IsNullOrEmpty(dbDataType))
					{
						metaRow.DbTypeName = dbDataType;
					}
					if (!string.IsNullOrEmpty(metaRow.DbTypeName) && !string.IsNullOrEmpty(dbDataType) && metaRow.DbTypeName != dbDataType)
					{
						metaRow.DbTypeName = "TEXT";
						metaRow.Type = typeof(string);
					}

					// Nullability, precision, scale and origin are overwritten by each matching
					// row, while size only grows to the largest seen, so several tables sharing a
					// column name leave the last row's values except for size.
					bool allowDbNull = (long)reader.GetValue(5) == 1L;
					metaRow.AllowDbNull = allowDbNull;
					long size = (long)reader.GetValue(6);
					if (metaRow.ColumnSize < size)
					{
						metaRow.ColumnSize = (int)size;
					}
					long precision = (long)reader.GetValue(7);
					metaRow.NumericPrecision = (int)precision;
					long scale = (long)reader.GetValue(8);
					metaRow.NumericScale = (int)scale;
					string origin = ((global::IO.Swagger.Model.DbKind)int.Parse(reader.GetValue(9).ToString())).ToString();
					metaRow.Origin = kindMap[origin];
				}
			}
		}
	}
}

/*
 * Copies the rows of a source command into a destination table. Run opens both connections and
 * starts a transaction on the destination. It builds MetaData from the source reader, trims and
 * renames its columns per DestFieldNames, and lets a SQLite source refine them. After CreateTable,
 * a SQL Server destination is committed and bulk-copied; every other case inserts row by row,
 * skipping rows that fail. A background ConsoleReader lets a cancel line on standard input roll
 * the copy back.
 */
using cymetix.Data.Common;
using dataworker;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Text;

namespace cymetix.Data
{
	class TableCopy
	{
		public TableCopy(Reader source, Writer dest, global::IO.Swagger.Model.CopyDataParam copyDataParam)
		{
			this.Source = source;
			this.Dest = dest;
			this.CopyDataParam = copyDataParam;
			DestFieldNames = copyDataParam.DestFieldNames;
		}
		public Reader Source { get; }
		public Writer Dest { get; }
		public global::IO.Swagger.Model.CopyDataParam CopyDataParam { get; }
		public List<global::IO.Swagger.Model.FieldCopyInfo> DestFieldNames { get; }

		/// <summary>
		/// With DestFieldNames null the metadata is left unchanged.
		/// </summary>
		void alterColumns(MetaData metaData)
		{
			if (DestFieldNames == null)
			{
				return;
			}
			// 不要なフィールドを除去
			if (metaData.Count != DestFieldNames.Count)
			{ 
				// Columns are removed only when the counts differ; with equal counts every column
				// is kept and only renamed. The loop runs backward so RemoveAt does not shift
				// columns not yet checked.
				for (int i = metaData.Count - 1; i >= 0; i--)
				{
					bool found = false;
					for (int j = 0; j < DestFieldNames.Count; j++)
					{
						// 大文字小文字を区別
						if (metaData[i].ColumnName == DestFieldNames[j].Name)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						metaData.RemoveAt(i);
					}
				}
			}
			// リネーム
			for (int i = 0; i < metaData.Count; i++)
			{
				var metaRow = metaData[i];

				// Each column takes the Rename of the entry with its own name (case-sensitive).
				metaRow.ColumnName = DestFieldNames.Find(field => field.Name == metaRow.ColumnName)?.Rename ?? metaRow.ColumnName;
				// An Excel source or a SQLite destination turns every column into a string.
				if (Source.Executer is ExcelCmdExecuter || Dest.Executer is SqliteCmdExecuter)
				{
					metaRow.Type = typeof(string);
				}
			}
		}

		/// <summary>
		/// Each outcome writes its own final lines. Success writes the final row count and
		/// "finished". A SQL Server bulk copy writes "finished" and returns. Cancel writes CANCELED
		/// without "finished". A failure writes an error line with the record number and then
		/// "finished".
		/// </summary>
		public void Run(ProgressDelegate onProgress, int progressInterval_ms)
		{
			Stopwatch stWholeElapsed = new Stopwatch();
			Stopwatch stIntervalElapsed = new Stopwatch();
			stWholeElapsed.Start();
			var stdinReader = new IO.ConsoleReader();
			stdinReader.Start();

			DbTransaction dbTransaction = null;
			int recordCount = 0;
			try
			{
				ConsoleBase64.WriteLine("progress: 0");
				// CSV and Excel destinations are not opened here, but TableExists and
				// BeginTransaction are still called on their connection.
				if (Dest.ConnectionInfo.DbKind != global::IO.Swagger.Model.DbKind.Csv
					&& Dest.ConnectionInfo.DbKind != global::IO.Swagger.Model.DbKind.Excel)
				{
					Dest.Executer.Conn.Open();
				}
				var destTableExists = Dest.Executer.Conn.TableExists(Dest.TableName, Dest.SchemaName);
				dbTransaction = Dest.Executer.Conn.BeginTransaction();

				// ソースから、Writerが生成可能なテーブル情報のメタデータを作る

				var srcDbProviderFactory = Source.ConnectionInfo.DbProviderFactory;
				Source.Executer.Conn.Open();
				var cmdReader = srcDbProviderFactory.CreateCommand();
				cmdReader.CommandText = Source.Cmd;
				cmdReader.Connection = Source.Executer.Conn;
				var reader = cmdReader.ExecuteReader();

				// CMD で定義された Readerから MetaData を生成して、加工。

				var metaData = MetaData.Copy(new MetaData(reader, Source.ConnectionInfo.DbKind, onProgress, progressInterval_ms));

				alterColumns(metaData);
				
				if (Source.Executer is SqliteCmdExecuter)
				{
					(Source.Executer as SqliteCmdExecuter).UpdateMetaData(metaData, Source.Cmd);
				}

				// 生成したメタ情報からカラム作成SQL文を生成。
				// メタ情報からデータ取込パターン切替え
				if (Dest.Executer.CreateTable(dbTransaction, metaData, destTableExists, Dest.TableName,
					Dest.SchemaName))
				{
					// This path is taken only when CreateTable returns true; otherwise SQL Server
					// also falls through to row inserts.
					if (Dest.Executer is MsSqlCmdExecuter)
					{
						dbTransaction.Commit();
						// Committed, so a failing bulk copy has nothing to roll back.
						dbTransaction = null;

						MsSqlCmdExecuter sqlServerCmdExecuter = (MsSqlCmdExecuter)Dest.Executer;
						sqlServerCmdExecuter.BulkCopy(
							sqlServerCmdExecuter.Conn as System.Data.SqlClient.SqlConnection, Dest.TableName, reader, metaData, onProgress);

						ConsoleBase64.WriteLine("finished");
						return;
					}
				}

				Dest.Executer.PrepareInsert(metaData, dbTransaction, Dest.TableName, Dest.SchemaName);

				stIntervalElapsed.Start();
				if (reader is cymetix.Data.Excel.ExcelDataReader
					&& ((cymetix.Data.Excel.ExcelDataReader)reader).HasHeaders)
				{
					// With headers, the first Read consumes the header row, so it is not inserted
					// as data.
					reader.Read();
				}
				
				var errorRecordNo = new List<int>();
				while (true)
				{
					// recordCount rises before each Read, so it ends one above the rows read:
					// three rows take four Read calls, leaving 4, and the final report shows 3.
					// Skipped row numbers start at 1.
					recordCount++;
					try
					{				
						if (!reader.Read()) break;
						if (stIntervalElapsed.ElapsedMilliseconds >= progressInterval_ms)
						{
							onProgress(recordCount, "Copying data");
							stIntervalElapsed.Reset();
							stIntervalElapsed.Start();
							// A "cancel" line on standard input stops the copy and undoes it.
							if (stdinReader.Next == CommunicationConstants.CANCEL)
							{
								dbTransaction.Rollback();
								ConsoleBase64.WriteLine(CommunicationConstants.CANCELED);
								return;
							}
						}
						Dest.Executer.InsertRecord(reader, metaData);
					}
					catch (Exception)
					{
						// A source connection that is lost ends the copy; any other failure skips
						// the row.
						if (Source.Executer.Conn.State != System.Data.ConnectionState.Open)
						{
							throw;
						}
						errorRecordNo.Add(recordCount);
					}
				}

				if (errorRecordNo.Count > 0)
				{
					StringBuilder sbError = new StringBuilder();
					sbError.Append("warning: ");
					sbError.Append(errorRecordNo.Count.ToString());
					sbError.Append(" rows skiped! (");
					for (int i = 0; i < errorRecordNo.Count; i++)
					{
						sbError.Append(errorRecordNo[i].ToString());
						if (i < errorRecordNo.Count - 1)
						{
							sbError.Append(",");
						}
					}
					sbError.Append(")");
					onProgress(0, sbError.ToString());
				}

				// Metadata is written inside the same transaction, so it commits or rolls back
				// together with the rows.
				if (Dest.Executer is SqliteCmdExecuter)
				{
					(Dest.Executer as SqliteCmdExecuter).InsertColumnMetaData(dbTransaction, metaData, Dest.TableName);
				}

				dbTransaction.Commit();

				onProgress(recordCount - 1, "Copying data");
			}
			catch (Exception ex)
			{
				CopyTableUsingFactory.Program.SendError(ex);
				string location = "record: " + recordCount.ToString() + " ";
				// The transaction is null when none was started or after the SQL Server commit,
				// and then nothing is rolled back; the message prefers the inner exception's text.
				dbTransaction?.Rollback();
				if (ex.InnerException != null)
				{
					ConsoleBase64.WriteLine("error: " + location + ex.InnerException.Message);
				}
				else
				{
					ConsoleBase64.WriteLine("error: " + location + ex.Message);
				}
			}

			stWholeElapsed.Stop();
			ConsoleBase64.WriteLine("finished");
		}
	}
}

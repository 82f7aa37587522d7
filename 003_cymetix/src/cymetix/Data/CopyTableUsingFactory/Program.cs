/*
 * Runs one data-worker command read from standard input and reports on standard output, where
 * every line goes through ConsoleBase64. Main reads a command line and a base64 UTF-8 JSON
 * parameter line, then dispatches by command prefix: copy a table, check expected fields, list
 * field names, or list database objects. A command that matches none of these does nothing. Each
 * command builds a Reader or Writer from DbProviderHelper for the DbKind in its parameters, and
 * reports through lines prefixed with phase, progress, json, error or warning. Failures are posted
 * as ErrorInfo to an error service on a separate thread, which then ends the process.
 */
using Npgsql;
using cymetix.Data.Common;
using cymetix.Data.Csv;
using dataworker;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Reflection;

namespace cymetix.Data.CopyTableUsingFactory
{
	class Program
	{
		/// <summary>
		/// Backing field for DefaultApi; it stays null until the property is first read, which in
		/// this file happens only in ThreadWithState.ThreadProc.
		/// </summary>
		static global::IO.Swagger.Api.DefaultApi defaultApi;
		/// <summary>
		/// Holds the thread of the most recent SendError call, so Main can join it and let a report
		/// started by a command be sent before the process exits.
		/// </summary>
		static Thread errorThread;
		public static global::IO.Swagger.Api.DefaultApi DefaultApi
		{
			get
			{
				if (defaultApi == null)
				{
					defaultApi = new global::IO.Swagger.Api.DefaultApi(
						new global::IO.Swagger.Client.Configuration
						{
							BasePath = @"http://localhost:8081",
						});
				}
				return defaultApi;
			}
		}
		static void Main(string[] args)
		{
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainUnhandledExceptionHandler);
			// CsvReader のdecimalの区切りが「，」と「．」の場合有りで困った。 → 国際化の後始末
			System.Globalization.CultureInfo.CurrentCulture = new CultureInfo("en-US");

			// The first line names the command and the second carries its JSON parameters as
			// base64 of UTF-8; text that is not valid base64 makes FromBase64String throw, and the
			// unhandled-exception handler reports it.
			var cmd = Console.ReadLine();
			string json = Console.ReadLine();
			byte[] data = System.Convert.FromBase64String(json);
			string decodedJson = System.Text.Encoding.UTF8.GetString(data);

			// Minimum milliseconds between progress reports from the CSV and Excel readers and
			// from the copy loop.
			int progressInterval_ms = 100;

			// Commands match by prefix, so any text after the command word on the first line is
			// ignored.
			if (cmd.StartsWith("copy_table"))
			{
				copyTable(decodedJson, progressInterval_ms);
			}
			else if (cmd.StartsWith("check_fields"))
			{
				checkFields(decodedJson, progressInterval_ms);
			}
			else if (cmd.StartsWith("determine_fields"))
			{
				determineFields(decodedJson, progressInterval_ms);
			}
			else if (cmd.StartsWith("determine_db_objects"))
			{
				// データベースに合うオブジェクト名称を調べる
				determineDbObjects(decodedJson, progressInterval_ms);
			}
			// Forces exit so foreground threads such as the console reader do not keep the process
			// alive; an error report being posted ends the process itself once it is sent.
			errorThread?.Join();
			Environment.Exit(0);
		}
		/// <summary>
		/// Opens a reader with the command "*" and collects names into a JSON list. A CSV reader
		/// only builds its quick schema, and only an Excel reader adds names, namely its sheet
		/// names; every other kind yields an empty list. There is no catch here, so a failure goes
		/// to the unhandled-exception handler.
		/// </summary>
		static void determineDbObjects(string json, int progressInterval_ms)
		{
			progress(0, "Determining objects");
			var getObjectsParam = Newtonsoft.Json.JsonConvert.DeserializeObject<global::IO.Swagger.Model.GetDbObjectsParam>(json);
			var dbProvider = DbProviderHelper.GetInstance(getObjectsParam.DbKind);
			string cmd = "*";
			Reader rw = new Reader(new ConnectionInfo(
				dbProvider, getObjectsParam.DbKind, getObjectsParam.ConnectionString), DbProviderHelper.GetCmdExecuter(getObjectsParam.DbKind, getObjectsParam.DbKind), cmd);

			rw.Executer.Conn.Open();
			var reader = rw.Executer.GetReader(null, cmd);

			List<string> names = new List<string>();
			if (reader is CsvDataReader)
			{
				(reader as CsvDataReader).OnProgress = new ProgressDelegate(progress);
				(reader as CsvDataReader).ProgressInterval_ms = progressInterval_ms;
				(reader as CsvDataReader).GetQuickSchemaTable();
			}
			if (reader is Excel.ExcelDataReader)
			{
				(reader as Excel.ExcelDataReader).OnProgress = new ProgressDelegate(progress);
				(reader as Excel.ExcelDataReader).ProgressInterval_ms = progressInterval_ms;
				names = (reader as Excel.ExcelDataReader).GetSheetNames();
			}

			global::IO.Swagger.Model.GetDbObjectResult retVal = new global::IO.Swagger.Model.GetDbObjectResult();
			foreach (var name in names)
			{
				retVal.Add(name);
			}
			var resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(retVal);
			ConsoleBase64.WriteLine("json: " + resultJson);
		}
		/// <summary>
		/// Writes the column names of the source command as a JSON list, in reader order; on any
		/// failure it posts the exception with SendError and writes an error line instead.
		/// </summary>
		static void determineFields(string json, int progressInterval_ms)
		{
			progress(0, "Determining fields");
			try
			{
				var getFieldsParam = Newtonsoft.Json.JsonConvert.DeserializeObject<global::IO.Swagger.Model.GetFieldsParam>(json);
				var dbProvider = DbProviderHelper.GetInstance(getFieldsParam.DbKind);
				Reader reader = new Reader(new ConnectionInfo(
					dbProvider, getFieldsParam.DbKind, getFieldsParam.ConnectionString), DbProviderHelper.GetCmdExecuter(getFieldsParam.DbKind, getFieldsParam.DbKind), getFieldsParam.Cmd);

				reader.Executer.Conn.Open();
#pragma warning disable CA1416 // プラットフォームの互換性を検証
				var dataReader = reader.Executer.GetReader(null, getFieldsParam.Cmd);
#pragma warning restore CA1416 // プラットフォームの互換性を検証
				// CSV and Excel readers get the progress callback and build their schema table
				// before FieldCount and GetName are read below; for CSV the quick schema is used.
				if (dataReader is CsvDataReader)
				{
					(dataReader as CsvDataReader).OnProgress = new ProgressDelegate(progress);
					(dataReader as CsvDataReader).ProgressInterval_ms = progressInterval_ms;
					(dataReader as CsvDataReader).GetQuickSchemaTable();
				}
				if (dataReader is Excel.ExcelDataReader)
				{
					(dataReader as Excel.ExcelDataReader).OnProgress = new ProgressDelegate(progress);
					(dataReader as Excel.ExcelDataReader).ProgressInterval_ms = progressInterval_ms;
					(dataReader as Excel.ExcelDataReader).GetSchemaTable();
				}
#pragma warning restore CA1416 // プラットフォームの互換性を検証

				global::IO.Swagger.Model.GetFieldsResult getFieldsResult = new global::IO.Swagger.Model.GetFieldsResult();
				for (int i = 0; i < dataReader.FieldCount; i++)
				{
					var name = dataReader.GetName(i);
					getFieldsResult.Add(name);
				}
				var resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(getFieldsResult);
				ConsoleBase64.WriteLine("json: " + resultJson);
			}
			catch (Exception ex)
			{
				SendError(ex);
				ConsoleBase64.WriteLine("error: " + ex.ToString());
			}			
		}
		/// <summary>
		/// Writes a FieldsDiff as JSON whose MissingFields holds every expected field that has no
		/// column of the same name in the source command; failures are posted and written as an
		/// error line.
		/// </summary>
		static void checkFields(string json, int progressInterval_ms)
		{
			try
			{
				var checkFieldsParam = Newtonsoft.Json.JsonConvert.DeserializeObject<global::IO.Swagger.Model.CheckFieldsParam>(json);
				Reader reader = new Reader(new ConnectionInfo(
					DbProviderHelper.GetInstance(checkFieldsParam.DbKind),
					checkFieldsParam.DbKind,
					checkFieldsParam.ConnectionString), DbProviderHelper.GetCmdExecuter(checkFieldsParam.DbKind, checkFieldsParam.DbKind), checkFieldsParam.Cmd);

				reader.Executer.Conn.Open();

				var dataReader = reader.Executer.GetReader(null, checkFieldsParam.Cmd);
				if (dataReader is CsvDataReader)
				{
					(dataReader as CsvDataReader).OnProgress = new ProgressDelegate(progress);
						(dataReader as CsvDataReader).ProgressInterval_ms = progressInterval_ms;
					(dataReader as CsvDataReader).GetSchemaTable();
				}
				if (dataReader is Excel.ExcelDataReader)
				{
					(dataReader as Excel.ExcelDataReader).OnProgress = new ProgressDelegate(progress);
						(dataReader as Excel.ExcelDataReader).ProgressInterval_ms = progressInterval_ms;
					(dataReader as Excel.ExcelDataReader).GetSchemaTable();
				}
				global::IO.Swagger.Model.FieldsDiff fieldsResult = 
					new global::IO.Swagger.Model.FieldsDiff(new List<global::IO.Swagger.Model.FieldProperties>(), new List<global::IO.Swagger.Model.FieldProperties>());
				for (int i = 0; i < checkFieldsParam.ExpectedFields.Count; i++)
				{
					var expectedField = checkFieldsParam.ExpectedFields[i];
					// Names compare case-insensitively. An expected "Id" matches a column "ID",
					// but an expected "Name" checked against the columns "id" and "name_x" is
					// added to MissingFields.
					var expectedFieldName = expectedField.Name.ToLowerInvariant();
					bool missing = true;
					for (int j = 0; j < dataReader.FieldCount; j++)
					{
						var actualFieldName = dataReader.GetName(j).ToLowerInvariant();
						if (expectedFieldName == actualFieldName)
						{
							missing = false;
							break;
						}
					}
					if (missing)
					{
						fieldsResult.MissingFields.Add(expectedField);
					}
				}
				var resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(fieldsResult);
				ConsoleBase64.WriteLine("json: " + resultJson);
			}
			catch (Exception ex)
			{
				SendError(ex);
				ConsoleBase64.WriteLine("error: " + ex.ToString());
			}
		}
		/// <summary>
		/// Builds the destination Writer and the source Reader from the copy parameters, then hands
		/// both to TableCopy. The destination executer gets the source DbKind as its second
		/// argument, while the source uses its own kind for both arguments. The Writer is created
		/// with overwrite set to true.
		/// </summary>
		static void copyTable(string json, int progressInterval_ms)
		{
			var copyDataParam = Newtonsoft.Json.JsonConvert.DeserializeObject<global::IO.Swagger.Model.CopyDataParam>(json);
			progress(0, "copy_table");
			Writer writer = new Writer(
				new ConnectionInfo(DbProviderHelper.GetInstance(copyDataParam.DestDbKind), copyDataParam.DestDbKind, copyDataParam.DestConnectionString),
				DbProviderHelper.GetCmdExecuter(copyDataParam.DestDbKind, copyDataParam.SourceDbKind),
				copyDataParam.DestSchemaName,
				copyDataParam.DestTableName,
				true);

			TableCopy copyTable = new TableCopy(
				new Reader(new ConnectionInfo(
					DbProviderHelper.GetInstance(copyDataParam.SourceDbKind), copyDataParam.SourceDbKind, copyDataParam.SourceConnectionString),
					DbProviderHelper.GetCmdExecuter(copyDataParam.SourceDbKind, copyDataParam.SourceDbKind),
					copyDataParam.SourceCmd),
				writer,
				copyDataParam
			);
			copyTable.Run(progress, progressInterval_ms);
		}
		/// <summary>
		/// Emits a phase line followed by a progress line; the method also serves as the
		/// ProgressDelegate given to the readers and to TableCopy.
		/// </summary>
		static void progress(int rowIndex, string phase)
		{
			ConsoleBase64.WriteLine("phase: " + phase);
			ConsoleBase64.WriteLine("progress: " + rowIndex.ToString());
		}
		/// <summary>
		/// Formats the exception as text and prefixes an ApiException with its code, for example
		/// "code: 500" and a CRLF. It then posts the result on a new thread recorded in
		/// errorThread, so the caller returns at once.
		/// </summary>
		public static void SendError(Exception ex)
		{
			string description = ExceptionText.GetErrAsText(ex);
			if (ex is global::IO.Swagger.Client.ApiException)
			{
				description = "code: " + ((ex as global::IO.Swagger.Client.ApiException).ErrorCode).ToString() + "\r\n" + description;
			}
			var threadWithState = new ThreadWithState(description);
			var thread = new Thread(new ThreadStart(threadWithState.ThreadProc));
			errorThread = thread;
			thread.Start();
		}
		/// <summary>
		/// Reports the unhandled exception, then sleeps up to 100 seconds so the posting thread can
		/// send the report and end the process with exit code 0 first.
		/// </summary>
		static void AppDomainUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs ea)
		{
			SendError((Exception)ea.ExceptionObject);
			Thread.Sleep(1000 * 100);
		}
	}
	/// <summary>
	/// Carries a single error description into the thread that posts it.
	/// </summary>
	public class ThreadWithState
	{
		string errorDescription;
		public ThreadWithState(string errorDescription)
		{
			this.errorDescription = errorDescription;
		}
		public void ThreadProc()
		{
			AssemblyName asmName = Assembly.GetExecutingAssembly().GetName();
			Version asmVer = asmName.Version;
			string appVer =
				asmVer.Major.ToString() + "." +
				asmVer.Minor.ToString() + "." +
				asmVer.Build.ToString() + "." +
				asmVer.Revision.ToString();
			var errorInfo = new global::IO.Swagger.Model.ErrorInfo(global::IO.Swagger.Model.ErrorInfo.AppEnum.Dataworker, appVer, errorDescription);
			try
			{
				Program.DefaultApi.ShareErrorPost(errorInfo);
			}
			catch (global::IO.Swagger.Client.ApiException)
			{
				// A service that cannot be reached still lets the process end.
			}
			System.Environment.Exit(0);
		}
	}
}

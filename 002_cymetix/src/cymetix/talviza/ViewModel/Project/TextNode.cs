namespace cymetix.talviza.ViewModel.Project
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Windows;
	using cymetix.Data.Csv;
	using cymetix.talviza.Helpers;
	using IO.Swagger.Model;

	/// <summary>
	/// The node used to read and write data from csv files.
	/// </summary>
	public class TextNode : DatasourceNode
	{
		/// <summary>
		/// Backing field for FileName property.
		/// </summary>
		private string fileName;

		/// <summary>
		/// Backing field for HasHeaders property.
		/// </summary>
		private bool hasHeaders = true;

		/// <summary>
		/// Backing field for Delimiter property.
		/// </summary>
		private char delimiter = ',';

		/// <summary>
		/// Backing field for Quote property.
		/// </summary>
		private char quote = '"';

		/// <summary>
		/// Backing field for Encodings property.
		/// </summary>
		private List<string> encodings = new List<string>() { Encoding.ASCII.EncodingName, Encoding.UTF7.EncodingName, Encoding.UTF8.EncodingName, Encoding.UTF32.EncodingName, Encoding.Unicode.EncodingName };

		/// <summary>
		/// Backing field for SelectedEncoding property.
		/// </summary>
		private string encodingName = Encoding.ASCII.EncodingName;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextNode"/> class.
		/// </summary>
		/// <param name="direction">
		/// In if reading data, Export if writing data.
		/// </param>
		public TextNode(DataDirection direction) : base(direction)
		{
			this.Height = 44;
			this.initImage(SvgImageKind.TextFile);
		}

		/// <summary>
		/// Gets the begin delimiter of a table object.
		/// </summary>
		protected override string leftQuote
		{
			get
			{
				return "[";
			}
		}

		/// <summary>
		/// Gets the end delimiter of a table object.
		/// </summary>
		protected override string rightQuote
		{
			get
			{
				return "]";
			}
		}

		/// <summary>
		/// Gets the enum element of the DbKind for IO library which this node represents.
		/// </summary>
		protected override DbKind DbKind
		{
			get
			{
				return DbKind.Csv;
			}
		}

		/// <summary>
		/// Gets or sets the value that holds the csv file name.
		/// </summary>
		public string FileName
		{
			get
			{
				return this.fileName;
			}

			set
			{
				// Names are compared with ordinal comparison, so a change in case alone counts as
				// a new file.
				if (string.Equals(this.fileName, value, StringComparison.Ordinal))
				{
					return;
				}

				// Any new file name marks the fields as unknown until the columns are read again.
				this.AreFieldsDetermined = false;

				this.fileName = value; 
				this.OnPropertyChanged("ConnString");
				this.OnPropertyChanged("FileName");

				// Table names come from the file name without its extension, for example
				// "sales.csv" gives "sales"; a missing file gives "undefined".
				if (File.Exists(this.fileName))
				{
					this.ImportCancelProgressControlVisibility = Visibility.Visible;

					string justfilename = Path.GetFileNameWithoutExtension(this.fileName);

					this.ImportTableName = justfilename;
					this.TableObjectName = justfilename;
				}
				else
				{
					this.ImportCancelProgressControlVisibility = Visibility.Collapsed;
					this.ImportTableName = "undefined";
				}
			}
		}

		/// <summary>
		/// Gets or sets the value that tells if the value for headers is enabled in csv.
		/// </summary>
		public bool HasHeaders
		{
			get
			{
				return this.hasHeaders;
			}

			set
			{
				if (this.hasHeaders == value)
				{
					return;
				}

				this.hasHeaders = value;

				this.OnPropertyChanged("ConnString");
				this.OnPropertyChanged("HasHeaders");
			}
		}

		/// <summary>
		/// Gets or sets the value that holds the csv data columns delimiter character.
		/// </summary>
		public char Delimiter
		{
			get
			{
				return this.delimiter;
			}

			set
			{
				if (this.delimiter == value)
				{
					return;
				}

				this.delimiter = value;

				this.OnPropertyChanged("ConnString");
				this.OnPropertyChanged("Delimiter");
			}
		}

		/// <summary>
		/// Gets or sets the value that holds the csv data quote character.
		/// </summary>
		public char Quote
		{
			get
			{
				return this.quote;
			}

			set
			{
				if (this.quote == value)
				{
					return;
				}

				this.quote = value;

				this.OnPropertyChanged("ConnString");
				this.OnPropertyChanged("Quote");
			}
		}

		/// <summary>
		/// Gets or sets the list of available encodings for csv retrieval.
		/// </summary>
		public List<string> Encodings
		{
			get
			{
				return this.encodings;
			}

			set
			{
				if (Equals(this.Encodings, value))
				{
					return;
				}

				this.encodings = value;
				this.OnPropertyChanged("Encodings");
			}
		}

		/// <summary>
		/// Gets or sets the value that holds the csv data encoding.
		/// </summary>
		public string EncodingName
		{
			get
			{
				return this.encodingName;
			}

			set
			{
				if (string.Equals(this.encodingName, value, StringComparison.Ordinal))
				{
					return;
				}

				this.encodingName = value;

				this.OnPropertyChanged("ConnString");
				this.OnPropertyChanged("EncodingName");

				// A change of encoding reloads the columns, except while the project loads, because
				// decoding affects the header names.
				if ((this.Owner.State != ProjectViewModel.StatesKind.Loading) && !string.IsNullOrEmpty(this.TableObjectName))
				{
					this.RefreshInputColumns();
				}
			}
		}

		/// <summary>
		/// Gets the connection string that would be used if either import or export is done; set,
		/// its header flag, file name, delimiter, quote and encoding are taken back.
		/// </summary>
		public override string ConnString
		{
			get
			{
				CsvConnectionStringBuilder newValue = new CsvConnectionStringBuilder();

				newValue.HasHeaders = this.HasHeaders;
				// An import reads the chosen file, but an export writes to the export table name.
				newValue.FileName = this.Direction == DataDirection.Import ? this.FileName : this.ExportTableName;

				// Delimiter and quote are written only for export, so reading uses the defaults of
				// the connection string builder.
				if (this.Direction == DataDirection.Export)
				{
					newValue.Delimiter = this.Delimiter;
					newValue.Quote = this.Quote;
				}

				newValue.Encoding = CsvConnectionStringBuilder.GetEncodingFromName(this.EncodingName);

				return newValue.ConnectionString;
			}

			set
			{
				CsvConnectionStringBuilder newValue = new CsvConnectionStringBuilder(value);

				this.HasHeaders = newValue.HasHeaders;

				// The backing field is set directly, so this bypasses the FileName setter and does not
				// derive table names or reset fields.
				this.fileName = newValue.FileName;
				this.Delimiter = newValue.Delimiter;
				this.Quote = newValue.Quote;
				this.EncodingName = newValue.Encoding.EncodingName;
			}
		}

		/// <summary>
		/// A csv file holds one table, named after the file when FileName is set; there is nothing
		/// to list.
		/// </summary>
		public override void RefreshTableObjects()
		{
		}

		/// <summary>
		/// Loads data source's connections specific settings.
		/// </summary>
		/// <param name="datasourceSettings">
		/// The structure holding all datasource settings.
		/// </param>
		public override void SpecificLoad(DatasourceSettings datasourceSettings)
		{
			this.ConnString = datasourceSettings.ConnectionString;
			// The file name was set without its setter, so the import control is shown here as
			// that setter would show it.
			this.ImportCancelProgressControlVisibility = File.Exists(this.FileName) ? Visibility.Visible : Visibility.Collapsed;
			this.CommonLoad(datasourceSettings);
		}
	}
}

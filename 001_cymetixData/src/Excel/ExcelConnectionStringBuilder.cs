/*
 * Gives typed access to an Excel source's header flag, file path and sheet name on top of the base
 * key/value connection-string store. Unlike the CSV builder, construction hands the string
 * straight to the base parser with no handling of single keys. Every value is therefore kept as
 * text and converted only when a getter reads it. Missing file and sheet names read back as empty
 * strings.
 */
using System;
using System.Data.Common;
using System.Collections;

namespace cymetix.Data.Excel
{
    public class ExcelConnectionStringBuilder: DbConnectionStringBuilder
    {
        private const string HAS_HEADERS = "Has Headers";
        private const string FILE_NAME = "Data Source";
        private const string SHEET_NAME = "Sheet Name";

        private Hashtable _properties;

        public ExcelConnectionStringBuilder() 
        {
            this.Initialize(null);
        }

        public ExcelConnectionStringBuilder(string connString) 
        {
            this.Initialize(connString);
        }

        private void Initialize(string connString) 
        {
            // The base class's GetProperties fills this table with information about the builder's
            // properties, keyed without regard to case.
            this._properties = new Hashtable(StringComparer.OrdinalIgnoreCase);
            this.GetProperties(this._properties);    

            if (!String.IsNullOrEmpty(connString)) 
            {
                // Nothing is checked here, so bad values surface only when a getter converts them.
                this.ConnectionString = connString;
            }
        }

        public bool HasHeaders 
        {
            get 
            {
                object value;
                this.TryGetValue(ExcelConnectionStringBuilder.HAS_HEADERS, out value);
                // A missing key gives null, which converts to false. 'true' or 'false' in any case
                // converts, while other text throws FormatException, where the CSV builder would
                // count it as true.
                return Convert.ToBoolean(value);
            }
            set 
            { 
                this[ExcelConnectionStringBuilder.HAS_HEADERS] = value; 
            }
        }

        public string FileName
        {
            get 
            { 
                object value;
                if (this.TryGetValue(ExcelConnectionStringBuilder.FILE_NAME, out value)) 
                {
                    return value.ToString();   
                }    
                else 
                {
                    return "";     
                }            
            }
            set 
            { 
                this[ExcelConnectionStringBuilder.FILE_NAME] = value; 
            }
        }

        public string SheetName
        {
            get 
            { 
                object value;
                if (this.TryGetValue(ExcelConnectionStringBuilder.SHEET_NAME, out value)) 
                {
                    return value.ToString();   
                }    
                else 
                {
                    return "";     
                }            
            }
            set 
            { 
                this[ExcelConnectionStringBuilder.SHEET_NAME] = value; 
            }
        }
    }
}

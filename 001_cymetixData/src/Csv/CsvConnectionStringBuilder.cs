/*
 * Turns a semicolon-separated key=value connection string into typed CSV settings: a header flag,
 * file path, text encoding, delimiter and quote character. Construction first walks the tokens and
 * pushes each recognised key through the typed setters. It then hands the whole string to the base
 * ConnectionString parser, which keeps the raw text. Each getter reads that stored entry back and
 * converts it, falling back to a default when the key is missing or the text does not fit. The
 * defaults are no headers, an empty file name, ASCII, a comma and a double quote.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Text;

namespace cymetix.Data.Csv
{
    public class CsvConnectionStringBuilder: DbConnectionStringBuilder
    {
        private const string HAS_HEADERS = "Has Headers";
        private const string FILE_NAME = "Data Source";
        private const string ENCODING = "Encoding";
        private const string DELIMITER = "Delimiter";
        private const string QUOTE = "Quote";

        private Hashtable _properties;

        public CsvConnectionStringBuilder() 
        {
            // With no string the builder stays empty, so each getter returns its default.
            this.Initialize(null);
        }

        public CsvConnectionStringBuilder(string connString) 
        {
            this.Initialize(connString);
        }

        private void Initialize(string connString) 
        {
            if (!String.IsNullOrEmpty(connString)) 
            {
                // Empty tokens are dropped, so a trailing or doubled ';' does no harm.
                string [] tokens = connString.Split(new char []{';'}, StringSplitOptions.RemoveEmptyEntries);
                foreach (string token in tokens)
                {
                    // A token counts only if it splits into exactly two non-empty parts, so 'Has
                    // Headers=' or a value that itself contains '=' is skipped here.
                    string[] parts = token.Split(new char []{'='}, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 2)
                    {
                        string key = parts[0];
                        string value = parts[1];
                        // Keys are compared exactly, case and spaces included.
                        if (key == CsvConnectionStringBuilder.HAS_HEADERS)
                        {
                            bool boolValue;
                            if (Boolean.TryParse(value, out boolValue))
                            {
                                this.HasHeaders = boolValue;    
                            }
                            else
                            {
                                // A value that is not a boolean, such as 'yes', turns headers on.
                                this.HasHeaders = true;
                            }
                        }
                        else if (key == CsvConnectionStringBuilder.FILE_NAME)
                        {
                            this.FileName = value;
                        }
                        else if (key == CsvConnectionStringBuilder.DELIMITER)
                        {
                            // Only one-character text is taken, and any other length leaves the
                            // default.
                            if (value.Length == 1)
                            {
                                this.Delimiter = value[0];
                            }
                        }
                        else if (key == CsvConnectionStringBuilder.QUOTE)
                        {
                            if (value.Length == 1)
                            {
                                this.Quote = value[0];
                            }
                        }
                        else if (key == CsvConnectionStringBuilder.ENCODING)
                        {
                            // The name must match an encoding's EncodingName, or ASCII is used.
                            this.Encoding = GetEncodingFromName(value);
                        }
                    }
                }  
            }   

            // Assigning the whole string makes the base class parse it again and replace every
            // entry with its raw text, so the typed values set in the loop above do not survive
            // and the getters below convert that text again. The base class matches keys without
            // regard to case, so a lower-case key skipped above is still read.
            if (!String.IsNullOrEmpty(connString)) 
            {
                this.ConnectionString = connString;
            }
        }

        public bool HasHeaders 
        {
            get 
            {
                object value;
                // A missing key leaves value null, which converts to false.
                this.TryGetValue(CsvConnectionStringBuilder.HAS_HEADERS, out value);
                // The connection string's own text is kept, and as when it is read, a value that
                // is not a boolean counts as true.
                bool boolValue;
                return value is string && !Boolean.TryParse((string)value, out boolValue) ? true : Convert.ToBoolean(value);
            }
            set 
            { 
                this[CsvConnectionStringBuilder.HAS_HEADERS] = value; 
            }
        }

        public string FileName
        {
            get 
            { 
                object value;
                if (this.TryGetValue(CsvConnectionStringBuilder.FILE_NAME, out value)) 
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
                this[CsvConnectionStringBuilder.FILE_NAME] = value; 
            }
        }

        public Encoding Encoding
        {
            get 
            { 
                object value;
                if (this.TryGetValue(CsvConnectionStringBuilder.ENCODING, out value)) 
                {
                    return GetEncodingFromName(value);    
                }    
                else 
                {
                    return Encoding.ASCII;     
                }            
            }
            set 
            { 
                if (value != null)
                {
                    // The display name is stored, and GetEncodingFromName maps it back to the
                    // encoding; null stores ASCII's name.
                    this[CsvConnectionStringBuilder.ENCODING] = value.EncodingName;
                }
                else
                {
                    this[CsvConnectionStringBuilder.ENCODING] = Encoding.ASCII.EncodingName;
                }
                
            }
        }

        public static Encoding GetEncodingFromName(object value)
        {
            // The value must be a string, because any other type reaches Replace as null and
            // throws. Double quotes are removed first, so a quoted name still matches.
            string encoding = ((value as string)!).Replace("\"", "");
            if (encoding == Encoding.ASCII.EncodingName)
            {
                return Encoding.ASCII;
            }
            else if (encoding == Encoding.UTF7.EncodingName)
            {
                return Encoding.UTF7;
            }
            else if (encoding == Encoding.UTF8.EncodingName)
            {
                return Encoding.UTF8;
            }
            else if (encoding == Encoding.UTF32.EncodingName)
            {
                return Encoding.UTF32;
            }
            else if (encoding == Encoding.Unicode.EncodingName)
            {
                return Encoding.Unicode;
            }

            // Any text other than these five EncodingName values falls back to ASCII.
            return Encoding.ASCII;
        }

        public char Delimiter
        {
            get 
            { 
                object value;
                // Stored text longer than one character is ignored, as when it is read.
                if (this.TryGetValue(CsvConnectionStringBuilder.DELIMITER, out value) && value.ToString().Length == 1) 
                {
                    return value.ToString()[0];   
                }    
                else 
                {
                    return ',';     
                }            
            }
            set 
            { 
                // The char is stored as is, and the getter's ToString turns it back into
                // one-character text.
                this[CsvConnectionStringBuilder.DELIMITER] = value; 
            }
        }

        public char Quote
        {
            get 
            { 
                object value;
                if (this.TryGetValue(CsvConnectionStringBuilder.QUOTE, out value) && value.ToString().Length == 1) 
                {
                    return value.ToString()[0];   
                }    
                else 
                {
                    return '"';     
                }            
            }
            set 
            { 
                this[CsvConnectionStringBuilder.QUOTE] = value; 
            }
        }
    }
}

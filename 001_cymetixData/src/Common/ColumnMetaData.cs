/*
 * Infers a column's type and width from sample values. TypesExcluder starts out allowing int, long
 * and double, and drops each candidate once a value fails to parse as it, either from text through
 * Process or from a typed value through ProcessObject. DeterminedType then picks the narrowest
 * candidate left, or string if none remains. ColumnMetaData holds one column's schema facts and
 * owns an excluder, whose result also overrides the width its ColumnSize reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace cymetix.Data.Common
{
    public delegate void ProgressDelegate(int value, string phase);
    class ColumnMetaData
    {
        // This enum is used in our GetSchemaTable method to ensure each schema table column
        // (used in 'proper' database driver implementations) gets the correct info added to it.
        public enum TableFields
        {
            /// <summary>
            /// Schema rows are filled by casting these members to int, so their order must match
            /// the order in which the schema table adds its columns; inserting or reordering a
            /// member shifts every index.
            /// </summary>
            ColumnName,
            DataType,
            DbTypeName,
            TypeName,
            AllowDbNull,
            ColumnSize,
            NumericPrecision,
            NumericScale
        }

        public Type Type;
        public string ColumnName;
        public string DbTypeName;
        public string TypeName;
        public bool AllowDbNull;
        /// <summary>
        /// The getter reports the fixed width of the inferred numeric type: 4 for int, and 8 for
        /// Int64 or double. It returns the stored maximum only once the column has fallen back to
        /// string, while the setter always stores the raw value.
        /// </summary>
        public int ColumnSize
        {
            get
            {
                int result = columnSize;
                if (this.TypesExcluder.DeterminedType == typeof(int))
                {
                    result = 4;
                }
                if (this.TypesExcluder.DeterminedType == typeof(Int64))
                {
                    result = 8;
                }
                if (this.TypesExcluder.DeterminedType == typeof(double))
                {
                    result = 8;
                }
                return result;
            }
            set
            {
                columnSize = value;
            }
        }
        public int NumericPrecision;
        public int NumericScale;
        public List<string> AllDetectedTypeNames { get; private set; } = new List<string>();
        public TypesExcluder TypesExcluder = new TypesExcluder();
        private int columnSize;
    }

    class TypesExcluder
    {
        /// <summary>
        /// Each flag only ever goes from true to false, so one failing value rules its type out for
        /// the rest of the column.
        /// </summary>
        bool canBeInt = true;
        bool canBeLong = true;
        bool canBeDouble = true;
        bool canBeDateTime = true;

        public Type DeterminedType
        {
            get
            {
                // Checks run from narrowest to widest, so a column whose values all parse as int
                // reports int even though they also parse as long and double; with no values
                // processed, int is returned.
                Type result = typeof(string);

                if (canBeInt) result = typeof(int);
                else if (canBeLong) result = typeof(Int64);
                else if (canBeDouble) result = typeof(double);
                return result;
            }
        }

        /// <summary>
        /// size stays 0 for null and for any type not matched below, whose flags are left
        /// untouched; a DateTime value clears all three numeric flags, so DeterminedType becomes
        /// string.
        /// </summary>
        public void ProcessObject(object obj, out int size)
        {
            size = 0;
            if (obj != null)
            {
                Type t = obj.GetType();
                if (t == typeof(string))
                {
                    string val = obj.ToString();
                    size = val.Length;
                    Process(val);
                }
                else if (t == typeof(int))
                {
                    size = 4; canBeDateTime = false;
                }
                else if (t == typeof(Int64))
                {
                    size = 8; canBeDateTime = false; canBeInt = false;
                }
                else if (t == typeof(double))
                {
                    size = 8; canBeInt = false; canBeLong = false; canBeDateTime = false;
                }
                else if (t == typeof(DateTime))
                {
                    size = 8; canBeInt = false; canBeLong = false; canBeDouble = false; 
                }
            }
        }

        public void Process(string s)
        {
            // int.TryParse and Int64.TryParse use the current culture and accept surrounding
            // whitespace and a leading sign, so " -42 " still counts as an int.
            if (canBeInt) canBeInt = isInt(s);
            if (canBeLong) canBeLong = isLong(s);
            if (canBeDouble) canBeDouble = isDouble(s);
        }

        bool isInt(string s)
        {
            int val;
            return int.TryParse(s, out val);
        }

        bool isLong(string s)
        {
            Int64 val;
            return Int64.TryParse(s, out val);
        }

        bool isDouble(string s)
        {
            bool result = false;
            double val;
            if (double.TryParse(s, NumberStyles.Float, null, out val))
            {
                result = true;
            }
            else
            {
                // Retries with commas turned into points, so a value the current culture rejects
                // without thousands separators gets a second chance as a point-decimal number.
                if (double.TryParse(s.Replace(',', '.'), out val))
                {
                    result = true;
                }
            }
            return result;
        }
    }
}

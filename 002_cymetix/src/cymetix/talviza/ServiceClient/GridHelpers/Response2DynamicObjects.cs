/*
 * Turns the service's flat, row-major list of typed cells into rows keyed by column name. Each
 * cell's TypeName string decides how its text value is converted. The column counter wraps at the
 * number of column names, and each wrap starts a new row.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using IO.Swagger.Model;

namespace cymetix.talviza.ServiceClient.GridHelpers
{
    public class Response2DynamicObjects
    {
        public static List<DynamicDataRow> Convert(RecordsRange response)
        {
            List<DynamicDataRow> result = new List<DynamicDataRow>();

            // Position within the current row. For example, with ColumnNames ["a","b"] and cells
            // 1,2,3,4, this produces two rows: {a:1,b:2} and {a:3,b:4}.
            int columnIndex = 0;
            DynamicDataRow row = null;
            foreach (var item in response.CellsInRange)
            {
                // The row is added to the result as soon as it is created, so a trailing partial
                // row still appears, holding only the columns that were reached.
                if (columnIndex == 0)
                {
                    row = new DynamicDataRow();
                    result.Add(row);
                }

                object value = null;
                // A null Value is tested before TypeName, so it always gives null. DBNull only
                // comes from a "null" type whose Value is not null.
                if (item.Value == null)
                {
                    value = null;
                }
                else if (item.TypeName == "string")
                {
                    value = item.Value;
                }
                else if (item.TypeName == "int")
                {
                    // Parse failures give 0 (false for bool) instead of throwing. Integers are
                    // 64-bit, and reals are read in the invariant culture, as the service writes them.
                    long intValue;
                    long.TryParse(item.Value, out intValue);
                    value = intValue;
                }
                else if (item.TypeName == "real")
                {
                    double realValue;
                    double.TryParse(item.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out realValue);
                    value = realValue;
                }
                else if (item.TypeName == "null")
                {
                    value = DBNull.Value;
                }
                else if (item.TypeName == "bool")
                {
                    bool boolValue;
                    bool.TryParse(item.Value, out boolValue);
                    value = boolValue;
                }
                else if (item.TypeName == "blob")
                {
                    // Blob values are stored as the raw string, without decoding.
                    value = item.Value;
                }
                else
                {
                    // Any TypeName not listed stops the whole conversion, and no rows are
                    // returned.
                    throw new Exception("Response2ExpandoObjects.Convert: " + item.TypeName + " is not implemented");
                }

                row[response.ColumnNames[columnIndex]] = value;

                columnIndex++;
                if (columnIndex == response.ColumnNames.Count)
                {
                    columnIndex = 0;
                }
            }

            return result;
        }
    }
}

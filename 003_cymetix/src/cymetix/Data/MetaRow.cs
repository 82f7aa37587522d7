/*
 * Holds one column's description: its current and source names, .NET type, provider type name,
 * nullability, size, precision, scale and the database kind it came from. Copy builds a new row
 * from another row's values. AlterType widens the .NET type to one that can hold both the current
 * type and the given type.
 */
using System;
using IO.Swagger.Model;

namespace cymetix.Data
{
    public class MetaRow
    {
        public MetaRow(string columnName, string originalColumnName, Type type, string dbTypeName, string typeName, bool allowDbNull, int columnSize, int numericPrecision, int numericScale, DbKind origin)
        {
            ColumnName = columnName;
            OriginalColumnName = originalColumnName;
            Type = type;
            DbTypeName = dbTypeName;
            AllowDbNull = allowDbNull;
            ColumnSize = columnSize;
            NumericPrecision = numericPrecision;
            NumericScale = numericScale;
            Origin = origin;
        }
        static public MetaRow Copy( MetaRow other)
        {
            return new MetaRow(other.ColumnName, other.OriginalColumnName, other.Type, other.DbTypeName, other.TypeName, other.AllowDbNull, other.ColumnSize, other.NumericPrecision, other.NumericScale, other.Origin);
        }
        /// <summary>
        /// True when this row's Type and other are a and b in either order. With a = double and b =
        /// int, both (double, int) and (int, double) match.
        /// </summary>
        bool areTypesThisInAnyOrder(Type other, Type a, Type b)
        {
            return (this.Type == a && other == b) || (Type == b && other == a);
        }
        /// <summary>
        /// Once Type is string it never changes, and any string input makes it string. int with
        /// double, or long with double, gives double; int with long gives long. For example, int
        /// then long gives long, and a later double gives double. Other pairs, such as DateTime
        /// with int, leave Type unchanged.
        /// </summary>
        public void AlterType(Type type)
        {
            if (this.Type != typeof(string))
            {
                if (type == typeof(string))
                {
                    Type = typeof(string);
                    return;
                }
                if (Type != type)
                {
                    if (areTypesThisInAnyOrder(type, typeof(double), typeof(int)))
                    {
                        Type = typeof(double);
                        return;
                    }
                    if (areTypesThisInAnyOrder(type, typeof(double), typeof(long)))
                    {
                        Type = typeof(double);
                        return;
                    }
                    if (areTypesThisInAnyOrder(type, typeof(long), typeof(int)))
                    {
                        Type = typeof(long);
                        return;
                    }
                }
            }
        }

        public string ColumnName { get; set; }
        public string OriginalColumnName { get; set; }
        public Type Type { get; set; }
        public string DbTypeName { get; set; }
        public string TypeName { get; set; }
        public bool AllowDbNull { get; set; }
        public int ColumnSize { get; set; }
        public int NumericPrecision { get; set; }
        public int NumericScale { get; set; }
        public DbKind Origin { get;set; }
    }
}

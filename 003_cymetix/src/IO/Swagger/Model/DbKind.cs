using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Serialized as the EnumMember strings such as "ms_sql", not as names or numbers, so renaming
    /// a member keeps the wire format but changing a Value string breaks round-trips with the API.
    /// Numbering starts at 1, so a default(DbKind) of 0 matches no member and reads back as a bare
    /// number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DbKind
    {
        /// <summary>
        /// Enum Mssql for value: ms_sql
        /// </summary>
        [EnumMember(Value = "ms_sql")]
        Mssql = 1,

        /// <summary>
        /// Enum Mysql for value: mysql
        /// </summary>
        [EnumMember(Value = "mysql")]
        Mysql = 2,

        /// <summary>
        /// Enum Postgresql for value: postgresql
        /// </summary>
        [EnumMember(Value = "postgresql")]
        Postgresql = 3,

        /// <summary>
        /// Enum Sqlite for value: sqlite
        /// </summary>
        [EnumMember(Value = "sqlite")]
        Sqlite = 4,

        /// <summary>
        /// Enum Oracle for value: oracle
        /// </summary>
        [EnumMember(Value = "oracle")]
        Oracle = 5,

        /// <summary>
        /// Enum Excel for value: excel
        /// </summary>
        [EnumMember(Value = "excel")]
        Excel = 6,

        /// <summary>
        /// Enum Csv for value: csv
        /// </summary>
        [EnumMember(Value = "csv")]
        Csv = 7,

        /// <summary>
        /// Enum Dbf for value: dbf
        /// </summary>
        [EnumMember(Value = "dbf")]
        Dbf = 8
    }
}

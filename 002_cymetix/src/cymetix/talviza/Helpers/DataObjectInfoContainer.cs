using System;
using System.Collections.ObjectModel;

namespace cymetix.talviza.Helpers
{
    /// <summary>
    /// The tables and views of a database as quoted full names, such as [dbo].[Sales] with the
    /// quotes "[", "]" and the separator ".". A name added with an empty schema is listed as given,
    /// so a restored full name stays selectable.
    /// </summary>
    public class DataObjectInfoContainer
    {
        private readonly string leftQuote;
        private readonly string rightQuote;
        private readonly string separator;

        public DataObjectInfoContainer(string leftQuote, string rightQuote, string separator)
        {
            this.leftQuote = leftQuote;
            this.rightQuote = rightQuote;
            this.separator = separator;
        }

        public ObservableCollection<string> FullNamesList { get; } = new ObservableCollection<string>();

        public void Clear()
        {
            FullNamesList.Clear();
        }

        /// <summary>
        /// The type (table, view) is given by the callers' queries; the list shows both alike.
        /// </summary>
        public void Add(string schema, string name, string type)
        {
            FullNamesList.Add(string.IsNullOrEmpty(schema) ? name : leftQuote + schema + rightQuote + separator + leftQuote + name + rightQuote);
        }

        /// <summary>
        /// Splits a full name built by Add back into schema and name. A name without the quoted
        /// schema part comes back whole, with an empty schema.
        /// </summary>
        public DataObjectInfo GetDataObjectInfo(string fullName)
        {
            string[] parts = fullName.Split(new[] { rightQuote + separator + leftQuote }, 2, StringSplitOptions.None);
            if (parts.Length == 2 && parts[0].StartsWith(leftQuote) && parts[1].EndsWith(rightQuote))
            {
                return new DataObjectInfo
                {
                    Schema = parts[0].Substring(leftQuote.Length),
                    Name = parts[1].Substring(0, parts[1].Length - rightQuote.Length)
                };
            }

            return new DataObjectInfo { Schema = string.Empty, Name = fullName };
        }
    }
}

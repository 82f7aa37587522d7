using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// A column type the profiler checks values against: a name and its regex. Two types with
    /// the same name are equal, so a type restored from settings selects the listed one.
    /// </summary>
    public class ColumnType
    {
        private static readonly List<ColumnType> customTypes = new List<ColumnType>();

        public ColumnType(string name, string regex)
        {
            Name = name;
            Regex = regex;
        }

        /// <summary>
        /// The types every column can choose from, shared by all columns: String (any value, the
        /// default) and then the user's custom regexes.
        /// </summary>
        public static ObservableCollection<ColumnType> Types { get; } = new ObservableCollection<ColumnType> { new ColumnType("String", string.Empty) };

        public string Name { get; }

        public string Regex { get; }

        /// <summary>
        /// Replaces the custom types registered before with these.
        /// </summary>
        public static void AddCustomRegexes(List<ColumnType> custom)
        {
            foreach (ColumnType type in customTypes)
                Types.Remove(type);
            customTypes.Clear();
            customTypes.AddRange(custom);
            foreach (ColumnType type in custom)
                Types.Add(type);
        }

        public override bool Equals(object obj)
        {
            return obj is ColumnType other && other.Name == Name;
        }

        public override int GetHashCode()
        {
            return Name == null ? 0 : Name.GetHashCode();
        }
    }
}

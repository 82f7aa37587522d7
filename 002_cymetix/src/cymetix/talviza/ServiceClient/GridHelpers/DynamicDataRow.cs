using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;

namespace cymetix.talviza.ServiceClient.GridHelpers
{
    /// <summary>
    /// A grid row whose fields are named at run time; the grid makes one column per field. Fields
    /// keep the order in which they were first set, also after others are removed, and a field
    /// that is not there reads as null.
    /// </summary>
    public class DynamicDataRow : DynamicObject, INotifyPropertyChanged
    {
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        public object this[string name]
        {
            get
            {
                values.TryGetValue(name, out object value);
                return value;
            }
            set
            {
                if (!values.ContainsKey(name))
                    names.Add(name);
                values[name] = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        public bool ContainsField(string name)
        {
            return values.ContainsKey(name);
        }

        public void RemoveField(string name)
        {
            if (values.Remove(name))
                names.Remove(name);
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return names;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            this[binder.Name] = value;
            return true;
        }
    }
}

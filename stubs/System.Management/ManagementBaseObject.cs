// Stand-in for System.Management (WMI) objects and their properties, which throw NotImplementedException under
// Mono. An object holds the properties of one instance read from the machine folder (see Repository.cs), or of
// an event raised by ManagementEventWatcher.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace System.Management
{
    public enum ManagementStatus
    {
        NoError = 0,
        Failed = unchecked((int)0x80041001),
        NotFound = unchecked((int)0x80041002),
        InvalidNamespace = unchecked((int)0x8004100E),
        InvalidClass = unchecked((int)0x80041010),
        InvalidQuery = unchecked((int)0x80041017),
    }

    public class ManagementException : SystemException
    {
        internal ManagementException(ManagementStatus errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public ManagementStatus ErrorCode { get; }
    }

    public class ManagementBaseObject : Component
    {
        readonly string className;
        readonly List<string> names;
        readonly Dictionary<string, object> values;
        readonly bool selected;

        /// <summary>names in order; selected: the query named the properties, and no other one is found.</summary>
        internal ManagementBaseObject(string className, List<string> names, Dictionary<string, object> values, bool selected)
        {
            this.className = className;
            this.names = names;
            this.values = values;
            this.selected = selected;
        }

        internal string ClassName
        {
            get { return className; }
        }

        /// <summary>A property's value, null when the instance has none; a name the object lacks is not found.</summary>
        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        public object GetPropertyValue(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            // Only __CLASS among the system properties is answered here; other names starting with
            // "__" are looked up like ordinary properties, unlike System.Management, which also
            // supplies __PATH, __RELPATH and the other system properties.
            if (string.Equals(propertyName, "__CLASS", StringComparison.OrdinalIgnoreCase))
                return className;
            object value;
            // When the query named no properties, a name the instance's file lacks gives null
            // here, where System.Management throws ManagementException with NotFound for a name
            // the class does not have.
            if (values.TryGetValue(propertyName, out value) || !selected)
                return value;
            throw new ManagementException(ManagementStatus.NotFound, "Not found ");
        }

        public PropertyDataCollection Properties
        {
            get
            {
                List<PropertyData> list = new List<PropertyData>();
                foreach (string name in names)
                {
                    object value;
                    values.TryGetValue(name, out value);
                    list.Add(new PropertyData(name, value));
                }
                return new PropertyDataCollection(list);
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string className, List<string> names, Dictionary<string, object> values, bool selected)
            : base(className, names, values, selected)
        {
        }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }

    public class PropertyDataCollection : ICollection, IEnumerable
    {
        readonly List<PropertyData> list;

        internal PropertyDataCollection(List<PropertyData> list)
        {
            this.list = list;
        }

        public PropertyData this[string propertyName]
        {
            get
            {
                foreach (PropertyData data in list)
                {
                    if (string.Equals(data.Name, propertyName, StringComparison.OrdinalIgnoreCase))
                        return data;
                }
                throw new ManagementException(ManagementStatus.NotFound, "Not found ");
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)list).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}

// Stand-in for the WMI result types of System.Management: the collection a searcher returns and
// the objects in it, whose properties are read by name (GetPropertyValue, Properties[name].Value).
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_Objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            m_Objects = objects;
        }

        public int Count
        {
            get { return m_Objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Objects.GetEnumerator();
        }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(IDictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> pair in values)
            {
                m_Values.Add(pair.Key, pair.Value);
            }
            Properties = new PropertyDataCollection(this);
        }

        public PropertyDataCollection Properties { get; private set; }

        // As in WMI, a property the class does not have is an error; one it has may be null.
        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!m_Values.TryGetValue(propertyName, out value))
            {
                throw new ArgumentException("Not found: " + propertyName, "propertyName");
            }
            return value;
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(IDictionary<string, object> values)
            : base(values)
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly ManagementBaseObject m_Owner;

        internal PropertyDataCollection(ManagementBaseObject owner)
        {
            m_Owner = owner;
        }

        public PropertyData this[string propertyName]
        {
            get { return new PropertyData(m_Owner.GetPropertyValue(propertyName)); }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}

// Stands in for System.Management's searcher and objects: ManagementObjectSearcher runs a WQL query on a namespace
// of the stand-in's repository (Repository) and gives the matching instances with the selected properties.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string _scope, _query;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            _scope = scope;
            _query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var query = Wql.Parse(_query);
            var instances = Repository.Instances(_scope, query.ClassName);
            return new ManagementObjectCollection(instances.Where(query.Matches).Select(i => new ManagementObject(query.Select(i))).ToList());
        }

        /// <summary>
        /// Dispose does nothing in this stub, while System.Management's searcher releases the WMI
        /// resources it holds.
        /// </summary>
        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public int Count => _objects.Count;

        public IEnumerator<ManagementBaseObject> GetEnumerator() => _objects.Cast<ManagementBaseObject>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Dispose is empty here too, whereas the real collection frees its underlying WMI
        /// enumerator.
        /// </summary>
        public void Dispose() { }
    }

    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        /// <summary>A property's value; a property the object lacks (or the query did not select) is "Not found".</summary>
        public object this[string propertyName] => GetPropertyValue(propertyName);

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!_properties.TryGetValue(propertyName, out value)) throw new ManagementException("Not found ");
            return value;
        }

        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties) { }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }
}

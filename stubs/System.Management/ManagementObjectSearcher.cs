// Stand-in for the WMI queries of System.Management (scopes, WQL queries, searchers and their results),
// which throw NotImplementedException under Mono. A search reads the class's instances from the machine
// folder (see Repository.cs) each time Get() is called and keeps those the WHERE condition admits.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = path;
        }

        public string Path { get; }

        internal string Namespace
        {
            get { return Repository.NamespaceOf(Path); }
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }

        public string QueryLanguage
        {
            get { return "WQL"; }
        }
    }

    public class WqlObjectQuery : ObjectQuery
    {
        public WqlObjectQuery(string query) : base(query)
        {
        }
    }

    public class ManagementObjectSearcher : Component
    {
        readonly ManagementScope scope;
        readonly ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query) : this(new ManagementScope(Repository.DefaultNamespace), query)
        {
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> result = new List<ManagementObject>();
            try
            {
                WqlQuery wql = WqlQuery.Parse(query.QueryString);
                foreach (Instance instance in Repository.Read(scope.Namespace, wql.ClassName))
                {
                    ManagementObject all = new ManagementObject(instance.ClassName, instance.Names, instance.Properties, false);
                    if (wql.Where != null && !wql.Where.Matches(all))
                        continue;
                    if (wql.Properties == null)
                    {
                        result.Add(all);
                        continue;
                    }
                    Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (string name in wql.Properties)
                        values[name] = all[name];
                    result.Add(new ManagementObject(instance.ClassName, wql.Properties, values, true));
                }
            }
            catch (ManagementException e)
            {
                // As WMI does, a bad query, namespace or class fails when the results are read.
                return new ManagementObjectCollection(null, e);
            }
            return new ManagementObjectCollection(result, null);
        }
    }

    public class ManagementObjectCollection : ICollection, IEnumerable, IDisposable
    {
        readonly List<ManagementObject> objects;
        readonly ManagementException error;

        internal ManagementObjectCollection(List<ManagementObject> objects, ManagementException error)
        {
            this.objects = objects;
            this.error = error;
        }

        List<ManagementObject> Objects
        {
            get
            {
                if (error != null)
                    throw error;
                return objects;
            }
        }

        public int Count
        {
            get { return Objects.Count; }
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
            ((ICollection)Objects).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return Objects.GetEnumerator();
        }

        /// <summary>
        /// Nothing to release here, whereas the System.Management collection frees the WMI
        /// enumerator it holds.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

// Stand-in for the WMI searcher of System.Management, which Mono does not implement. The licence
// code only asks for network adapters, so the searcher answers
// "SELECT * FROM Win32_NetworkAdapterConfiguration [WHERE Property = value]" from this machine's
// adapters (see NetworkAdapterConfiguration.cs). Other classes are not available.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private static readonly Regex QueryPattern = new Regex(
            @"^\s*SELECT\s+\*\s+FROM\s+(?<class>\w+)(\s+WHERE\s+(?<property>\w+)\s*=\s*(?<value>'[^']*'|""[^""]*""|\S+))?\s*$",
            RegexOptions.IgnoreCase);

        public ManagementObjectSearcher(string queryString)
        {
            Query = new ObjectQuery(queryString);
        }

        // The options tune WMI's enumeration (timeouts, block size); reading the adapters from
        // the file system needs none of them.
        public ManagementObjectSearcher(string scope, string queryString, EnumerationOptions options)
        {
            Scope = new ManagementScope(scope);
            Query = new ObjectQuery(queryString);
        }

        public ManagementScope Scope { get; set; }

        public ObjectQuery Query { get; set; }

        public ManagementObjectCollection Get()
        {
            string queryString = Query == null ? null : Query.QueryString;
            Match match = QueryPattern.Match(queryString ?? string.Empty);
            if (!match.Success)
            {
                throw new ArgumentException("Unsupported WMI query: " + queryString);
            }
            if (!string.Equals(match.Groups["class"].Value, NetworkAdapterConfiguration.ClassName, StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("WMI class " + match.Groups["class"].Value + " is not available.");
            }

            List<ManagementObject> result = new List<ManagementObject>();
            foreach (ManagementObject adapter in NetworkAdapterConfiguration.ReadAll())
            {
                if (!match.Groups["property"].Success || Matches(adapter, match.Groups["property"].Value, match.Groups["value"].Value))
                {
                    result.Add(adapter);
                }
            }
            return new ManagementObjectCollection(result);
        }

        private static bool Matches(ManagementObject adapter, string property, string literal)
        {
            string wanted = literal.Trim('\'', '"');
            object value = adapter.GetPropertyValue(property);
            return value != null && string.Equals(Convert.ToString(value), wanted, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = path;
        }

        internal string Path { get; private set; }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        internal string QueryString { get; private set; }
    }

    public class EnumerationOptions
    {
        // The first argument is WMI's context collection; the licence code passes null.
        public EnumerationOptions(object context, TimeSpan timeout, int blockSize, bool rewindable,
            bool returnImmediatley, bool useAmendedQualifiers, bool ensureLocatable, bool prototypeOnly,
            bool directRead, bool enumerateDeep)
        {
        }
    }
}

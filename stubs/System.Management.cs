/*
 * Stand-in for the Windows WMI service (System.Management), which this machine lacks. It answers
 * "SELECT * FROM <class> [WHERE <property> LIKE '<pattern>']" from <class>.txt in the working
 * directory (Win32_PnPEntity.txt): one instance a line, the line being its Name. LIKE matches as
 * in WQL: '%' any text, '_' any character, '[a-z]' and '[^a-z]' a set, case ignored. Where the
 * class file is missing (the service can't answer) or the query can't be read, Get throws
 * ManagementException, as WMI does.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementScope
    {
    }

    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> mProperties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            mProperties = properties;
        }

        public object this[string propertyName]
        {
            get { return mProperties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> mObjects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            mObjects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return mObjects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        static readonly Regex Wql = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\w+)(\s+WHERE\s+(\w+)\s+LIKE\s+'([^']*)')?\s*$", RegexOptions.IgnoreCase);
        readonly SelectQuery mQuery;

        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query)
        {
            mQuery = query;
        }

        public ManagementObjectCollection Get()
        {
            Match query = Wql.Match(mQuery.QueryString);
            if (!query.Success)
                throw new ManagementException("Invalid query");
            string classFile = query.Groups[1].Value + ".txt";
            if (!File.Exists(classFile))
                throw new ManagementException("Invalid class");
            // Name is the one property an instance has.
            if (query.Groups[2].Success && !string.Equals(query.Groups[3].Value, "Name", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid query");
            Regex like = query.Groups[2].Success ? new Regex("^" + LikeToRegex(query.Groups[4].Value) + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline) : null;

            List<ManagementObject> found = new List<ManagementObject>();
            foreach (string line in File.ReadAllLines(classFile))
            {
                if (line == "" || (like != null && !like.IsMatch(line)))
                    continue;
                Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                properties["Name"] = line;
                found.Add(new ManagementObject(properties));
            }
            return new ManagementObjectCollection(found);
        }

        static string LikeToRegex(string pattern)
        {
            StringBuilder regex = new StringBuilder();
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                int close = c == '[' ? pattern.IndexOf(']', i + 1) : -1;
                if (c == '%')
                    regex.Append(".*");
                else if (c == '_')
                    regex.Append('.');
                else if (close > i)
                {
                    string set = pattern.Substring(i + 1, close - i - 1);
                    bool negated = set.StartsWith("^");
                    regex.Append(negated ? "[^" : "[").Append(set.Substring(negated ? 1 : 0).Replace(@"\", @"\\").Replace("[", @"\[")).Append(']');
                    i = close;
                }
                else
                    regex.Append(Regex.Escape(c.ToString()));
            }
            return regex.ToString();
        }
    }
}

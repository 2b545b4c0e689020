using System;
using Newtonsoft.Json;

namespace Synetix.Reporting.Core
{
    /// <summary>
    /// A data source member bound to an element, named as
    /// "&lt;DeclaringType.FullName&gt;.&lt;Member&gt;, &lt;AssemblyName&gt;".
    /// </summary>
    public sealed class ElementDataSource
    {
        /// <summary>The member name as given to the constructor; this is what is serialized.</summary>
        public string DataSourceName { get; private set; }

        public ElementDataSource(string dataSourceName)
        {
            DataSourceName = dataSourceName;
        }

        /// <summary>The type that declares the member.</summary>
        [JsonIgnore]
        public Type DataSourceType
        {
            get
            {
                int comma = DataSourceName.LastIndexOf(',');
                string member = DataSourceName.Substring(0, comma);
                return Type.GetType(member.Substring(0, member.LastIndexOf('.')) + DataSourceName.Substring(comma));
            }
        }

        /// <summary>The name of the property or field.</summary>
        [JsonIgnore]
        public string DataSourceFieldName
        {
            get
            {
                string member = DataSourceName.Substring(0, DataSourceName.LastIndexOf(','));
                return member.Substring(member.LastIndexOf('.') + 1);
            }
        }
    }
}

using System;
using System.Collections.Generic;

namespace Synetix.Reporting.Core
{
    /// <summary>
    /// Binds a data source to a .NET type: the source must be a list of that type, such as
    /// List&lt;T&gt;. The type is named "&lt;FullName&gt;, &lt;AssemblyName&gt;".
    /// </summary>
    public sealed class DotNetBindingObject : BindingObject
    {
        public string TypeName { get; private set; }

        public DotNetBindingObject(string typeName)
        {
            TypeName = typeName;
        }

        public Type GetBindingType() => Type.GetType(TypeName, true);

        public override bool Validate(object dataSource)
        {
            return typeof(IEnumerable<>).MakeGenericType(GetBindingType()).IsInstanceOfType(dataSource);
        }

        public override bool Equals(object obj) => obj is DotNetBindingObject other && other.TypeName == TypeName;

        public override int GetHashCode() => TypeName.GetHashCode();
    }
}

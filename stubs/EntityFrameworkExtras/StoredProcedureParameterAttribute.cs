// Stand-in for EntityFrameworkExtras.EF6 (NuGet does not serve it here): marks a property as a procedure parameter.
using System;
using System.Data;

namespace EntityFrameworkExtras.EF6
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class StoredProcedureParameterAttribute : Attribute
    {
        public StoredProcedureParameterAttribute(SqlDbType dataType)
        {
            DataType = dataType;
        }

        public SqlDbType DataType { get; }
    }
}

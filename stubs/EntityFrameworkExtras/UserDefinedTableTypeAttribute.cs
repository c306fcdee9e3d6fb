// Stand-in for EntityFrameworkExtras.EF6 (NuGet does not serve it here): names the SQL table type of a row class.
using System;

namespace EntityFrameworkExtras.EF6
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class UserDefinedTableTypeAttribute : Attribute
    {
        public UserDefinedTableTypeAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}

// Stand-in for EntityFrameworkExtras.EF6 (NuGet does not serve it here): names the procedure a parameter class runs.
using System;

namespace EntityFrameworkExtras.EF6
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class StoredProcedureAttribute : Attribute
    {
        public StoredProcedureAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}

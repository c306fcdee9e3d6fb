/*
 * Empty BaseClass subclass marked with DataObjectAttribute(true) for design-time data-binding
 * tools.
 */
using System.ComponentModel;

namespace GALROTRO.Base.Base
{
    [DataObjectAttribute(true)]
    public class BaseDataObject : BaseClass
    {
        public BaseDataObject()
        {
        }
    }
}

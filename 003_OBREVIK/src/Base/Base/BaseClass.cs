/*
 * Empty base types; the DataObject attribute marks BaseDataObject for design-time data-source
 * tools.
 */
using System.Web;
using System.ComponentModel;

namespace OBREVIK.Base.Base
{
    public class BaseClass
    {
        public BaseClass()
        {
        }


    }


    [DataObject(true)]
    public class BaseDataObject : BaseClass
    {
        public BaseDataObject()
        {
        }
    }
}

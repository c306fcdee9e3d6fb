/*
 * Empty root class with only a parameterless constructor; BaseDataObject derives from it.
 */
namespace GALROTRO.Base.Base
{
    public class BaseClass
    {
        public BaseClass()
        {
        }
    }
}

namespace PL_WEB_API.Controllers.BASE_CONTROLLER
{
    /// <summary>
    /// Tek bir değeri JSON nesnesi olarak saran kap (FirmaController.GetServiceVersion: {"value": "..."}).
    /// </summary>
    public class w<T>
    {
        public w(T value)
        {
            this.value = value;
        }

        /// <summary>
        /// The JSON key is taken from this property's name, so renaming it changes the response
        /// shape.
        /// </summary>
        public T value { get; set; }
    }
}

namespace OBVOTIX.Model
{
    using System;

    public partial class SP_PERFORMANS_Result
    {
    }
}

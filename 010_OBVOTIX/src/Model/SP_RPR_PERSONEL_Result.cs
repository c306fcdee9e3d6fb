namespace OBVOTIX.Model
{
    using System;

    public partial class SP_RPR_PERSONEL_Result
    {
    }
}

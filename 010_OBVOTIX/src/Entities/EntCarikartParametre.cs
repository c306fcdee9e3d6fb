namespace OBVOTIX.Entities
{
    using OBVOTIX.Model;

    /// <summary>
    /// EntCarikartParametre nesnesi
    /// </summary>
    public partial class EntCarikartParametre
    {
        /// <summary>
        /// Pairs a stored parameter row with its settings object. Either property is null until it
        /// is assigned.
        /// </summary>
        public TBL_CARIKART_PARAMETRE CarikartParametre { get; set; }

        /// <summary>
        /// Settings are kept apart from the row, so reading CalismaTipi never touches the
        /// TBL_CARIKART_PARAMETRE row.
        /// </summary>
        public CarikartParametreAyar CarikartParametreAyar { get; set; }
    }

    public partial class CarikartParametreAyar
    {
        /// <summary>
        /// Tam Zaman ve Part Time
        /// </summary>
        public short CalismaTipi { get; set; }
    }
}

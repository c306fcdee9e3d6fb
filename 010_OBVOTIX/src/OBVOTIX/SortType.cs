namespace OBVOTIX
{
    public enum SortType
    {
        Ascending,
        Descending
    }
}

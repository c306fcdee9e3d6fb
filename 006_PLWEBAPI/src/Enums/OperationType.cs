/*
 * Five operation kinds with explicit values 0 to 4, so their numeric values stay fixed even if
 * members are reordered.
 */
namespace PL_WEB_API.Enums
{
    public enum OperationType
    {
        EKLE = 0,
        GUNCELLE = 1,
        SIL = 2,
        TUMUNU_SIL_STOK = 3,
        TUMUNU_SIL_CARI = 4,
    }
}

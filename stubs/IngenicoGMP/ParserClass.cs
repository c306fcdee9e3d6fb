// A stand-in for the Ingenico GMP3 sample's ParserClass, because the vendor library is not here:
// it records the device status a pairing answered with.
namespace GmpSampleSim
{
    public static class ParserClass
    {
        public static string DisplayEcrStatus(ST_GMP_PAIR_RESP response, ST_ECHO echo)
        {
            string durum = "ECR " + response.szEcrBrand + " " + response.szEcrModel + " " + response.szEcrSerialNumber + " durum " + echo.status + " " + echo.ecrMode;
            GmpCihaz.Kaydet(durum);
            return durum;
        }
    }
}

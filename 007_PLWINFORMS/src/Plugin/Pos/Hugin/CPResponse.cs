/*
 * Splits a pipe-delimited reply into an error code, a status code and the remaining fields.
 * Callers then read those fields in order through GetNextParam.
 */
using System;

namespace Plugin.Pos.Hugin
{
    // FP300 cevabını "errorCode|statusCode|param1|param2..." okur: önce ErrorCode, sonra parametreler tek tek.
    public class CPResponse
    {
        private readonly string[] parametreler;
        private int sira;

        public CPResponse(string response)
        {
            if (string.IsNullOrEmpty(response))
                throw new ArgumentException("Yazarkasadan cevap gelmedi.");
            string[] parcalar = response.Split('|');
            ErrorCode = int.Parse(parcalar[0]);
            StatusCode = parcalar.Length > 1 ? int.Parse(parcalar[1]) : 0;
            // For a bare "0", Math.Max keeps the length at 0 instead of -1. "0|1" also yields an
            // empty list.
            parametreler = new string[Math.Max(0, parcalar.Length - 2)];
            if (parametreler.Length > 0)
                Array.Copy(parcalar, 2, parametreler, 0, parametreler.Length);
        }

        public int ErrorCode { get; private set; }

        public int StatusCode { get; private set; }

        public string GetNextParam()
        {
            // The cursor only moves forward, and null comes back once every field has been read.
            return sira < parametreler.Length ? parametreler[sira++] : null;
        }
    }
}

using System;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;
using OBREVIK.Base;

namespace OBREVIK
{
    /// <summary>Logo belge numarası şablonları (L_LDOCNUM): şablondaki '~' yerleri sıra numarasıyla dolar.</summary>
    public class BLL_L_LDOCNUM : BllBaseAbstract<L_LDOCNUM>
    {
        /// <summary>
        /// Static lock, so within this process two callers cannot read the same LASTASGND and hand
        /// out the same number.
        /// </summary>
        private static readonly object kilit = new object();

        /// <summary>
        /// Belge türü için yeni fiş numarası: firmanın (ya da tüm firmaların, FIRMID 0) mType modülü ve trCode fiş türü
        /// şablonu; accepteInv -1 değilse e-fatura kullanımına uyan şablon. Kullanıcının özelliklerinde
        /// "NUMARA_SABLONU_{mType}_{trCode}" alanı bir şablon numarası veriyorsa o şablon kullanılır. Verilen numara
        /// şablonun son numarası olarak yazılır ve başkasına verilmemesi için StatikDegerler.fisNumaralari'na eklenir.
        /// Şablon yoksa boş döner.
        /// </summary>
        public string FisNoOlustur(short mType, short trCode, short accepteInv, KullaniciOzellikEntity ozellik)
        {
            // FirmaNo must be numeric; int.Parse throws otherwise.
            int firmaNo = int.Parse(BaseRepository.firmaConfig.FirmaNo);
            int sablonID = -1;
            Newtonsoft.Json.Linq.JToken secilen;
            // A user-chosen template ID overrides the automatic choice. -1 means no choice was
            // made.
            if (ozellik != null && ozellik.Alanlar != null && ozellik.Alanlar.TryGetValue("NUMARA_SABLONU_" + mType + "_" + trCode, out secilen))
                sablonID = (int)secilen;

            lock (kilit)
            {
                var sablonlar = GetAll(a => (a.FIRMID == firmaNo || a.FIRMID == 0) && a.MODULENR == mType && a.TRCODE == trCode).ToList();
                // An explicitly chosen template wins even if its EINVOICE flag differs from
                // accepteInv. Otherwise the firm's own template (higher FIRMID) is preferred over
                // the shared FIRMID 0 one.
                var sablon = sablonlar.FirstOrDefault(a => a.LOGICALREF == sablonID)
                             ?? sablonlar.Where(a => accepteInv == -1 || a.EINVOICE == accepteInv)
                                         .OrderByDescending(a => a.FIRMID).FirstOrDefault();
                if (sablon == null || string.IsNullOrEmpty(sablon.TEMPLATE))
                    return "";

                // Each '~' is one digit position. All '~' are removed to form the prefix, so this
                // assumes they sit at the end. Example: "ABC~~~~~" gives prefix "ABC" and 5
                // digits.
                int haneSayisi = sablon.TEMPLATE.Count(c => c == '~');
                string onEk = sablon.TEMPLATE.Replace("~", "");
                long sira = 0;
                // The counter is parsed from the text after the prefix. If LASTASGND is empty, not
                // longer than the prefix, or not numeric, numbering restarts at 1. Example:
                // "ABC00041" gives sira 41, so the next number is "ABC00042".
                if (!string.IsNullOrEmpty(sablon.LASTASGND) && sablon.LASTASGND.Length > onEk.Length)
                    long.TryParse(sablon.LASTASGND.Substring(onEk.Length), out sira);

                string fisNo;
                do
                {
                    sira++;
                    // PadLeft never truncates. Once sira has more digits than there are '~', the
                    // number grows longer, e.g. 3 digits and sira 1000 give "ABC1000".
                    fisNo = onEk + sira.ToString().PadLeft(haneSayisi, '0');
                }
                while (StatikDegerler.fisNumaralari.Any(a => a.DocNumID == sablon.LOGICALREF && a.FisNumarasi == fisNo));

                StatikDegerler.fisNumaralari.Add(new FisNoHavuzu { DocNumID = sablon.LOGICALREF, TrCode = trCode, FisNumarasi = fisNo });
                // Stored as the last assigned number, so the next call continues from here.
                sablon.LASTASGND = fisNo;
                new BLL_L_LDOCNUM().Update(sablon);
                return fisNo;
            }
        }
    }
}

/*
 * Builds a barcode text from the firm's account ID, then the manufacture month and two-digit year,
 * then the highest existing identity card ID. The card ID is zero-padded so that the part after
 * the prefix is at least eight characters long.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Linq;

namespace OBREVIK.VELVETRA
{
    public class BarkodIslemleri
    {
        public string BarkodOlustur(ZEN_TUP_KIMLIK_KARTI tkk)
        {
            A_MODEL db = new A_MODEL(BaseRepository.conStr);
            string barkod = "";
            // URETIM_TARIHI must have a value; Value throws otherwise.
            var URETIM_TARIHI = tkk.URETIM_TARIHI.Value.Month.ToString();
            if (URETIM_TARIHI.Length < 2)
            {
                URETIM_TARIHI = "0" + URETIM_TARIHI;
            }
            // Substring(2) keeps the last two digits of a four-digit year, so month 3 becomes "03"
            // followed by those two digits.
            barkod += URETIM_TARIHI + tkk.URETIM_TARIHI.Value.Year.ToString().Substring(2);
            // The newest card ID in the table is used, not the ID of tkk itself.
            var kimlikKartlari = db.ZEN_TUP_KIMLIK_KARTI.OrderByDescending(a => a.ID).FirstOrDefault();

            if (kimlikKartlari != null)
            {
                var toplam = barkod.Length + kimlikKartlari.ID.ToString().Length;
                if (toplam <= 7)
                {
                    // The loop adds 8 minus toplam zeros: ID 57 gives toplam 6 and two zeros, ID
                    // 123 gives one zero and ID 1234 none, each making eight characters.
                    for (int i = 0; i < 7 - toplam+1; i++)
                    {
                        barkod += "0";
                    }
                }
                barkod += kimlikKartlari.ID.ToString();

            }
            else
            {
                var barkodBaslangic = barkod.Length;
                // With no cards yet, three zeros and then "1" follow the four date digits.
                for (int i = 0; i < 7 - barkodBaslangic; i++)
                {
                    barkod += "0";
                }
                barkod += "1";
            }
            barkod = BaseRepository.firmaConfig.CariID.ToString() + barkod;
            return barkod;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MELVEREX;
using MELVEREX.Model;
using Plugin.Pos.Hugin;

namespace PL_WINFORMS
{
    // NCR aktarımının son adımları: toplanan ödemeler kaydedilir, işlenen satış dosyası kenara alınır.
    public partial class Service : Form, IBridge
    {
        private int tahsilatKaydet(List<MMX_001_01_COLLECTION_PAYMENT> tahsilatlar)
        {
            // Null or empty input saves nothing and returns 0.
            if (tahsilatlar == null || tahsilatlar.Count == 0)
                return 0;
            using (var db = new A_MODEL(BaseRepository.conStr))
            {
                // All rows go in a single SaveChanges, and the returned count is the list size.
                db.MMX_001_01_COLLECTION_PAYMENT.AddRange(tahsilatlar);
                db.SaveChanges();
            }
            return tahsilatlar.Count;
        }

        // Satış dosyasını <program>/NCR/Islenen klasörüne kopyalar; aynı gün yanlışlıkla iki kez aktarılmaz.
        private void dosyaKopyalama(string filePath, string fileName)
        {
            string hedef = Path.Combine(directory, "NCR", "Islenen");
            Directory.CreateDirectory(hedef);
            // The timestamp prefix, precise to the second, gives repeated copies distinct names.
            // Overwrite applies only within the same second.
            File.Copy(filePath, Path.Combine(hedef, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + fileName), true);
        }
    }
}

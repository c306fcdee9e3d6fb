/*
 * Declares a helper that turns a DateTime into seconds since 1970 and a nested Gunsonu class that
 * holds grouped lines, stock totals, nullable money totals, and start and end dates kept as
 * strings.
 */
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using Newtonsoft.Json.Linq;
using PL_WINFORMS.Tasarim.XtraBelgeleme;
using PL_WINFORMS.Tasarim.XtraGunSonu;
using System;
using System.Collections.Generic;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri
    {
        long ToUnixTimestamp(DateTime d)
        {
            // The cast drops fractional seconds toward zero, so 1970-01-01 00:01:30.7 yields 90.
            // The date is used as given, with no time-zone conversion.
            return (long)(d - new DateTime(1970, 1, 1,0,0,0)).TotalSeconds;
        }
        public class Gunsonu
        {
            public List<GunSonuGroup> OBJE { get; set; }
            public List<GRUPLU_STOK_TOPLAM> STOK_TOPLAMLARI { get; set; }
            public double? Nakit { get; set; }
            public double? Indirim { get; set; }
            public double? Pos { get; set; }
            public double? Satis { get; set; }
            public double? Odeme { get; set; }
            public double? Veresiye { get; set; }
            public string GunbasiTarihi { get; set; }
            public string GunsonuTarihi { get; set; }
        }

    }
}

/*
 * Plain settings objects with no behaviour of their own. AyarEntity is the root and holds three
 * lists of per-device settings (FIS_YAZICI_AYAR, YAZARKASA_POS_AYAR, TERAZI_AYAR), nested setting
 * objects and scalar values with defaults. Its lists, VELVETRA_AYARLARI and EDEVLET_AYARLARI start
 * as new objects, while URETIM_AYAR and REST_SERVIS_AYARLARI start null until something assigns
 * them. The device classes repeat the WS_TCP_IP, BASLIK, YAZICI_ADI and KULLANICI_ID shape, and
 * the POS and TERAZI variants add serial-line fields.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class AyarEntity
    {
        /// <summary>
        /// Starts as an empty list, so an AyarEntity built in code can be iterated without a null
        /// check; the public setter still accepts null.
        /// </summary>
        public List<FIS_YAZICI_AYAR> FIS_YAZICI_AYARLARI { get; set; } = new List<FIS_YAZICI_AYAR>();

        public List<YAZARKASA_POS_AYAR> YAZARKASA_POS_AYARLARI { get; set; } = new List<YAZARKASA_POS_AYAR>();

        public List<TERAZI_AYAR> TERAZI_AYARLARI { get; set; } = new List<TERAZI_AYAR>();


        /// <summary>
        /// These four short values have no initializer, so each reads 0 until it is set.
        /// </summary>
        public short FIS_YAZICI_DURUMU { get; set; }
        public short YAZARKASA_POS_YAZICI_DURUMU { get; set; }
        public short TERAZI_DURUMU { get; set; }
        public short BELGE_YAZICI_DURUMU { get; set; }

        /// <summary>
        /// No initializer, so this stays null unless assigned, unlike VELVETRA_AYARLARI and
        /// EDEVLET_AYARLARI below; check for null before reading its members.
        /// </summary>
        public URETIM_AYAR URETIM_AYAR { get; set; }

        /// <summary>
        /// Also null by default, so reading SERVIS_ADRESI or the other members through it needs a
        /// null check first.
        /// </summary>
        public REST_SERVIS_AYARLARI REST_SERVIS_AYARLARI { get; set; }

        public string CARI_KOD_ONEK { get; set; }
        /// <summary>
        /// Plain int with no initializer, so it defaults to 0.
        /// </summary>
        public int CARI_KOD_GETIRIRKEN_YETKI_KODU_FILTRESI { get; set; }
        public int MUSTERI_AKTIFLIK_KAYIT { get; set; }

        public string YANDEX_MAIL { get; set; }
        public string YANDEX_MAIL_SIFRE { get; set; }

        public string SMTP_ADRES { get; set; }
        public int SMTP_PORT { get; set; }
        public int E_IRSALIYE_TURU { get; set; }
        /// <summary>
        /// Defaults to 900; as a decimal it holds fractional amounts exactly, for example 899.99m
        /// stays 899.99 with no binary rounding.
        /// </summary>
        public decimal FATURA_YAZDIRMA_ALT_LIMIT { get; set; } = 900;
        public int PESIN_SATIS_CARISI { get; set; } = 2;
        /// <summary>
        /// Defaults to 2 rather than 0, so an object created without this value still carries 2.
        /// </summary>
        public short FIYAT_ONDALIK_HANE_SAYISI { get; set; } = 2;
        public VELVETRA_AYAR VELVETRA_AYARLARI { get; set; } = new VELVETRA_AYAR();
        public EDEVLET_AYARLARI EDEVLET_AYARLARI { get; set; } = new EDEVLET_AYARLARI();
        public int LOGO_MODEL { get; set; } = 1;
        /// <summary>
        /// DOVIZ_ALIS_FOREX, DOVIZ_SATIS_FOREX, EFEKTIF_ALIS and EFEKTIF_SATIS default to the
        /// distinct values 1, 2, 3 and 4.
        /// </summary>
        public int DOVIZ_ALIS_FOREX { get; set; } = 1;
        public int DOVIZ_SATIS_FOREX { get; set; } = 2;
        public int EFEKTIF_ALIS { get; set; } = 3;
        public int EFEKTIF_SATIS { get; set; } = 4;
        /// <summary>
        /// An int that defaults to 1, not a bool, so any integer can be stored here.
        /// </summary>
        public int FIS_TARIHLERINI_SUNUCUDAN_AL { get; set; } = 1;
        //CRM-MAIL AYARLARI
        public string CRM_RAPOR_UST_BILGI { get; set; }
        /// <summary>
        /// Starts empty; entries are free-form strings, and nothing here checks their format or
        /// rejects duplicates.
        /// </summary>
        public List<string> CRM_GUN_SONU_MAIL_GUNLERI { get; set; } = new List<string>();
        /// <summary>
        /// Hour and minute are plain ints that default to 0 with no range check, so values such as
        /// 25 or 75 are accepted as they stand.
        /// </summary>
        public int CRM_GUN_SONU_MAIL_SAAT { get; set; } = 0;
        public int CRM_GUN_SONU_MAIL_DAKIKA { get; set; } = 0;
        //END
    }

    /// <summary>
    /// Has the same four properties as FIS_YAZICI_AYAR but is a separate type with no shared base,
    /// so a change to one does not carry over to the other.
    /// </summary>
    public class BELGE_YAZICI_AYAR
    {
        public string WS_TCP_IP { get; set; }
        public string BASLIK { get; set; }
        public string YAZICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
    }

    public class FIS_YAZICI_AYAR
    {
        public string WS_TCP_IP { get; set; }
        public string BASLIK { get; set; }
        public string YAZICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
    }

    /// <summary>
    /// The TP/YN comments group the properties: BASLIK, YAZICI_ADI and KULLANICI_ID serve both,
    /// WS_TCP_IP and YAZICI_PORT belong to TP, and the serial-line fields belong to YN.
    /// </summary>
    public class YAZARKASA_POS_AYAR
    {
        //TP,YN
        public string BASLIK { get; set; }
        public string YAZICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
        //TP (TCP PORT)
        public string WS_TCP_IP { get; set; }
        /// <summary>
        /// The port is a string here, while SERI_PORT below is an int, so it must be parsed before
        /// any numeric use.
        /// </summary>
        public string YAZICI_PORT { get; set; }
        //YN (YAZICI NESNESİ)
        public int SERI_PORT { get; set; }
        public int BAUD_RATE { get; set; }
        public short DATABITS { get; set; }
        /// <summary>
        /// PARITY and STOPBITS are raw shorts, not System.IO.Ports enums; cast to StopBits, the
        /// default 0 becomes StopBits.None, which SerialPort rejects.
        /// </summary>
        public short PARITY { get; set; }
        public short STOPBITS { get; set; }
    }

    /// <summary>
    /// Same shape as YAZARKASA_POS_AYAR, field for field, but a separate class.
    /// </summary>
    public class TERAZI_AYAR
    {
        //TP,YN
        public string BASLIK { get; set; }
        public string YAZICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
        //TP (TCP PORT)
        public string WS_TCP_IP { get; set; }
        public string YAZICI_PORT { get; set; }
        //YN (YAZICI NESNESİ)
        public int SERI_PORT { get; set; }
        public int BAUD_RATE { get; set; }
        public short DATABITS { get; set; }
        public short PARITY { get; set; }
        public short STOPBITS { get; set; }
    }

    public class SISTEM_AYARLARI
    {
        public string GOOGLE_MAPS_APIKEY { get; set; }
    }

    /// <summary>
    /// KIRA_GONDERIM_SEKLI defaults to 1, and the list of LG_001_CLCARD starts empty, so both are
    /// usable on a freshly created instance.
    /// </summary>
    public class VELVETRA_AYAR
    {
        public int KIRA_GONDERIM_SEKLI { get; set; } = 1;
        /// <summary>
        /// DEĞİŞİM TÜPÜNDE TÜP DURUMU COMBOBOXINDA PASİF ÇEKİLECEK CARİ LİSTESİ
        /// </summary>
        public List<MELVEREX.Model.LG_001_CLCARD> DEGISIM_TUPUNDE_TUP_DURUMU_PASIFE_CEKILECEK_CARILER { get; set; }= new List<MELVEREX.Model.LG_001_CLCARD>();
        public string TORSARO_KULLANICI_ADI { get; set; }
        public string TORSARO_SIFRE { get; set; }
    }

    /// <summary>
    /// Four shorts with no initializers, so each is 0 until set.
    /// </summary>
    public class URETIM_AYAR
    {
        public short HAMMADDE_DEPOSU { get; set; }
        public short URETIMDEN_GIRIS_DEPOSU { get; set; }
        public short FIYAT_ATAMASI { get; set; }
        public short FIYAT_HESAPLAMA_TURU { get; set; }
    }

    /// <summary>
    /// All strings start null and KAMPANYA_UYGULAMA_TURU starts at 0; AyarEntity does not create an
    /// instance by default.
    /// </summary>
    public class REST_SERVIS_AYARLARI
    {
        public string SERVIS_ADRESI { get; set; }
        public string LOGO_KULLANICI_ADI { get; set; }
        public string LOGO_SIFRE { get; set; }
        public string CLIENT_ID { get; set; }
        public string CLIENT_SECRET { get; set; }
        public string KDV_MUAFIYET_KODU { get; set; }
        public int KAMPANYA_UYGULAMA_TURU { get; set; }

    }
    /// <summary>
    /// AyarEntity creates an instance of this type by default, but its three strings stay null
    /// until set.
    /// </summary>
    public class EDEVLET_AYARLARI
    {
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
        public string SERVIS_ADRESI { get; set; }

    }
}

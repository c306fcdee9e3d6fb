/*
 * Saves an order as one header plus its detail rows, and reads a user's orders back. The header is
 * added first and its ID is then copied onto each detail row; listing pairs the user's headers
 * from the view with one flat list of all their details.
 */
using System.Linq.Expressions;
using OBVOTIX.Model;
using GALROTRO.View;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
namespace GALROTRO.Business
{
    public class BLL_NETPAKET_SIPARIS_BASLIK : BllBaseAbstract<NETPAKET_TBL_SIPARIS_BASLIK>
    {
		public bool SiparisKaydet(List<dynamic> siparisDetay, TBL_KULLANICI_ADRES kullaniciAdres, int kullaniciID, int firmaSiparisID)
		{
			// Only the first line's FIRMA_BILGISI JSON is read; an empty list makes FirstOrDefault
			// return null and this line throw.
			string firmaCariBilgileri = siparisDetay.FirstOrDefault().FIRMA_BILGISI;
			dynamic firmaCariBilgisi = JsonConvert.DeserializeObject(firmaCariBilgileri);
			// Sum of MIKTAR times BIRIM_FIYAT over all lines, e.g. 2×3.50 plus 1×4 gives 11.00.
			decimal toplamTutar = new decimal();
			foreach (var item in siparisDetay)
			{
				decimal miktar = item.MIKTAR;
				decimal birimFiyat = item.BIRIM_FIYAT;
				toplamTutar += (miktar * birimFiyat);
			}
			NETPAKET_TBL_SIPARIS_BASLIK siparisBaslik = new NETPAKET_TBL_SIPARIS_BASLIK();
			siparisBaslik.ADRES_ID = kullaniciAdres.ID;
			siparisBaslik.FIRMA_SIPARIS_ID = firmaSiparisID;
			siparisBaslik.KULLANICI_ID = kullaniciID;
			siparisBaslik.SIPARIS_TARIHI = DateTime.Now;
			siparisBaslik.FIRMA_CARI_ID = firmaCariBilgisi.CARI_KART_ID;
			siparisBaslik.FIRMA_SERVIS_ADRESI = firmaCariBilgisi.FIRMA_SERVIS_ADRESI;
			siparisBaslik.TOPLAM_FIYAT = toplamTutar;
			siparisBaslik.AKTIF = true;
			bool siparisEklendi = new BLL_NETPAKET_SIPARIS_BASLIK().Add(siparisBaslik);
			if (siparisEklendi)
			{
				foreach (var item in siparisDetay)
				{
					NETPAKET_TBL_SIPARIS_DETAY siparisDetayiYeni = new NETPAKET_TBL_SIPARIS_DETAY();
					// Links each detail to the header just added, so this loop runs only after the
					// header Add succeeds.
					siparisDetayiYeni.SIPARIS_ID = siparisBaslik.ID;
					siparisDetayiYeni.URUN_ID = item.URUN_BIRIM_ID;
					siparisDetayiYeni.URUN_ADI = item.URUN_ADI;
					siparisDetayiYeni.MIKTAR = item.MIKTAR;
					siparisDetayiYeni.BIRIM_FIYAT = item.BIRIM_FIYAT;
					siparisDetayiYeni.URUN_SECENEKLERI = item.URUN_SECENEGI;
					siparisDetayiYeni.AKTIF = true;
					bool detayEklendi = new BLL_NETPAKET_SIPARIS_DETAY().Add(siparisDetayiYeni);
					// Stops at the first failed detail insert; rows already added stay in place.
					if (!detayEklendi) return false;
				}
				return true;
			}
			return false;
		}
		public dynamic KullaniciSiparisListesiGetir(int kullaniciID)
		{
			dynamic veri;
			List<NETPAKET_TBL_SIPARIS_DETAY> detaylar = new List<NETPAKET_TBL_SIPARIS_DETAY>();
			List<VW_NETPAKET_SIPARIS_BASLIK> siparisler = new BLL_VIEW_NETPAKET_SIPARIS_BASLIK().GetAll(p => p.KULLANICI_ID == kullaniciID).ToList();
			foreach (var baslik in siparisler)
			{
				List<NETPAKET_TBL_SIPARIS_DETAY> detaylarBir = new BLL_NETPAKET_SIPARIS_DETAY().GetAll(p => p.SIPARIS_ID == baslik.ID).ToList();
				detaylar.AddRange(detaylarBir);
			}
			// Details are not grouped by header; callers match them to headers by SIPARIS_ID.
			veri = new { siparisler, detaylar };
			return veri;
		}
    }
}

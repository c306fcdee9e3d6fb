/*
 * Business rules for actions, each of which sits in a stage of a process; adding an action or
 * changing its stage writes a history row through BLL_AKSIYON_HAREKET. AksiyonEkleGuncelle picks
 * the stage, creating a default first stage when the given process has none, then adds or updates
 * the action. Deleting an action removes the action row and then its history rows.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_AKSIYON : BllBaseAbstract<TBL_AKSIYON>
    {
        public List<TBL_AKSIYON_TUR> AksiyonTurleriGetir(int aksiyonTurID)
        {
            // A positive id returns just that type; zero or a negative id returns all types.
            return new BLL_AKSIYON_TUR().GetAll(a => aksiyonTurID > 0 ? a.ID == aksiyonTurID : true).ToList();
        }

        public void AksiyonSil(TBL_AKSIYON aksiyon)
        {
            Delete(aksiyon);
            var aksiyonHareketleri = new BLL_AKSIYON_HAREKET().GetAll(a => a.AKSIYON_ID == aksiyon.ID).ToList();
            foreach (var x in aksiyonHareketleri)
            {
                new BLL_AKSIYON_HAREKET().Delete(x);
            }
        }

        /// <summary>
        /// Does nothing when no action has the id; otherwise it saves through AksiyonEkleGuncelle
        /// with the default surecID of -1 and logs a history row with the default text.
        /// </summary>
        public void AksiyonSurecAsamaDegistir(int aksiyonID, int surecAsamaID, int siraID, int urunHizmetID, int personelID)
        {
            var aksiyon = GetAll(x => x.ID == aksiyonID).FirstOrDefault();
            if (aksiyon != null)
            {
                aksiyon.SUREC_ASAMA_ID = surecAsamaID;
                AksiyonEkleGuncelle(aksiyon);
                AksiyonHareketEkle(aksiyonID, personelID: personelID);
            }
        }

        /// <summary>
        /// Takes the first stage of process surecID in query order, not by SIRA, and adds a "Yeni
        /// Aşama" stage with SIRA 1 when there is none; this runs before the add/update choice, so
        /// it also happens for existing actions.
        /// </summary>
        public int AksiyonEkleGuncelle(TBL_AKSIYON aksiyon, int surecID = -1)
        {
            var surecAsamalari = new BLL_SUREC_ASAMA().GetAll(a => a.SUREC_ID == surecID).FirstOrDefault();
            if (surecAsamalari == null) //EĞER REFERANS ALINAN SÜREÇ AŞAMALARI BOŞ İSE AŞAMA OLUŞTURULUYOR
            {
                surecAsamalari = new TBL_SUREC_ASAMA();
                surecAsamalari.SIRA = 1;
                surecAsamalari.SUREC_ID = (surecID);
                surecAsamalari.ADI = "Yeni Aşama";
                surecAsamalari.AKTIF = 1;
                new BLL_SUREC_ASAMA().Add(surecAsamalari);
            }

            if (aksiyon.ID > 0)
            {
                // If the action's current stage belongs to another process and surecID is
                // positive, the action moves to the stage found above; otherwise it keeps its
                // stage. Example: stage 5 in process 2 with surecID 3 whose first stage is 9 gives
                // stage 9; with surecID -1 it stays at 5.
                var aAsama = new BLL_SUREC_ASAMA().GetAll(a => a.ID == aksiyon.SUREC_ASAMA_ID).FirstOrDefault();
                if (aAsama.SUREC_ID != surecID)
                    aksiyon.SUREC_ASAMA_ID = surecID > 0 ? surecAsamalari.ID : aAsama.ID; //EĞER GÖNDERİLEN DEĞER NULL < İSE SEÇİLİ ASAMA ID Lİ DEĞER ALINIYOR
                Update(aksiyon);
            }

            else
            {
                // New actions start in the found or created stage; the history row uses aksiyon.ID
                // as read after Add, the action's ACIKLAMA as text, and -1 for a null PERSONEL_ID.
                aksiyon.SUREC_ASAMA_ID = surecAsamalari.ID; //EĞER GÖNDERİLEN DEĞER NULL < İSE EN İLK ASAMA ID Lİ DEĞER ALINIYOR
                Add(aksiyon);
                AksiyonHareketEkle(aksiyon.ID, aksiyon.ACIKLAMA, (int)(aksiyon.PERSONEL_ID??-1));
            }
            return aksiyon.ID;
        }

        /// <summary>
        /// Stamped with local time; null or empty content falls back to the default status-changed
        /// text.
        /// </summary>
        private void AksiyonHareketEkle(int aksiyonID, string icerik = "", int personelID = -1)
        {
            TBL_AKSIYON_HAREKET aksiyonHareket = new TBL_AKSIYON_HAREKET();
            aksiyonHareket.AKSIYON_ID = aksiyonID;
            aksiyonHareket.ISLEM_TARIHI = System.DateTime.Now;
            aksiyonHareket.ACIKLAMA = string.IsNullOrEmpty(icerik) ? "Talep Durumu Değiştirildi." : icerik;
            aksiyonHareket.PERSONEL_ID = personelID;
            aksiyonHareket.AKTIF = 1;
            new BLL_AKSIYON_HAREKET().Add(aksiyonHareket);
        }
    }
}

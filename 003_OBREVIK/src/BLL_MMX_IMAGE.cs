/*
 * Manages images in two places: as database rows and as files in stok, cari and kategori folders
 * under an images directory. ResimListesi filters the rows and makes sure each source and type
 * group in the returned list has a default. VarsayilanResimAyarla saves one chosen default. On
 * disk, the default of a folder is the file named v.jpg. IslemSonrasiVarsayilanAyarla renames
 * files so that one of them becomes v.jpg. SyncResimlerVarsayilanAyarla applies that method to
 * every source folder. UrunCariResimleriGetir lists the file names in one folder.
 */
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_IMAGE : BllBaseAbstract<MELVEREX.Model.MMX_IMAGE>
    {
        public List<MMX_IMAGE> ResimListesi(byte imageType,int sourceRef)
        {
            // 255 for the type and -1 for the source act as wildcards. For example, (255, 7)
            // returns every image of source 7, whatever its type.
            List<MMX_IMAGE> sonuc = new BLL_MMX_IMAGE().GetAll(a => (imageType == 255 ? true : a.IMAGE_TYPE == imageType) && (sourceRef == -1 ? true : a.SOURCE_REF == sourceRef)).ToList();

            // The groups hold references to the same objects as sonuc, so a flag set on a group
            // item shows up in the returned list. Null keys become -1 and 255.
            foreach (var item in sonuc.GroupBy(c => new { c.SOURCE_REF, c.IMAGE_TYPE}).Select(gcs => new GrupluResimler() {
                SOURCE_REF=gcs.Key.SOURCE_REF.GetValueOrDefault(-1),IMAGE_TYPE = gcs.Key.IMAGE_TYPE.GetValueOrDefault((byte)255),
                RESIMLER=gcs.ToList() }).ToList())
            {
                if(item.RESIMLER.Where(a => a.DEFAULT_IMAGE.GetValueOrDefault()).ToList().Count<=0) //Grupta Varsayılan Resim Yoksa Varsayılan Resmi SEt Edelim
                {
                    // The flag is set only on the returned object. This method does not write it
                    // back.
                    item.RESIMLER[0].DEFAULT_IMAGE = true;
                }
            }


            return sonuc;
        }

        public void VarsayilanResimAyarla(int resimID, int kaynakRef,int imageType)
        {
            // Every image of the same source and type has its flag cleared and is saved one at a
            // time. This leaves the chosen image as the only default.
            var tumListe = new BLL_MMX_IMAGE().GetAll(a => a.IMAGE_TYPE == imageType && a.SOURCE_REF== kaynakRef).ToList();

            foreach (var  item in tumListe)
            {
                item.DEFAULT_IMAGE = false;
                new BLL_MMX_IMAGE().Update(item);
            }
            //Seçili Resmi Varsayılan İşaretle

            var secilen = tumListe.Where(a => a.ID == resimID).FirstOrDefault();
            // If resimID is not in that group, all the defaults stay cleared and none is set.
            if (secilen != null)
            {
                secilen.DEFAULT_IMAGE = true;
                new BLL_MMX_IMAGE().Update(secilen);
            }
        }

        public void IslemSonrasiVarsayilanAyarla(string parentDir, int kaynakRef, int imgType, string resimAdi)
        {
            // Type 1 maps to stok, 3 maps to kategori and any other value maps to cari. For
            // example, (root, 12, 1) gives root/images/stok/12. The folder must exist, because
            // GetFiles throws otherwise and nothing here catches it.
            string path = parentDir+ @"/images/" + (imgType == 1 ? "stok" : imgType == 3 ? "kategori" : "cari") + "/" + kaynakRef;

            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
            List<System.IO.FileInfo> dosyalar = di.GetFiles().ToList();

            // Category folders always look for v.jpg, whatever name was passed in.
            if(imgType==3)
                resimAdi = "v.jpg";
            if (dosyalar.Count > 0)
            {
                // The file name is lowercased before the comparison. An empty or null resimAdi
                // looks for the existing v.jpg.
                System.IO.FileInfo varsayilanResim = dosyalar.Where(a => a.Name.ToLower() == (string.IsNullOrEmpty(resimAdi) ? "v.jpg" : resimAdi)).FirstOrDefault();
                // Only an exactly empty resimAdi skips the renaming. For a category folder the
                // existing v.jpg is itself the match, so it is moved to a GUID name here and then
                // moved back below, because the FileInfo instance follows its move.
                if (resimAdi != "")
                {
                    foreach (var item in dosyalar.Where(a => a.Name == "v.jpg").ToList())
                    {
                        item.MoveTo(item.Directory.FullName + "\\" + Guid.NewGuid().ToString() + ".jpg");
                    }
                }
                if(varsayilanResim==null) //Varsayılan Resim Yoksa İlk Resmi Varsayılan Geç
                {
                    // At this point no file named v.jpg remains, either because none matched or
                    // because it was renamed above, so this move does not collide.
                    dosyalar[0].MoveTo(dosyalar[0].Directory.FullName + "\\" +"v.jpg");
                }
                else
                {
                    varsayilanResim.MoveTo(varsayilanResim.Directory.FullName + "\\" + "v.jpg");
                }
            }
        }

        /// <summary>
        /// The first folder level is read as the image type (cari is 2, kategori is 3, anything
        /// else is 1). The second level is read as the source reference.
        /// </summary>
        public void SyncResimlerVarsayilanAyarla(string parentDir)
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(parentDir + @"/images/");

            foreach (var varyasyon in di.GetDirectories())
            {
                foreach (var kategoriSub in varyasyon.GetDirectories())
                {
                    int srcRef = -1;
                    int imgType = 1;
                    if (varyasyon.Name.ToLower() == "cari")
                    {
                        imgType = 2;
                    }
                    else if (varyasyon.Name.ToLower() == "kategori")
                    {
                        imgType = 3;
                    }

                    // TryParse sets srcRef to 0 when the folder name is not a number, which
                    // replaces the -1 start value.
                    int.TryParse(kategoriSub.Name, out srcRef);
                    // Passing an empty name means each folder keeps its current v.jpg, or its
                    // first file becomes v.jpg if it has none.
                    IslemSonrasiVarsayilanAyarla(parentDir, srcRef, imgType, ""); //Syncronize Edilmiş Her Alanı Varsayılan Geçsin
                }
            }
        }

        public List<string> UrunCariResimleriGetir(string parentDir, int imgType, int kaynakRef)
        {
            try
            {
                // Only type 1 maps to stok. Every other type, including 3, reads from the cari
                // folder.
                string path = parentDir + @"/images/" + (imgType == 1 ? "stok" : "cari") + "/" + kaynakRef;
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);

                return (di.GetFiles().ToList().Select(a => a.Name).ToList());
            }
            catch (Exception)
            {
                // Any failure, such as a missing folder, gives an empty list instead of an
                // exception.
                return new List<string>();
            }
        }
    }

    /// <summary>
    /// Shape used by ResimListesi to group images: one source and type pair with its images.
    /// </summary>
    public class GrupluResimler
    {
        public byte IMAGE_TYPE { get; set; }

        public int SOURCE_REF { get; set; }

        public List<MMX_IMAGE> RESIMLER { get; set; }
    }
}

/*
 * Manages named profiles of M120 settings plus per-profile slider image folders on disk. Each
 * profile is a row whose AYAR_JSON holds a serialized AyarEntityM120 and whose OZEL_ALAN1 holds
 * the profile name. The name "Default" stands for the first row, which
 * M120AyarlariGetirApplicationStart names "Default" when it has no name, so that exact-name
 * lookups in GetAyarEntity can find it. AyarKaydet writes a profile and then rebuilds the shared
 * MELVEREX.BaseRepository.m120Ayarlari from the first row. The slider methods work under the
 * site's /assets/images/slider/<profile>/ folder.
 */
using WebSocketSharp;
using System.Collections.Generic;
using MELVEREX.Entities;
using Newtonsoft.Json;
using System.Linq;
using System;

namespace OBREVIK
{
    public class BLL_MMX_M120_SETTING : BllBaseAbstract<MELVEREX.Model.MMX_001_M120_SETTING>
    {
        /// <summary>
        /// Null, empty or "Default" names return the first row whatever name it holds; any other
        /// name must equal OZEL_ALAN1 exactly, and null comes back when no row does.
        /// </summary>
        public MELVEREX.Model.MMX_001_M120_SETTING AyarGetir(string settingName)
        {
            if (settingName=="Default" || settingName.IsNullOrEmpty())
            {
                return GetAll().FirstOrDefault();
            }
            return GetAll().FirstOrDefault(a=>a.OZEL_ALAN1==settingName);
        }

        /// <summary>
        /// With addNewSetting set, a name already in use returns null and nothing is written,
        /// otherwise a new row is added. Without it the method upserts: it updates the matched row
        /// or adds a new one when none matches.
        /// </summary>
        public MELVEREX.Model.MMX_001_M120_SETTING AyarKaydet(bool addNewSetting, string ayarJson, string settingName)
        {
            if (addNewSetting)
            {
                if (GetAll().Any(a => a.OZEL_ALAN1 == settingName))
                {
                    return null;
                }

                var yeniAyar = new MELVEREX.Model.MMX_001_M120_SETTING();
                yeniAyar.AYAR_JSON = ayarJson;
                yeniAyar.OZEL_ALAN1 = settingName;
                Add(yeniAyar);
                return yeniAyar;
            }

            var ayar = new MELVEREX.Model.MMX_001_M120_SETTING();
            // Here "Default" selects the first row whatever its stored name, and the assignment
            // below renames it to "Default"; unlike AyarGetir, an empty name is matched literally.
            if (settingName=="Default")
            {
                ayar = GetAll().FirstOrDefault();
            }
            else
            {
                ayar = GetAll().FirstOrDefault(a => a.OZEL_ALAN1 == settingName);
            }
            if (ayar != null)
            {
                ayar.AYAR_JSON = ayarJson;
                ayar.OZEL_ALAN1 = settingName;
                Update(ayar);
            }
            else
            {
                ayar = new MELVEREX.Model.MMX_001_M120_SETTING();
                ayar.AYAR_JSON = ayarJson;
                ayar.OZEL_ALAN1 = settingName;
                Add(ayar);
                
            }
            // The cache is rebuilt from the first row, not from the profile just saved, so saving
            // profile "X" changes the cache only when X is that first row.
            MELVEREX.BaseRepository.m120Ayarlari = new BLL_MMX_M120_SETTING().M120AyarlariGetirApplicationStart();
                return ayar;

        }

        /// <summary>
        /// Deserializes the first row's JSON and gives that row the name "Default" if it has none,
        /// saving the rename; any exception during the read, parse or update yields a fresh
        /// AyarEntityM120 instead.
        /// </summary>
        public AyarEntityM120 M120AyarlariGetirApplicationStart()
        {

            try
            {
                var ayarEntity = new AyarEntityM120();
                var ayar = GetAll().FirstOrDefault();
                if (ayar != null)
                {
                    ayarEntity = JsonConvert.DeserializeObject<AyarEntityM120>(ayar.AYAR_JSON);
                }

                if (ayar.OZEL_ALAN1 == null)
                {
                    ayar.OZEL_ALAN1 = "Default";
                    Update(ayar);
                }

                return ayarEntity;
            }
            catch (Exception)
            {
                return new AyarEntityM120();
            }
        }

        /// <summary>
        /// Creates a profile with empty JSON unless the name is taken, in which case it returns
        /// null; unlike AyarKaydet it leaves the shared cache alone.
        /// </summary>
        public MELVEREX.Model.MMX_001_M120_SETTING AddNewSetting(string settingName)
        {
            if (GetAll().Any(a => a.OZEL_ALAN1 == settingName))
            {
                return null;
            }

            var yeniAyar = new MELVEREX.Model.MMX_001_M120_SETTING();
            yeniAyar.AYAR_JSON = "";
            yeniAyar.OZEL_ALAN1 = settingName;
            Add(yeniAyar);
            return yeniAyar;
        }

        public List<MELVEREX.Model.MMX_001_M120_SETTING> GetAllSettings()
        {
            try
            {
                // The cast succeeds only when GetAll's runtime result is a List; an
                // InvalidCastException or any other failure is swallowed and an empty list
                // returned.
                return (List<MELVEREX.Model.MMX_001_M120_SETTING>)GetAll();
            }
            catch (Exception)
            {

                return new List<MELVEREX.Model.MMX_001_M120_SETTING>();
            }
        }

        public MELVEREX.Entities.AyarEntityM120 GetAyarEntity(string settingName)
        {
            try
            {
                var ayarEntity = new AyarEntityM120();

                // Null or empty names fall back to the row named "Default", which exists once
                // M120AyarlariGetirApplicationStart has named the first row; with no match the new
                // empty AyarEntityM120 is returned.
                if (settingName.IsNullOrEmpty())
                {
                    settingName = "Default";
                }

                var ayar = GetAll().FirstOrDefault(a => a.OZEL_ALAN1 == settingName);
                if (ayar != null)
                {
                    ayarEntity  = JsonConvert.DeserializeObject<AyarEntityM120>(ayar.AYAR_JSON);
                }
                return ayarEntity;
            }
            catch (Exception)
            {
                return new AyarEntityM120();
            }
        }
        //parametre
        //settingName:
        //Ayar profili adıdır.  Bu alana göre slider var mı kontrol edilecektir.Eğer varsa içindeki dosyalar gönderilecek
        //yoksa yeni bir klasör oluşturup içine mobil slider ekranındaki fotolardan içeri atılacaktır.
        public List<string> GetSliderImages(string settingName)
        {
            var list = new List<string>();

            try
            {
                string sliderFolderSettingPath = System.Web.HttpContext.Current.Server.MapPath("/assets") + "/images/slider/" + settingName + "/";
                if (!System.IO.Directory.Exists(sliderFolderSettingPath))
                {
                    // A new profile folder is seeded with copies of the files lying directly in
                    // the slider root, so subfolders such as other profiles are not copied;
                    // same-named files are overwritten.
                    System.IO.Directory.CreateDirectory(sliderFolderSettingPath);

                    //slider Folder path
                    string[] sliderFilesPath = System.IO.Directory.GetFiles(System.Web.HttpContext.Current.Server.MapPath("/assets/images/slider/"));

                    //Oradaki dosyaları buraya aktar
                    foreach (string s in sliderFilesPath)
                    {
                        var fileName = System.IO.Path.GetFileName(s);
                        string destFile = System.IO.Path.Combine(sliderFolderSettingPath, fileName);
                        System.IO.File.Copy(s, destFile, true);//overwrite=TRUE
                    }

                    if (sliderFilesPath.Length > 0)
                    {
                        list = new List<string>();
                        return list;
                    }
                }

                var myFolder = new System.IO.DirectoryInfo(sliderFolderSettingPath);
                foreach (var file in myFolder.GetFiles())
                {
                    var fileName = file.Name;
                    var fileNameWithoutExt = fileName.Split('.')[0];
                    // Entries are relative to the slider root, e.g. "Magaza/a.jpg" for file a.jpg
                    // in profile Magaza.
                    var path = settingName + "/" + fileName;
                    list.Add(path);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        public void DeleteSliderImage(string settingName, string imageName)
        {
            try
            {
                string sliderFolderSettingPath = System.Web.HttpContext.Current.Server.MapPath("/assets") + "/images/slider/" + settingName + "/" + imageName;
                // A missing file is ignored, so deleting the same name twice does nothing the
                // second time.
                if (System.IO.File.Exists(sliderFolderSettingPath))
                {
                    System.IO.File.Delete(sliderFolderSettingPath);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public void AddSliderImage(string settingName, string imageName, string base64)
        {
            try
            {
                string sliderFolderSettingPath = System.Web.HttpContext.Current.Server.MapPath("/assets") + "/images/slider/" + settingName + "/";
                if (!System.IO.Directory.Exists(sliderFolderSettingPath))
                {
                    System.IO.Directory.CreateDirectory(sliderFolderSettingPath);
                }


                if (!System.IO.File.Exists(sliderFolderSettingPath))
                {
                    // Only the text before the first dot is kept, so "foto.v2.png" becomes "foto";
                    // the image is then written as jpg through ImageOperations with the argument
                    // 1800.
                    imageName = imageName.Split('.')[0];
                    var islemler = new DorsaRel.ImageOperations();
                    islemler.SaveImageFromBase64(base64, sliderFolderSettingPath, imageName, "jpg", 1800);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}

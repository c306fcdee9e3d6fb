/*
 * Registers a demo user across two databases and returns the new client's view row. The next
 * number comes from the highest existing salesman LOGICALREF plus one, and it names the salesman,
 * the client and its login. The salesman is added first because the client is linked through the
 * salesman's LOGICALREF read after Add. A demo registration with the caller's contact details is
 * then saved in the licence database.
 */
using System;
using System.Linq;
using MELVEREX.Model;
using System.Linq.Expressions;
using OBVOTIX.Model;
using OBREVIK.View;
using System.Data.Entity;
using MELVEREX;

namespace OBREVIK
{
    public class BLL_SLSMAN : BllBaseAbstract<LG_SLSMAN>
    {
        public VW_001_MMX_CLIENT DemoKullanicisiOlustur(string aliciMailAdresi, string iletisimTel, string yetkili, string firmaUnvan)
        {

            VW_001_MMX_CLIENT result = new VW_001_MMX_CLIENT();

            // Opens a fresh context on the main connection string and takes the row with the
            // highest LOGICALREF, or null when the table is empty.
            LG_SLSMAN sonEklenen = new A_MODEL(BaseRepository.conStr).LG_SLSMAN.OrderByDescending(a => a.LOGICALREF).FirstOrDefault();

            // With an empty table the suffix becomes 2. If the highest LOGICALREF is 41, the
            // values are "DEMO_ 42" and "D42".
            int logicalRef = 1;
            if (sonEklenen != null)
            {
                logicalRef = sonEklenen.LOGICALREF;
            }
            LG_SLSMAN sls = new LG_SLSMAN();
            sls.ACTIVE = 0;
            sls.DEFINITION_ = "DEMO_ "+ (logicalRef + 1).ToString();
            sls.FIRMNR = Int16.Parse(BaseRepository.firmaConfig.FirmaNo);
            sls.SPECODE = "D" + (logicalRef + 1).ToString();
            sls.CODE = "D" + (logicalRef + 1).ToString();
            sls.CARDTYPE = 0;
            BLL_SLSMAN blSls1 = new BLL_SLSMAN();
            blSls1.Add(sls);

            MMX_CLIENT mmx = new MMX_CLIENT();
            mmx.CLIENT_APP_CODE = "M320";
            mmx.CLIENT_NAME = sls.DEFINITION_;
            // Uses the LOGICALREF value the salesman holds after Add.
            mmx.CLIENT_SLSMAN_REF = sls.LOGICALREF;
            mmx.CREATED_DATE = DateTime.Now;
            mmx.CS_REF = 1;
            mmx.WAREHOUSE_REF = 0;
            mmx.SPECODE = "";
            mmx.AUTH_ID = 1;
            mmx.USER_TYPE = 2;
            mmx.DEPARTMENT_ID = 0;
            // The login user name and password both equal the salesman code.
            mmx.SLS_PASSWORD = "D" + (logicalRef + 1).ToString();
            mmx.SLS_USER_NAME = "D" + (logicalRef + 1).ToString();
            mmx.DEVICE_ID = "";
            BLL_MMX_CLIENT bllclient = new BLL_MMX_CLIENT();
            bllclient.Add(mmx);


            // Reads the new client back from the view by its ID. The result is null if no view row
            // matches.
            result = new BLL_VW_MMX_CLIENT().GetAll(a => a.ID == mmx.ID).FirstOrDefault();

            // Uses the separate licence connection string. This save is independent of the
            // returned result.
            JalmevexLisansEntities jalmevexLisansEntities = new JalmevexLisansEntities(BaseRepository.conStrLisans);

            TBL_CARIKART_DEMO cariKart = new TBL_CARIKART_DEMO();
            cariKart.DEMO_BASLANGIC = DateTime.Now;
            cariKart.EPOSTA = aliciMailAdresi;
            cariKart.ILETISIM_TEL = iletisimTel;
            cariKart.UNVAN = firmaUnvan;
            cariKart.UYGULAMA_ID = 2;
            cariKart.YETKILI = yetkili;

            jalmevexLisansEntities.TBL_CARIKART_DEMO.Add(cariKart);


            jalmevexLisansEntities.SaveChanges();



            return result;
        }
    }
}

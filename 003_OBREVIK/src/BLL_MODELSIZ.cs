/*
 * Runs report queries straight against database views over the connection of an A_MODEL context,
 * with no entity mapping. Each method opens the connection if needed and builds a WHERE clause
 * from its arguments. It then selects every column from a view named
 * VW_<FirmaNo>_<DonemNo><suffix>, with both parts read from MELVEREX.BaseRepository.firmaConfig.
 * Each row becomes an ExpandoObject keyed by column name, and the context and command are disposed
 * before the method returns.
 */
using System.Collections.Generic;
using MELVEREX.Model;
using System.Dynamic;
using System;

namespace OBREVIK
{
    public class BLL_MODELSIZ
    {
        /// <summary>
        /// A non-empty satisElemanIdList wins, else an ID above zero, else only the year applies;
        /// year 0 means the current year. E.g. list [3,5] gives " WHERE SALESMANREF IN ( 3,5) AND
        /// YIL =" followed by the year.
        /// </summary>
        public List<dynamic> AylikSatisElemaniBazliTahsilatListesi(int satisElemaniID, List<int> satisElemanIdList = null, int year = 0)
        {
            if (satisElemanIdList == null)
            {
                satisElemanIdList = new List<int>();
            } 
            if (year == 0)
            {
                year = DateTime.Now.Year;
            }
            using (A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr))
            using (var cmd = db.Database.Connection.CreateCommand())
            {
            // The context may hand over a closed connection, and ExecuteReader needs it open.
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
            {
                cmd.Connection.Open();
            }
            string whereSorgusu = "";
            if (satisElemanIdList.Count>0)
            {
                whereSorgusu = " WHERE SALESMANREF IN ( " + string.Join(",", satisElemanIdList) + ") AND YIL =" + year.ToString();
            }
            else if (satisElemaniID > 0)
            {
                whereSorgusu = " WHERE SALESMANREF = " + satisElemaniID.ToString() + " AND YIL =" + year.ToString();
            }
            if (satisElemanIdList.Count == 0 && satisElemaniID <= 0)
            {
                whereSorgusu = " WHERE YIL =" + year.ToString();
            }
            // E.g. FirmaNo 001 and DonemNo 01 would give VW_001_01_PLASIYER_AYLARA_GORE_TAHSILAT.
            cmd.CommandText = "select * from VW_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_PLASIYER_AYLARA_GORE_TAHSILAT" + whereSorgusu;

            var list = new List<dynamic>();
            using (var reader = cmd.ExecuteReader())
            while (reader.Read())
            {
                // Used as an IDictionary, ExpandoObject takes columns by name at runtime; a
                // repeated column name in the view would make Add throw.
                IDictionary<string, object> o = new ExpandoObject();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    o.Add(reader.GetName(i), reader[i]);
                }
                list.Add(o);
            }
            return list;
            }
        }

        /// <summary>
        /// rapor 1 reads the _SERI_LOT_SAYIMDA_ATLANAN_URUNLER view, and any other value reads
        /// _SERI_LOT_SAYIMDA_OLAN_URUNLER.
        /// </summary>
        public List<dynamic> SeriLotSayimRaporlari(string aranan,int rapor)
        {
            using (A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr))
            using (var cmd = db.Database.Connection.CreateCommand())
            {
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
            {
                cmd.Connection.Open();
            }
            string whereSorgusu = "";
            if (aranan!=null)
            {
                // The search runs against the three product columns joined end to end and is
                // passed unchanged as a parameter, so wildcards such as % must come from the
                // caller; null skips the filter, while an empty string still adds it.
                whereSorgusu = " WHERE URUN_KODU + URUN_ADI+URUN_ADI2 LIKE @aranan";
                var arananParametre = cmd.CreateParameter();
                arananParametre.ParameterName = "@aranan";
                arananParametre.Value = aranan;
                cmd.Parameters.Add(arananParametre);
            }
            string view = "";
            if (rapor == 1)
            {
                view = "_SERI_LOT_SAYIMDA_ATLANAN_URUNLER";
            }
            else
            {
                view = "_SERI_LOT_SAYIMDA_OLAN_URUNLER";
            }
            cmd.CommandText = "select * from VW_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + view + whereSorgusu;

            var list = new List<dynamic>();
            using (var reader = cmd.ExecuteReader())
            while (reader.Read())
            {
                IDictionary<string, object> o = new ExpandoObject();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    o.Add(reader.GetName(i), reader[i]);
                }
                list.Add(o);
            }
            return list;
            }
        }

        /// <summary>
        /// A non-null tarih1 turns on an inclusive date range, and tarih2 must then be non-null
        /// too, because Replace is called on it.
        /// </summary>
        public List<dynamic> PlasiyerZamanRaporu(string tarih1, string tarih2, int satisElemaniId, List<int> satisElemanIdList = null)
        {
            if (satisElemanIdList == null)
            {
                satisElemanIdList = new List<int>();
            }
            using (A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr))
            using (var cmd = db.Database.Connection.CreateCommand())
            {
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
            {
                cmd.Connection.Open();
            }
            string whereSorgusu = "";
            if (tarih1!=null)
            {
                whereSorgusu = " WHERE TARIH >= @tarih1 AND TARIH <= @tarih2";
                var tarih1Parametre = cmd.CreateParameter();
                tarih1Parametre.ParameterName = "@tarih1";
                // Slashes become dashes, so "a/b/c" is sent as "a-b-c".
                tarih1Parametre.Value = tarih1.Replace("/", "-");
                cmd.Parameters.Add(tarih1Parametre);
                var tarih2Parametre = cmd.CreateParameter();
                tarih2Parametre.ParameterName = "@tarih2";
                tarih2Parametre.Value = tarih2.Replace("/", "-");
                cmd.Parameters.Add(tarih2Parametre);

            }
            // The salesman filter is joined with WHERE when no date range was added and with AND
            // otherwise.
            string baglac = whereSorgusu == "" ? " WHERE" : " AND";
            // A non-empty list takes precedence; otherwise -1 turns off the salesman filter, while
            // any other ID, including 0, filters on SATICI.
            if (satisElemanIdList.Count>0)
            {
                whereSorgusu += baglac + " SATICI IN ( " + string.Join(",", satisElemanIdList) + ")";
            }
            else if (satisElemaniId!=-1)
            {
                whereSorgusu += baglac + " SATICI=" + satisElemaniId.ToString();
            }
            cmd.CommandText = "select * from VW_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_PLASIYER_ZAMAN_RAPORU" + whereSorgusu;

            var list = new List<dynamic>();
            using (var reader = cmd.ExecuteReader())
            while (reader.Read())
            {
                IDictionary<string, object> o = new ExpandoObject();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    o.Add(reader.GetName(i), reader[i]);
                }
                list.Add(o);
            }
            return list;
            }
        }

        /// <summary>
        /// view is a suffix appended after the company and period prefix, and whereSorgusu is
        /// pasted in verbatim after a space, so it must carry its own WHERE keyword.
        /// </summary>
        public List<dynamic> GenelRaporlar(string view, string whereSorgusu, int? take = -1)
        {
            using (A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr))
            using (var cmd = db.Database.Connection.CreateCommand())
            {
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
            {
                cmd.Connection.Open();
            }
            
            cmd.CommandText = "select * from VW_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + view +" "+ whereSorgusu;
            // A take of null or -1 returns all rows. Any other value rewrites every "select *" in
            // the text, so take 10 yields " select top 10 * from VW_..." and take 0 returns no
            // rows.
            if (take != null && take != -1)
            {
                cmd.CommandText = cmd.CommandText.Replace( "select *" , " select top "+take.ToString()+" *" );
            }
            var list = new List<dynamic>();
            using (var reader = cmd.ExecuteReader())
            while (reader.Read())
            {
                IDictionary<string, object> o = new ExpandoObject();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    o.Add(reader.GetName(i), reader[i]);
                }
                list.Add(o);
            }
            return list;
            }
        }
    }
}

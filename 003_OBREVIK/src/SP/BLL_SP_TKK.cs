/*
 * Runs the TKK stored procedure and returns its rows. If anything fails, the exception is written
 * as indented JSON to a fixed local file, and then the exception is rethrown.
 */
using EntityFrameworkExtras.EF6;
using MELVEREX;
using MELVEREX.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace OBREVIK.SP
{
    public class BLL_SP_TKK
    {
        public List<ZEN_SP_TUP_KIMLIK_KARTI_Result> TupKimlikKartiListesi(SP.Parametre.TKK.Parametre parametre)
        {
            try
            {
                List<ZEN_SP_TUP_KIMLIK_KARTI_Result> list = new List<ZEN_SP_TUP_KIMLIK_KARTI_Result>();
                {
                    if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                    DbContext context = new DbContext(BaseRepository.conStr);
                    return context.Database.ExecuteStoredProcedure<ZEN_SP_TUP_KIMLIK_KARTI_Result>(parametre).ToList();
                }

            }
            catch (Exception ex)
            {
                // Joins the outer and inner exception messages with " - ".
                string message = ex.Message;
                if (ex.InnerException != null)
                    message += " - " + ex.InnerException.Message;

                StackTrace stackTrace = new StackTrace(ex, true);
                int s = stackTrace.GetFrame(0).GetFileLineNumber();

                // The folder is created on the first failure so that the FileStream below can open
                // its file.
                DirectoryInfo directory = new DirectoryInfo(@"c:\M320\HataKodlari");
                if (directory.Exists == false) // M320 Klasörünü olustur
                    directory.Create();
                string serialized = JsonConvert.SerializeObject(ex, Formatting.Indented);
                // FileMode.Create truncates the file each time, so the file holds only the most
                // recent failure.
                StreamWriter strW = new StreamWriter(new FileStream(@"c:\M320\HataKodlari\ExZenSpp", FileMode.Create, FileAccess.Write));
                strW.Write(serialized);

                strW.Close();



                // Rethrows the original exception. If any of the logging steps above throws first,
                // that exception reaches the caller instead.
                throw;
            }
        }

    }
}

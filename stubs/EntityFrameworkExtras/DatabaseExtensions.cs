// Stand-in for EntityFrameworkExtras.EF6 (NuGet does not serve it here): runs the procedure a parameter object describes.
// It builds "EXEC name @A = @A, @B = @B" from the [StoredProcedure] and [StoredProcedureParameter] attributes and
// hands it to EF6's Database.SqlQuery / ExecuteSqlCommand; list parameters of [UserDefinedTableType] rows go as a table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace EntityFrameworkExtras.EF6
{
    public static class DatabaseExtensions
    {
        public static IEnumerable<T> ExecuteStoredProcedure<T>(this Database database, object storedProcedure)
        {
            var komut = KomutHazirla(database, storedProcedure, out var parametreler);
            return database.SqlQuery<T>(komut, parametreler.Cast<object>().ToArray()).ToList();
        }

        public static void ExecuteStoredProcedure(this Database database, object storedProcedure)
        {
            var komut = KomutHazirla(database, storedProcedure, out var parametreler);
            database.ExecuteSqlCommand(komut, parametreler.Cast<object>().ToArray());
        }

        private static string KomutHazirla(Database database, object storedProcedure, out List<DbParameter> parametreler)
        {
            if (database == null) throw new ArgumentNullException(nameof(database));
            if (storedProcedure == null) throw new ArgumentNullException(nameof(storedProcedure));

            var tip = storedProcedure.GetType();
            var spAttr = tip.GetCustomAttributes(typeof(StoredProcedureAttribute), true).Cast<StoredProcedureAttribute>().FirstOrDefault();
            if (spAttr == null || string.IsNullOrEmpty(spAttr.Name))
                throw new InvalidOperationException(tip.FullName + " has no [StoredProcedure] attribute.");

            parametreler = new List<DbParameter>();
            var parcalar = new List<string>();
            foreach (var prop in tip.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var pAttr = prop.GetCustomAttributes(typeof(StoredProcedureParameterAttribute), true).Cast<StoredProcedureParameterAttribute>().FirstOrDefault();
                if (pAttr == null) continue;

                DbParameter p = ParametreOlustur(database);
                // The parameter is always named after the property and is input only. No direction
                // or parameter name set on the attribute is read, so output values are never
                // written back to the object, unlike EntityFrameworkExtras, which honours both.
                p.ParameterName = "@" + prop.Name;
                DegerAta(p, pAttr, prop, prop.GetValue(storedProcedure, null));

                parametreler.Add(p);
                parcalar.Add("@" + prop.Name + " = @" + prop.Name);
            }
            return "EXEC " + spAttr.Name + (parcalar.Count > 0 ? " " + string.Join(", ", parcalar) : "");
        }

        private static DbParameter ParametreOlustur(Database database)
        {
            try
            {
                using (var cmd = database.Connection.CreateCommand())
                {
                    return cmd.CreateParameter();
                }
            }
            catch (NotSupportedException)
            {
                return new SqlParameter();
            }
        }

        private static void DegerAta(DbParameter p, StoredProcedureParameterAttribute attr, PropertyInfo prop, object deger)
        {
            bool tablo = (attr.DataType == SqlDbType.Udt || attr.DataType == SqlDbType.Structured)
                         && deger is IEnumerable && !(deger is string);
            if (tablo)
            {
                var satirTipi = SatirTipi(prop.PropertyType);
                var tabloAttr = satirTipi?.GetCustomAttributes(typeof(UserDefinedTableTypeAttribute), true).Cast<UserDefinedTableTypeAttribute>().FirstOrDefault();
                var dt = TabloOlustur((IEnumerable)deger, satirTipi);
                if (p is SqlParameter sp)
                {
                    sp.SqlDbType = SqlDbType.Structured;
                    sp.TypeName = tabloAttr?.Name ?? satirTipi?.Name;
                }
                p.Value = dt;
                return;
            }

            if (p is SqlParameter sqlp)
                sqlp.SqlDbType = attr.DataType;
            else
            {
                var dbType = DbTipi(attr.DataType);
                if (dbType.HasValue) p.DbType = dbType.Value;
            }
            p.Value = deger ?? DBNull.Value;
        }

        private static Type SatirTipi(Type listeTipi)
        {
            if (listeTipi.IsArray) return listeTipi.GetElementType();
            var ienum = listeTipi.IsGenericType && listeTipi.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? listeTipi
                : listeTipi.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return ienum?.GetGenericArguments()[0];
        }

        private static DataTable TabloOlustur(IEnumerable satirlar, Type satirTipi)
        {
            var dt = new DataTable();
            var kolonlar = new List<PropertyInfo>();
            if (satirTipi != null)
            {
                kolonlar = satirTipi.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Select(pr => new { pr, a = pr.GetCustomAttributes(typeof(UserDefinedTableTypeColumnAttribute), true).Cast<UserDefinedTableTypeColumnAttribute>().FirstOrDefault() })
                    .Where(x => x.a != null)
                    .OrderBy(x => x.a.Order)
                    .Select(x => x.pr)
                    .ToList();
                foreach (var k in kolonlar)
                {
                    var kTip = Nullable.GetUnderlyingType(k.PropertyType) ?? k.PropertyType;
                    dt.Columns.Add(k.Name, kTip);
                }
            }
            foreach (var satir in satirlar)
            {
                var row = dt.NewRow();
                for (int i = 0; i < kolonlar.Count; i++)
                    row[i] = kolonlar[i].GetValue(satir, null) ?? DBNull.Value;
                dt.Rows.Add(row);
            }
            return dt;
        }

        private static DbType? DbTipi(SqlDbType t)
        {
            switch (t)
            {
                case SqlDbType.BigInt: return DbType.Int64;
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.SmallInt: return DbType.Int16;
                case SqlDbType.TinyInt: return DbType.Byte;
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.Decimal: return DbType.Decimal;
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return DbType.Currency;
                case SqlDbType.Float: return DbType.Double;
                case SqlDbType.Real: return DbType.Single;
                case SqlDbType.Date: return DbType.Date;
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime: return DbType.DateTime;
                case SqlDbType.DateTime2: return DbType.DateTime2;
                case SqlDbType.UniqueIdentifier: return DbType.Guid;
                case SqlDbType.NVarChar:
                case SqlDbType.NChar:
                case SqlDbType.NText: return DbType.String;
                case SqlDbType.VarChar:
                case SqlDbType.Char:
                case SqlDbType.Text: return DbType.AnsiString;
                case SqlDbType.VarBinary:
                case SqlDbType.Binary:
                case SqlDbType.Image: return DbType.Binary;
                default: return null;
            }
        }
    }
}

// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// the databases and tables it keeps in memory, one set per process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace SqlServerStandIn
{
    /// <summary>One table: rows keyed by column name, case-insensitive as SQL Server's default collation.</summary>
    public sealed class StandInTable
    {
        public string Name { get; }
        public List<string> Columns { get; } = new List<string>();
        public List<Dictionary<string, object>> Rows { get; private set; } = new List<Dictionary<string, object>>();
        /// <summary>Column CLR types, known once an EF model names the table; raw SQL reads and writes through them.</summary>
        public Dictionary<string, Type> Types { get; private set; } = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The identity column, known once an EF model names the table.</summary>
        public string IdentityColumn { get; set; }
        internal long _identity;

        public StandInTable(string name) { Name = name; }

        public static Dictionary<string, object> NewRow() => new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void AddColumn(string name)
        {
            if (!Columns.Contains(name, StringComparer.OrdinalIgnoreCase)) Columns.Add(name);
        }

        public void Insert(Dictionary<string, object> row)
        {
            foreach (var k in row.Keys) AddColumn(k);
            Rows.Add(row);
        }

        /// <summary>Next identity value for a column: above every value already in the table.</summary>
        public long NextIdentity(string column)
        {
            long max = _identity;
            foreach (var r in Rows)
                if (r.TryGetValue(column, out var v) && v != null && !(v is string))
                    try { max = Math.Max(max, Convert.ToInt64(v, CultureInfo.InvariantCulture)); } catch { }
            _identity = max + 1;
            return _identity;
        }

        internal StandInTable Copy(bool withRows = true)
        {
            var t = new StandInTable(Name) { _identity = _identity, Types = Types, IdentityColumn = IdentityColumn };
            t.Columns.AddRange(Columns);
            if (withRows) t.Rows = Rows.Select(r => new Dictionary<string, object>(r, StringComparer.OrdinalIgnoreCase)).ToList();
            return t;
        }
    }

    /// <summary>One database (one Initial Catalog): its tables, case-insensitive by name.</summary>
    public sealed class StandInDatabase
    {
        public string Name { get; }
        Dictionary<string, StandInTable> _tables = new Dictionary<string, StandInTable>(StringComparer.OrdinalIgnoreCase);
        public long LastIdentity { get; set; }
        public long RowVersion { get; set; }

        readonly HashSet<object> _models = new HashSet<object>();

        public StandInDatabase(string name) { Name = name; }

        /// <summary>Learns column types and identity columns from an EF storage model, once per model.</summary>
        public void Register(MetadataWorkspace workspace)
        {
            if (workspace == null || !_models.Add(workspace)) return;
            Register(workspace.GetItems<EntityContainer>(DataSpace.SSpace));
        }

        public void Register(StoreItemCollection items)
        {
            if (items != null && _models.Add(items)) Register(items.GetItems<EntityContainer>());
        }

        void Register(IEnumerable<EntityContainer> containers)
        {
            foreach (var set in containers.SelectMany(c => c.BaseEntitySets).OfType<EntitySet>())
            {
                var table = Table(set.Table ?? set.Name);
                foreach (var p in set.ElementType.Properties)
                {
                    table.AddColumn(p.Name);
                    var clr = (p.TypeUsage.EdmType as PrimitiveType)?.ClrEquivalentType;
                    if (clr != null) table.Types[p.Name] = clr;
                    if (p.StoreGeneratedPattern == StoreGeneratedPattern.Identity) table.IdentityColumn = p.Name;
                }
            }
        }

        /// <summary>The table of that name; an unknown table is empty (and is kept once written).</summary>
        public StandInTable Table(string name)
        {
            if (!_tables.TryGetValue(name, out var t)) _tables[name] = t = new StandInTable(name);
            return t;
        }

        public bool HasTable(string name) => _tables.ContainsKey(name);

        /// <summary>The views a script created: each is its query, evaluated over the tables each time the view is read.</summary>
        public Dictionary<string, Microsoft.SqlServer.TransactSql.ScriptDom.QueryExpression> Views { get; } =
            new Dictionary<string, Microsoft.SqlServer.TransactSql.ScriptDom.QueryExpression>(StringComparer.OrdinalIgnoreCase);

        /// <summary>What a read of that name sees: a view's rows as its query gives them now, else the table.</summary>
        public StandInTable Read(string name) =>
            Views.TryGetValue(name, out var query) ? new SqlTextEvaluator(this, new StandInParameterCollection()).View(name, query) : Table(name);

        /// <summary>The error SQL Server gives for a change through a view that the stand-in does not carry to its tables.</summary>
        public void NotAView(string name)
        {
            if (Views.ContainsKey(name)) throw new StandInException(4405, "View or function '" + name + "' is not updatable: write its base table.");
        }

        internal Dictionary<string, StandInTable> Snapshot() =>
            _tables.ToDictionary(p => p.Key, p => p.Value.Copy(), StringComparer.OrdinalIgnoreCase);

        /// <summary>Puts back the rows of a snapshot; what was learnt of the tables' columns since is kept.</summary>
        internal void Restore(Dictionary<string, StandInTable> snapshot)
        {
            foreach (var t in _tables.Values)
                if (snapshot.TryGetValue(t.Name, out var old))
                {
                    old.IdentityColumn = t.IdentityColumn;
                    old._identity = t._identity; // as on SQL Server, a rollback does not give identity values back
                    foreach (var c in t.Columns) old.AddColumn(c);
                }
                else snapshot[t.Name] = t.Copy(false);
            _tables = snapshot;
        }

        public void Clear() { _tables.Clear(); _models.Clear(); }

        static readonly System.Text.RegularExpressions.Regex IsoDate = new System.Text.RegularExpressions.Regex(@"^\d{4}-\d\d-\d\dT\d\d:\d\d(:\d\d(\.\d+)?)?$");

        /// <summary>Loads a seed file (a string like 2024-01-31T10:00:00 is read as a date): {"TABLE":[{"COLUMN":value,...},...],...}.</summary>
        public void Seed(string path)
        {
            var data = new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(File.ReadAllText(path)) as IDictionary<string, object>;
            if (data == null) return;
            foreach (var tp in data)
            {
                if (Views.ContainsKey(tp.Key)) throw new StandInException(4405, "The seed " + Path.GetFileName(path) + " has rows for the view '" + tp.Key + "': seed its base tables.");
                var table = Table(tp.Key);
                foreach (var item in (tp.Value as IEnumerable) ?? new object[0])
                {
                    if (!(item is IDictionary<string, object> src)) continue;
                    var row = StandInTable.NewRow();
                    foreach (var c in src)
                        row[c.Key] = c.Value is string s && IsoDate.IsMatch(s) ? DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : c.Value;
                    table.Insert(row);
                }
            }
        }
    }

    /// <summary>All databases of this process, keyed by name (the Initial Catalog).</summary>
    public static class StandInStore
    {
        static readonly Dictionary<string, StandInDatabase> Databases = new Dictionary<string, StandInDatabase>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The database of that name; on its first open the script (views) runs, then the seed fills its tables.</summary>
        public static StandInDatabase Get(string name, string seedFile = null, string scriptFile = null)
        {
            lock (Databases)
            {
                if (Databases.TryGetValue(name ?? "", out var db)) return db;
                db = new StandInDatabase(name ?? "");
                var script = FullPath(scriptFile);
                if (script != null)
                {
                    if (!File.Exists(script)) throw new FileNotFoundException("The schema script of database " + name + " is not there", script);
                    new SqlTextEvaluator(db, new StandInParameterCollection()).Execute(File.ReadAllText(script));
                }
                var seed = FullPath(seedFile);
                if (seed != null && File.Exists(seed)) db.Seed(seed);
                Databases[name ?? ""] = db;
                return db;
            }
        }

        static string FullPath(string file)
        {
            if (string.IsNullOrEmpty(file)) return null;
            var path = file.Replace("|DataDirectory|", (AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory) + Path.DirectorySeparatorChar);
            return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        public static bool Exists(string name) { lock (Databases) return Databases.ContainsKey(name ?? ""); }

        public static void Drop(string name) { lock (Databases) Databases.Remove(name ?? ""); }
    }
}

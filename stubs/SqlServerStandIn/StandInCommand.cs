// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// a command runs either an EF command tree or SQL text (parsed with ScriptDom) over the in-memory tables.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;

namespace SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand, ICloneable
    {
        internal DbCommandTree Tree;
        readonly StandInParameterCollection _parameters = new StandInParameterCollection();

        public override string CommandText { get; set; } = "";
        /// <summary>
        /// Accepts negative values and is never applied, whereas SqlCommand throws on negatives.
        /// </summary>
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => _parameters;
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameter CreateDbParameter() => new StandInParameter();
        /// <summary>
        /// Does nothing, whereas SqlCommand tries to stop a running command.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        StandInDataReader Run()
        {
            if (!(Connection is StandInConnection c) || c.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            var db = c.Db;
            lock (db)
            {
                if (Tree != null) return new TreeEvaluator(db, _parameters).Execute(Tree);
                var sql = CommandType == CommandType.StoredProcedure ? "EXEC " + CommandText : CommandText;
                return new SqlTextEvaluator(db, _parameters).Execute(sql);
            }
        }

        /// <summary>
        /// Ignores behavior, unlike SqlCommand, which honours flags such as CloseConnection.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Run();
        public override int ExecuteNonQuery() => Run().RecordsAffected;
        public override object ExecuteScalar()
        {
            var r = Run();
            return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        public object Clone()
        {
            var c = new StandInCommand { Tree = Tree, CommandText = CommandText, CommandType = CommandType, CommandTimeout = CommandTimeout, Connection = Connection };
            foreach (DbParameter p in _parameters) c.Parameters.Add(p is ICloneable k ? k.Clone() : p);
            return c;
        }
    }
}

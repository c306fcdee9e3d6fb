// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// a connection names one in-memory database (Initial Catalog) and may seed it from AttachDbFilename=file.json.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace SqlServerStandIn
{
    public sealed class StandInConnection : DbConnection
    {
        string _connectionString = "";
        ConnectionState _state = ConnectionState.Closed;
        internal StandInTransaction Transaction;

        public StandInConnection() { }
        public StandInConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get => _connectionString; set => _connectionString = value ?? ""; }

        string Key(params string[] names)
        {
            var b = new DbConnectionStringBuilder();
            try { b.ConnectionString = _connectionString; } catch (ArgumentException) { return null; }
            foreach (var n in names) if (b.TryGetValue(n, out var v) && v != null && v.ToString() != "") return v.ToString();
            // a program that builds its connection string from a server address alone (SqlConnectionStringBuilder.DataSource)
            // is given the stand-in's keys after the server's name: Data Source="standin;Schema Script=..."
            if (b.TryGetValue("Data Source", out var ds) && ds is string s && s.Contains("=") && !names.Contains("Data Source"))
                return new StandInConnection(s.Substring(s.IndexOf(';') + 1)).Key(names);
            return null;
        }

        public override string Database => Key("Initial Catalog", "Database") ?? Key("AttachDbFilename") ?? "master";
        public override string DataSource => Key("Data Source", "Server", "Address") ?? "standin";
        public string SeedFile => Key("AttachDbFilename", "Extended Properties", "Initial File Name");
        /// <summary>A T-SQL script (the views' CREATE VIEW statements) run when the database first opens.</summary>
        public string ScriptFile => Key("Schema Script");
        /// <summary>
        /// Always this fixed version string, where SqlConnection reports the version of the server
        /// it opened.
        /// </summary>
        public override string ServerVersion => "10.00.1600";
        public override ConnectionState State => _state;

        internal StandInDatabase Db => StandInStore.Get(Database, SeedFile, ScriptFile);

        public override void Open()
        {
            if (_state == ConnectionState.Open) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            // Opens even with an empty connection string, on the database "master", where
            // SqlConnection throws InvalidOperationException.
            var _ = Db;
            _state = ConnectionState.Open;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (_state == ConnectionState.Closed) return;
            Transaction?.Rollback();
            _state = ConnectionState.Closed;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName)
        {
            // Works on a closed connection and only rewrites Initial Catalog, where SqlConnection
            // throws InvalidOperationException unless the connection is open.
            var b = new DbConnectionStringBuilder { ConnectionString = _connectionString };
            b["Initial Catalog"] = databaseName;
            _connectionString = b.ConnectionString;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (_state != ConnectionState.Open) throw new InvalidOperationException("BeginTransaction requires an open connection.");
            if (Transaction != null) throw new InvalidOperationException("SqlConnection does not support parallel transactions.");
            return Transaction = new StandInTransaction(this, isolationLevel);
        }

        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };
        protected override DbProviderFactory DbProviderFactory => StandInProviderFactory.Instance;
    }

    /// <summary>A transaction: rollback puts back the tables as they were when it began.</summary>
    public sealed class StandInTransaction : DbTransaction
    {
        readonly StandInConnection _connection;
        readonly Dictionary<string, StandInTable> _snapshot;
        readonly IsolationLevel _level;
        bool _done;

        internal StandInTransaction(StandInConnection connection, IsolationLevel level)
        {
            _connection = connection; _level = level;
            var db = connection.Db;
            // The snapshot holds every table of the database, so a rollback also undoes what other
            // connections wrote meanwhile, where SQL Server undoes only this transaction's own
            // changes.
            lock (db) _snapshot = db.Snapshot();
        }

        protected override DbConnection DbConnection => _done ? null : _connection;
        public override IsolationLevel IsolationLevel => _level;

        public override void Commit()
        {
            if (_done) throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");
            End();
        }

        public override void Rollback()
        {
            // A second rollback does nothing, where SqlTransaction throws
            // InvalidOperationException once it has completed.
            if (_done) return;
            var db = _connection.Db;
            lock (db) db.Restore(_snapshot);
            End();
        }

        void End() { _done = true; if (_connection.Transaction == this) _connection.Transaction = null; }

        protected override void Dispose(bool disposing) { if (disposing && !_done) Rollback(); base.Dispose(disposing); }
    }

    /// <summary>The error SQL Server raises, with its number and message.</summary>
    public sealed class StandInException : DbException
    {
        public int Number { get; }
        public StandInException(int number, string message) : base(message) { Number = number; HResult = -2146232060; }
        public override int ErrorCode => HResult;
    }
}

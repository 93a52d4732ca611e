// Stand-in for an Entity Framework 4 provider for PostgreSQL: connection and command over Npgsql's. The command
// lets PostgreSQL run the SQL Server form DATEDIFF(minute, a, b) of the given SQL as datediff('minute', a, b).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace Npgsql.EF4
{
    public sealed class NpgsqlEF4Connection : DbConnection
    {
        internal readonly NpgsqlConnection Inner;

        public NpgsqlEF4Connection(NpgsqlConnection inner)
        {
            Inner = inner;
            inner.StateChange += (s, e) => OnStateChange(e);
        }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
        protected override DbProviderFactory DbProviderFactory { get { return NpgsqlEF4Factory.Instance; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new NpgsqlEF4Command(new NpgsqlCommand()) { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class NpgsqlEF4Command : DbCommand, ICloneable
    {
        static readonly Regex DateDiff = new Regex(@"\bDATEDIFF\s*\(\s*(year|quarter|month|day|week|hour|minute|second)\s*,", RegexOptions.IgnoreCase);
        readonly NpgsqlCommand inner;
        DbConnection connection;
        DbTransaction transaction;

        public NpgsqlEF4Command(NpgsqlCommand inner) { this.inner = inner; }

        public override string CommandText
        {
            get { return inner.CommandText; }
            // Unlike a plain NpgsqlCommand, the getter returns the rewritten text, not the text
            // that was set. For example, "SELECT DATEDIFF (Minute, a, b)" reads back as "SELECT
            // datediff('minute', a, b)": only the unit and the opening parenthesis change, and the
            // arguments stay as written.
            set { inner.CommandText = value == null ? null : DateDiff.Replace(value, m => "datediff('" + m.Groups[1].Value.ToLowerInvariant() + "',"); }
        }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return false; } set { } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = value; inner.Connection = value is NpgsqlEF4Connection c ? c.Inner : (NpgsqlConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = value; inner.Transaction = (NpgsqlTransaction)value; }
        }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return inner.ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return inner.ExecuteScalar(); }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }

        public object Clone()
        {
            return new NpgsqlEF4Command(inner.Clone()) { connection = connection, transaction = transaction };
        }
    }
}

// Stand-in for the Oracle ADO.NET provider (Oracle.ManagedDataAccess.Client), which no registry
// serves for .NET Framework, and for the Oracle server, which can't be had here. App.config
// registers the factory under the provider's invariant name; it reads the connect descriptor
// Fabrica.getConexao builds and hands every command on to PostgreSQL through Npgsql, binding
// parameters as Oracle's provider does. Only what the program calls. (The SQL Server branch goes
// through the framework's own SqlClient to stubs/SqlServer.)
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;

namespace DbProviderStandIn
{
    public sealed class OracleFactory : DbProviderFactory
    {
        public static readonly OracleFactory Instance = new OracleFactory();
        public override DbConnection CreateConnection() => new StandInConnection();
    }

    public sealed class StandInConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner = new NpgsqlConnection();
        private string _connectionString;

        public override string ConnectionString
        {
            get => _connectionString;
            set { _connectionString = value; Inner.ConnectionString = Translate(value); }
        }

        /// <summary>
        /// "Data Source=(DESCRIPTION=...(HOST = h)(PORT = p)...(SERVICE_NAME = s));User ID=u;Password=p":
        /// the service name is the PostgreSQL database.
        /// </summary>
        internal static string Translate(string connectionString)
        {
            var keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in (connectionString ?? "").Split(';'))
            {
                var pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2) keys[pair[0].Trim()] = pair[1].Trim();
            }
            keys.TryGetValue("Data Source", out var source);
            source = source ?? "";
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = Descriptor(source, "HOST"),
                Port = int.Parse(Descriptor(source, "PORT")),
                Database = Descriptor(source, "SERVICE_NAME"),
            };
            keys.TryGetValue("User Id", out var user);
            keys.TryGetValue("Password", out var password);
            builder.Username = user;
            builder.Password = password;
            return builder.ConnectionString;
        }

        private static string Descriptor(string descriptor, string key)
        {
            var match = Regex.Match(descriptor, @"\(\s*" + key + @"\s*=\s*([^)\s]+)\s*\)", RegexOptions.IgnoreCase);
            if (!match.Success) throw new ArgumentException("Connect descriptor has no " + key + ": " + descriptor);
            return match.Groups[1].Value;
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Sends the command text to PostgreSQL with each ":NAME" marker turned into a positional "$n".
    /// Parameters bind by position, in the order they were added, unless BindByName is set.
    /// </summary>
    public sealed class StandInCommand : DbCommand
    {
        private static readonly Regex Marker = new Regex(@"('(?:[^']|'')*')|(?<![\w:]):([A-Za-z_]\w*)");
        private readonly NpgsqlCommand _held = new NpgsqlCommand();
        private StandInConnection _connection;

        public bool BindByName { get; set; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => _connection; set => _connection = (StandInConnection)value; }
        protected override DbParameterCollection DbParameterCollection => _held.Parameters;
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameter CreateDbParameter() => new NpgsqlParameter();
        public override void Cancel() { }
        public override void Prepare() { }
        public override int ExecuteNonQuery() => Build().ExecuteNonQuery();
        public override object ExecuteScalar() => Build().ExecuteScalar();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Build().ExecuteReader(behavior);

        private NpgsqlCommand Build()
        {
            var added = _held.Parameters.Cast<DbParameter>().ToList();
            var command = new NpgsqlCommand { Connection = _connection.Inner, CommandTimeout = CommandTimeout };
            command.CommandText = Marker.Replace(CommandText, m =>
            {
                if (m.Groups[1].Success) return m.Value;
                var parameter = !BindByName
                    ? added.ElementAtOrDefault(command.Parameters.Count)
                    : added.FirstOrDefault(p => string.Equals(p.ParameterName.TrimStart('@', ':'), m.Groups[2].Value, StringComparison.OrdinalIgnoreCase));
                if (parameter == null) throw new InvalidOperationException("No value bound for " + m.Value);
                command.Parameters.Add(new NpgsqlParameter { Value = parameter.Value ?? DBNull.Value });
                return "$" + command.Parameters.Count;
            });
            return command;
        }
    }
}
